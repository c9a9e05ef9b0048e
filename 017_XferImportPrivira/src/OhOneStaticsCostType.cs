/*
 * Seeds the five fixed cost types when the cost-type table is empty. Each type has a name, a
 * two-letter abbreviation, a print order and an enum value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using Xfer;
using Db_Two2;

namespace XferImportPrivira
{
    public class OhOneStaticsCostType: OhOneInit<StaticsCostType>
    {
        protected override int copycount(DbHandler ohOne, int id_ImporterStatus)
        { return 0; }

        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            // A table with any row already gives a count of 0, so these rows are never added
            // twice.
            return ohOne._One8Handler.CostTypes.QueryRead().Count() > 0 ? 0
                       : base.putcount(ohOne, id_ImporterStatus);
        }

        protected override List<StaticsCostType> get(DbHandler ohOne, int id_ImporterStatus)
        {
            List<StaticsCostType> costtypes = new List<StaticsCostType>();
            // PrintOrder and EnumValue match for each type and run 1 to 5 in alphabetical name
            // order.
            costtypes.Add(new StaticsCostType { Name = "ANNUAL", Abrv = "AN", PrintOrder = 1, EnumValue = 1 });
            costtypes.Add(new StaticsCostType { Name = "FIXED", Abrv = "FX", PrintOrder = 2, EnumValue = 2 });
            costtypes.Add(new StaticsCostType { Name = "HAULING", Abrv = "HA", PrintOrder = 3, EnumValue = 3 });
            costtypes.Add(new StaticsCostType { Name = "VARIABLE", Abrv = "VA", PrintOrder = 4, EnumValue = 4 });
            costtypes.Add(new StaticsCostType { Name = "YARDING", Abrv = "YA", PrintOrder = 5, EnumValue = 5 });

            return costtypes;
        }
    }
}
