/*
 * Builds the default cost table for one import folder from rows kept in code, and tells the
 * importer whether that table still needs to be filled. getcount returns 1 only while the Costs
 * table is empty. get finds the folder's shadow ids, then left-joins each hard-coded row to the
 * combine, species, cost type, unit type and line item lookups by code or name, and turns each
 * result into a Db_Two2.ClassesCost. copy hands the work to the shared shadow-copy logic in the
 * base class.
 */
using System.Linq;
using Common;

namespace XferImportPrivira {
    /// <summary>
    /// Plugs cost-class rows into the Xfer.OhOneInit pipeline by overriding its count, copy and get
    /// steps.
    /// </summary>
    public class OhOneClassesCost : Xfer.OhOneInit<Db_Two2.ClassesCost> {
        protected override int getcount( DbAccess.DbHandler ohOne, int id_ImporterStatus ) {
            // Any existing row in Costs gives 0, so the seed rows are only offered when the table
            // is empty.
            if ( ohOne._One8Handler.Costs.QueryRead().Count() <= 0 ) return 1;
            return 0;
        }

        protected override System.Collections.Generic.List<Db_Two2.ClassesCost> copy( DbAccess.DbHandler ohOne, int id_ImporterStatus ) {
            // The copy step passes the same handler and status id unchanged to copyShadowed.
            return base.copyShadowed<Db_Two2.ClassesCost>( ohOne, id_ImporterStatus );
        }

