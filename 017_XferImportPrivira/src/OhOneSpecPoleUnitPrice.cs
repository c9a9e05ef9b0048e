/*
 * Seeds pole unit-price rows by pairing each pole pricing spec of the folder's shadow with five
 * unit types. getcount turns the import into a no-op once any pole unit price exists. get resolves
 * the import's folder to a shadow and reads that shadow's pole pricing specs. buildUnitPricing
 * then looks up each unit type by name in the table that OhOneStaticsUnitType seeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using ObneBex;
using Xfer;
using Db_Two2;

namespace XferImportPrivira
{
    public class OhOneSpecPoleUnitPrice : OhOneInit<SpecPoleUnitPrice>
    {
        /// <summary>
        /// Returns 0 when the pole unit-price table already holds a row, so seeding happens only
        /// into an empty table; otherwise it defers to the base putcount.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return ohOne._One8Handler.PoleUnitPrices.QueryRead().Count() > 0 ? 0
                       : base.putcount(ohOne, id_ImporterStatus);
        }

        protected override List<SpecPoleUnitPrice> copy(DbHandler ohOne, int id_ImporterStatus)
        {
            return null;
        }

        protected override List<SpecPoleUnitPrice> get(DbHandler ohOne, int id_ImporterStatus)
        {
            
            // A status with no folder yields null and nothing is imported.
            int? fodid = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!fodid.HasValue) return null;

            int foldid = (int)ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // The fixed shadow name is looked up in the folder; when it is absent the id falls
            // back to 0.
            int shadid = ohOne._One8Handler.Shadows.GetId(foldid, "ACI-2018") ?? 0;
            List<ClassesPolePricing> specs = ohOne._One8Handler.PolePriceSpecs.ShadowRead(shadid).ToList();
            List<SpecPoleUnitPrice> returnpricing = new List<SpecPoleUnitPrice>();
            // Each spec yields five rows in a fixed order, so 3 specs produce 15 rows; Year and
            // Acre get no pole price.
            foreach( ClassesPolePricing cpp in specs )
            {
                returnpricing.Add(buildUnitPricing(ohOne._One8Handler, cpp.Id, UnitType.Mbf));
                returnpricing.Add(buildUnitPricing(ohOne._One8Handler, cpp.Id, UnitType.Ccf));
                returnpricing.Add(buildUnitPricing(ohOne._One8Handler, cpp.Id, UnitType.Ton));
                returnpricing.Add(buildUnitPricing(ohOne._One8Handler, cpp.Id, UnitType.LinealFeet));
                returnpricing.Add(buildUnitPricing(ohOne._One8Handler, cpp.Id, UnitType.Piece));
            }

            return returnpricing;
        }

        private SpecPoleUnitPrice buildUnitPricing(One8Handler db, int cppid, UnitType unit)
        {
            // The enum name is upper-cased (LinealFeet becomes LINEALFEET) so it matches the names
            // OhOneStaticsUnitType stores.
            StaticsUnitType unitType = db.UnitTypes.GetOne(x => x.Name == unit.ToString().ToUpper());

            return new SpecPoleUnitPrice
            {
                ClassesPolePricingId = cppid,
                StaticsUnitTypeId = unitType?.Id ?? 0
            };

        }
    }
}
