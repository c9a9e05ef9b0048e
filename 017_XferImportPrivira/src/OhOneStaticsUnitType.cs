/*
 * Seeds the seven unit types when the unit-type table is empty. Each row's name is its enum name
 * in upper case, with a fixed enum value. OhOneSpecPoleUnitPrice looks up five of these rows by
 * the same upper-cased names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using Xfer;
using Db_Two2;
using Common;

namespace XferImportPrivira {
    public class OhOneStaticsUnitType : OhOneInit<StaticsUnitType> {
        protected override int copycount(DbHandler ohOne, int id_ImporterStatus)
        { return 0; }

        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) {
            // Any existing unit type makes the count 0, so the seven rows are added only once.
            return ohOne._One8Handler.UnitTypes.QueryRead().Count() > 0 ? 0
                        : base.putcount(ohOne, id_ImporterStatus);
        }

        protected override System.Collections.Generic.List<Db_Two2.StaticsUnitType> get(DbHandler ohOne, int id_ImporterStatus) {
            List<StaticsUnitType> unittypes = new List<Db_Two2.StaticsUnitType>();
            // Names such as MBF and LINEALFEET must keep the same ToString().ToUpper() form that
            // buildUnitPricing searches for. EnumValue runs 1 to 7 in this order.
            unittypes.Add(new StaticsUnitType { Name = UnitType.Mbf.ToString().ToUpper(), EnumValue = 1});
            unittypes.Add(new StaticsUnitType { Name = UnitType.Ccf.ToString().ToUpper(), EnumValue = 2 });
            unittypes.Add(new StaticsUnitType { Name = UnitType.Ton.ToString().ToUpper(), EnumValue = 3 });
            unittypes.Add(new StaticsUnitType { Name = UnitType.Year.ToString().ToUpper(), EnumValue = 4 });
            unittypes.Add(new StaticsUnitType { Name = UnitType.Acre.ToString().ToUpper(), EnumValue = 5 });
            unittypes.Add(new StaticsUnitType { Name = UnitType.Piece.ToString().ToUpper(), EnumValue = 6 });
            unittypes.Add(new StaticsUnitType { Name = UnitType.LinealFeet.ToString().ToUpper(), EnumValue = 7 });

            return unittypes;
        }
    }
}
