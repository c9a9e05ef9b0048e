/*
 * Seeds two cost-combine rows mapping input codes to line items. Input code 1 maps to the line
 * item described OTHER, and code 2 to the one described YARDING. Seeding happens only while the
 * cost-combine table is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using Xfer;
using Common;
using ObneBex;
using Db_Two2;

namespace XferImportPrivira
{
    public class OhOneStaticsCostCombine : OhOneInit<StaticsCostCombine>
    {
        protected override int copycount(DbHandler ohOne, int id_ImporterStatus)
        { return 0; }

        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            // Any existing cost-combine row makes the count 0, which skips seeding.
            return ohOne._One8Handler.CostCombines.QueryRead().Count() > 0 ? 0
                       : base.putcount(ohOne, id_ImporterStatus);
        }


        protected override List<StaticsCostCombine> get(DbHandler ohOne, int id_ImporterStatus)
        {

            IEnumerable<StaticsLineItem> staticslines = ohOne._One8Handler.LineItems.GetAll();

            // Matching is exact after upper-casing, so "OTHER - Road" does not match and the plain
            // OTHER row is used. Both descriptions are in the list OhOneStaticsLineItem seeds, so
            // that importer needs to have run first.
            StaticsLineItem slineother = staticslines
              .Where(x => x.Description.ToUpper() == "OTHER").FirstOrDefault();
            StaticsLineItem slineyarding = staticslines
          .Where(x => x.Description.ToUpper() == "YARDING").FirstOrDefault();

            List<StaticsCostCombine> combines = new List<Db_Two2.StaticsCostCombine>();
            combines.Add(new StaticsCostCombine { InputCode = 1, StaticsLineItemId = slineother.Id });
            combines.Add(new StaticsCostCombine { InputCode = 2, StaticsLineItemId = slineyarding.Id });


            return combines;
        }

    }
}