        protected override System.Collections.Generic.List<Db_Two2.ClassesCost> get( DbAccess.DbHandler ohOne, int id_ImporterStatus ) {
            // If the import status has no folder id, get returns null rather than an empty list,
            // and no lookups run.
            int? id_folder; var folder_path = ohOne._ImportHandler.ImportStatus.FolderId( id_ImporterStatus ); if ( !folder_path.HasValue ) return null; else id_folder = folder_path.Value;
            var folder_aci_2018 = ohOne._One8Handler.Shadows.GetId( id_folder.Value, "ACI-2018" );
            // When no shadow with that key exists for the folder, the id falls back to 0 and is
            // still written to ShadowId.
            int aci_cost = folder_aci_2018.HasValue ? folder_aci_2018.GetValueOrDefault() : 0;
            var folder_aci_2019 = ohOne._One8Handler.Shadows.GetId( id_folder.Value, "ACI-2018" );
            // aci_haul is filled the same way as aci_cost: the shadow id found for the folder
            // under the "ACI-2018" key, or 0 if none exists.
            int aci_haul = folder_aci_2019.HasValue ? folder_aci_2019.GetValueOrDefault() : 0;
            var all_price_specy = ohOne._One8Handler.PolePriceSpecs.ShadowRead( aci_cost );
            var all_special = ohOne._One8Handler.StaticSpecies.ReadAll();
            // Each GroupJoin followed by SelectMany over DefaultIfEmpty is a left outer join, so a
            // row with no match keeps a null partner instead of being dropped. A match on more
            // than one record yields one output row per match. Each join wraps the last result in
            // another anonymous object, which is why earlier values are reached through longer b.b
            // chains. For example, the "SHOVEL YARDING" row looks up combine code 2, cost type
            // "YARDING", unit type "MBF" and line item "SHOVEL YARDING".
            return listFromExcel().GroupJoin( ohOne._One8Handler.CostCombines.GetAll(),
                ( row ) => row[1],
                ( cmb ) => cmb.InputCode,
                ( row, gj1 ) => new { row, gj1 } ).SelectMany( b => b.gj1.DefaultIfEmpty(),
                ( b, cmb ) => new { b, cmb } ).GroupJoin( all_special,
                ( b ) => b.b.row[2]?.ToString(),
                ( spc ) => spc.SpcsAbrv,
                ( b, gj2 ) => new { b, gj2 } ).SelectMany( b => b.gj2.DefaultIfEmpty(),
                ( b, spc ) => new { b, spc } ).GroupJoin( ohOne._One8Handler.CostTypes.GetAll(),
                ( b ) => b.b.b.b.row[3]?.ToString(),
                ( c_type ) => c_type.Name,
                ( b, gj3 ) => new { b, gj3 } ).SelectMany( b => b.gj3.DefaultIfEmpty(),
                ( b, c_type) => new { b, c_type } ).GroupJoin( ohOne._One8Handler.UnitTypes.GetAll(),
                ( b ) => b.b.b.b.b.b.row[8]?.ToString(),
                ( u_type ) => u_type.Name,
                ( b, gj4 ) => new { b, gj4 } ).SelectMany( b => b.gj4.DefaultIfEmpty(),
                ( b, u_type ) => new { b, u_type } ).GroupJoin( ohOne._One8Handler.LineItems.GetAll(),
                ( b ) => b.b.b.b.b.b.b.b.row[5]?.ToString(),
                ( l_item ) => l_item.Description,
                ( b, gj5 ) => new { b, gj5 } ).SelectMany( b => b.gj5.DefaultIfEmpty(),
                ( b, l_item ) => new Db_Two2.ClassesCost {
                    ShadowId                = b.b.b.b.c_type.EnumValue == 1 ? aci_cost : b.b.b.b.c_type.EnumValue == 2 ? aci_cost : b.b.b.b.c_type.EnumValue == 4 ? aci_cost : b.b.b.b.c_type.EnumValue == 3 ? aci_haul : b.b.b.b.c_type.EnumValue == 5 ? aci_cost : aci_cost,
                    CostCategory            = b.b.b.b.b.b.b.b.b.row[0]?.ToString(),
                    StaticsCostCombineId    = b.b.b.b.b.b.b.b.cmb?.Id,
                    SpcsAbrv                = b.b.b.b.b.b.b.b.b.row[2]?.ToString(),
                    StaticsSpeciesId        = b.b.b.b.b.b.spc?.Id,
                    StaticsCostTypeId       = b.b.b.b.c_type?.Id,
                    PrintOrder              = b.b.b.b.b.b.b.b.b.row[4]?.ToString().parse_b(),
                    StaticsLineItemId       = l_item?.Id,
                    CombinePercent          = b.b.b.b.b.b.b.b.b.row[6]?.ToString().parse_s(),
                    CostAmount              = ( int? ) b.b.b.b.b.b.b.b.b.row[7],
                    StaticsUnitTypeId       = b.b.u_type?.Id,
                    AcresPerYear            = ( int? ) b.b.b.b.b.b.b.b.b.row[9],
                    YearsApplied            = b.b.b.b.b.b.b.b.b.row[10]?.ToString().parse_s(),
                } ).ToList();
        }

        /// <summary>
        /// Each row has 11 cells in this order: category, combine code, species code, cost type
        /// name, print order, line item description, combine percent, cost amount, unit type name,
        /// acres per year and years applied. get reads them by these fixed positions.
        /// </summary>
        private System.Collections.Generic.List<object[]> listFromExcel() {
            System.Collections.Generic.List<object[]> myRows = new System.Collections.Generic.List<object[]>();
            myRows.Add( new object[] { "SV", null, null,  "ANNUAL",   11,   "BRUSH SPRAY",                null, 35,   "ACRE",   null,  null } );
            myRows.Add( new object[] { "SV", null, null,  "ANNUAL",   12,   "SITE REHAB",                 null, 70,   "ACRE",   null,  null } );
            myRows.Add( new object[] { "SV", null, null,  "ANNUAL",   13,   "PLANT",                      null, 170,  "ACRE",   null,  null } );
            myRows.Add( new object[] { "SV", null, null,  "ANNUAL",   14,   "PCT",                        null, 250,  "ACRE",   null,  null } );
            myRows.Add( new object[] { "SV", null, null,  "ANNUAL",   15,   "FERTILIZE",                  null, 85,   "ACRE",   null,  null } );
            myRows.Add( new object[] { "SV", null, null,  "ANNUAL",   16,   "MAPLE TREATMENT",            null, 100,  "ACRE",   null,  null } );
            myRows.Add( new object[] { "SV", null, null,  "ANNUAL",   17,   "SLASH REMOVAL",              null, 150,  "ACRE",   null,  null } );
            myRows.Add( new object[] { "AN", null, null,  "VARIABLE", 9,    "HARVEST TAX",                null, 12,   "MBF",    null,  null } );
            myRows.Add( new object[] { "SV", null, null,  "VARIABLE", 10,   "PILE, BURN",                 null, 5,    "MBF",    null,  null } );
            myRows.Add( new object[] { "AN", null, null,  "FIXED",    18,   "ADMIN",                      null, null, "YEAR",   null,  null } );
            myRows.Add( new object[] { "AN", null, null,  "FIXED",    19,   "PROPERTY TAX",               null, null, "YEAR",   null,  null } );
            myRows.Add( new object[] { "OT", 1,    null,  "FIXED",    20,   "BRIDGE",                     null, null, "YEAR",   null,  2017 } );
            myRows.Add( new object[] { "OT", 1,    null,  "FIXED",    21,   "PAVING",                     null, null, "YEAR",   null,  2017 } );
            myRows.Add( new object[] { "OT", 1,    null,  "FIXED",    22,   "MISC",                       null, null, "YEAR",   null,  null } );
            myRows.Add( new object[] { "OT", 1,    null,  "FIXED",    23,   "OTHER",                      null, null, "YEAR",   null,  2017 } );
            myRows.Add( new object[] { "OT", 1,    null,  "FIXED",    24,   "OTHER - Road",               null, null, "YEAR",   null,  2017 } );
            myRows.Add( new object[] { "OT", 1,    null,  "FIXED",    25,   "OTHER - Tax",                null, null, "YEAR",   null,  2017 } );
            myRows.Add( new object[] { "RD", null, null,  "FIXED",    26,   "ROAD CONSTRUCTION",          null, null, "YEAR",   null,  null } );
            myRows.Add( new object[] { "RD", null, null,  "FIXED",    27,   "ANNUAL ROAD MAINTENANCE",    null, null, "YEAR",   null,  null } );
            myRows.Add( new object[] { "HL", null, null,  "HAULING",  28,   "HAULING AVERAGE",            null, 50,   "MBF",    null,  null } );
            // The three FALL, BUCK rows share print order 1 and differ only by species code: none,
            // "RC" and "BM". Each joins to its own species, with amounts 21, 25 and 25.
            myRows.Add( new object[] { "FB", null, null,  "VARIABLE", 1,    "FALL, BUCK",                 null, 21,   "MBF",    null,  null } );
            myRows.Add( new object[] { "FB", null, "RC",  "VARIABLE", 1,    "FALL, BUCK",                 null, 25,   "MBF",    null,  null } );
            myRows.Add( new object[] { "FB", null, "BM",  "VARIABLE", 1,    "FALL, BUCK",                 null, 25,   "MBF",    null,  null } );
            // Only the yarding rows carry a combine percent, 10, 40, 45 and 5, and all of them use
            // combine code 2.
            myRows.Add( new object[] { "YD", 2,    null,  "YARDING",  2,    "SHOVEL YARDING",             10,   70,   "MBF",    null,  null } );
            myRows.Add( new object[] { "YD", 2,    null,  "YARDING",  3,    "CAT YARDING",                40,   110,  "MBF",    null,  null } );
            myRows.Add( new object[] { "YD", 2,    null,  "YARDING",  4,    "CABLE YARDING",              45,   140,  "MBF",    null,  null } );
            myRows.Add( new object[] { "YD", 2,    null,  "YARDING",  5,    "HELICOPTER YARDING",         5,    300,  "MBF",    null,  null } );
            // The plain YARDING row has a cost amount of 0 rather than null, so its CostAmount
            // becomes 0.
            myRows.Add( new object[] { "YD", 2,    null,  "YARDING",  6,    "YARDING",                    null, 0,    "MBF",    null,  null } );
            return myRows;
        }
    }
}
