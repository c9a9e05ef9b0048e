/*
 * Builds ClassesLogPricing records for the importer framework from one of two sources. get chooses
 * between them. When LogPriceSpecs has no rows, it builds a seed list from a fixed in-memory table
 * and assigns every record to the folder's shadow named "ACI-2018". Otherwise it converts T_PRICE
 * rows, grouped on their trimmed fields, joined to the folder's shadows by table name, and limited
 * to the tables that getNotProcessed returns. The public static helpers map rate codes to unit
 * type ids, turn code strings into comma lists, and look up species combo ids.
 */
#nullable enable
using Db_Oh8;
using Db_Two2;
using DbAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using ObneBex;
using Xfer;

namespace XferImportPrivira
{
    public class OhOneClassesLogPricing : XferImporter<ClassesLogPricing>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            // Counts every T_PRICE row; id_ImporterStatus plays no part in the count.
            return ohOne._FlipHandler.T_PRICE.ReadAll().Count();
        }
        protected override Func<ClassesLogPricing, string>? getTrackingPredicate()
        {
            return null;
        }
        protected override List<ClassesLogPricing> copy(DbHandler ohOne, int id_ImporterStatus)
        {

            return copyShadowedEx<Db_Two2.ClassesLogPricing>(ohOne,id_ImporterStatus);
        }
        protected override List<ClassesLogPricing>? get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // An import status without a folder produces null instead of a list, so no records are
            // built.
            if (folder_id == null)
            {
                return null;
            }
            int folderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus).Value;            
            // If the folder has no shadow with that name, the id falls back to 0 and every seed
            // record gets ShadowId 0.
            int aci_2018 = ohOne._One8Handler.Shadows.GetId(folderId, "ACI-2018") ?? 0;
            // The seed list is used only while LogPriceSpecs is completely empty; once any spec
            // exists, T_PRICE becomes the source.
            int count = ohOne._One8Handler.LogPriceSpecs.QueryRead().Count();
            if (count <= 0)
            {
                return buildInitList(ohOne, aci_2018);
            }
            return importList(ohOne,folderId);
        }

        private List<ClassesLogPricing> importList(DbHandler ohOne, int FolderId)
        {
            var l_prices = ohOne._FlipHandler.T_PRICE.ReadAll().ToList();
            // Distinct shadow ids that already have specs; the null-conditional leaves sids null
            // if SelectiveRead returns null.
            List<int>? sids = ohOne._One8Handler.LogPriceSpecs.SelectiveRead<int>(x => x.ShadowId)?.Distinct().ToList();
            // The result is treated as the set of T_PRICE table names still to convert; the Where
            // below filters the groups by it.
            var notDone = getNotProcessed<Db_Two2.ClassesLogPricing>(ohOne, sids, l_prices.Select(x => x.Table_Name));
            // A null or empty result yields an empty list, and no shadows, combos or unit types
            // are read.
            if (!(notDone?.Count > 0))
            {
                return new List<ClassesLogPricing>();

            }
            var shadows = ohOne._One8Handler.Shadows.Read(FolderId);
            var combos = ohOne._One8Handler.SpeciesCombos.ReadAll().ToList();
            var units = ohOne._One8Handler.UnitTypes.ReadAll().ToList();
            // First throws InvalidOperationException if no unit type is named "MBF", so this name
            // must exist before any conversion.
            var mbfId = units.First(x => x.Name == "MBF").Id;
            // Rows that match on table name, rate type, trimmed text fields and both diameters
            // collapse into one record, so "DF " and "DF" group together. The Join is an inner
            // join: groups whose table name matches no shadow name are dropped, and a name shared
            // by two shadows gives one record per shadow.
            return l_prices.GroupBy(p => new { p.Table_Name, p.Rate_Type, Species = p.Species?.Trim(),
                                    CopySpecies = p.Copy_Species?.Trim(), 
                                    Sorts = p.Sorts?.Trim(), 
                                    Grades = p.Grades?.Trim(),
                                    Product_Name = p.Product_Name?.Trim(), Destination = p.Destination?.Trim(),  p.Min_Dia,  p.Max_Dia })
                                .Join(shadows, src => src.Key.Table_Name, shd => shd.Name, (src,shd)=>new { src ,shd })
                                .Where(b=>notDone.Contains(b.src.Key.Table_Name))
                                .Select(b => new ClassesLogPricing
                                {
                                    ShadowId = b.shd.Id,                                    
                                    StaticsUnitTypeId = getUnitTypeId(units, mbfId, b.src.Key.Rate_Type),
                                    SpecSpeciesComboId = getComboId(b.src.Key.Species,b.src.Key.CopySpecies,combos),
                                    SpcsAbrvGroup = OhOneSpecSpeciesCombo.buildSpcsCombo(b.src.Key.Species, b.src.Key.CopySpecies),
                                    SortCodeGroup = buildCsvCombo(b.src.Key.Sorts),
                                    GradeCodeGroup = buildCsvCombo(b.src.Key.Grades),
                                    ProductName = b.src.Key.Product_Name,
                                    MinimumDiameter = b.src.Key.Min_Dia == null ? null : (double?)b.src.Key.Min_Dia,
                                    MaximumDiameter = b.src.Key.Max_Dia == null ? null : (double?)b.src.Key.Max_Dia,
                                    Destination = b.src.Key.Destination
                                })
                                .ToList();
               
         
        }

        /// <summary>
        /// The rate code is trimmed and mapped by its letter: for example " C " becomes "C" and
        /// yields the CCF id. Any other value, including null, falls back to mbfId, and a missing
        /// named unit type makes First throw.
        /// </summary>
        public static int getUnitTypeId(List<StaticsUnitType> units,int mbfId, string? unit)
        {
            var id = unit?.Trim() switch
            {
                "T" => units.First(x => x.Name == "TON").Id,
                "C" => units.First(x => x.Name == "CCF").Id,
                "A" => units.First(x => x.Name == "ACRE").Id,
                "P" => units.First(x => x.Name == "PIECE").Id,
                "L" => units.First(x => x.Name == "LINEALFEET").Id,
                "Y" => units.First(x => x.Name == "YEAR").Id,
                _ => mbfId
                     
            };
            return id;

        }
        /// <summary>
        /// Puts a comma between every character, so "125" becomes "1,2,5". A multi-character code
        /// such as "12" is also split, giving "1,2". Null input returns null.
        /// </summary>
        public static string? buildCsvCombo(string? src)
        {
            var sarr = src?.ToCharArray();
            if (sarr == null)
            {
                return null;
            }
            return string.Join(",", sarr);
        }

        /// <summary>
        /// Builds the same group key that the import path stores in SpcsAbrvGroup, then returns the
        /// id of the first combo with that key, or null when none matches.
        /// </summary>
        public static int? getComboId(string? Species, string? Copy_Species,List<SpecSpeciesCombo> combos)
        {
            var s_combo=OhOneSpecSpeciesCombo.buildSpcsCombo(Species, Copy_Species);
            return combos.FirstOrDefault(x => x.SpcsAbrvGroup == s_combo)?.Id;
        }
        private List<ClassesLogPricing>? buildInitList(DbHandler ohOne, int aci_2018)
        {
            // Each raw row is a ten-column object array. Column 0 is the species group, 1 the
            // product, 2 SawUtil, 3 and 4 the sort and grade lists, 5 to 7 the minimum and maximum
            // diameter and the maximum butt, 8 the unit name and 9 the destination.
            var raw = ListFromExcel();
            var spec_species_combos = ohOne._One8Handler.SpeciesCombos.ReadAll();     
            // Both joins are left joins through GroupJoin and DefaultIfEmpty. A row with no
            // matching combo or unit type is kept with null ids, while a key shared by several
            // combos repeats the row. The unit name is upper-cased before matching, so "Mbf"
            // matches "MBF". Numeric columns are unboxed with (int) and then widened to double.
            // ImportReferenceCode is the row's 1-based position, found by reference through
            // IndexOf.
            var log_specs = raw.GroupJoin(spec_species_combos, row => row[0] as string, 
                                                                   oj2 => oj2.SpcsAbrvGroup, 
                                                                  (row,gj2) => new { row, gj2 })
                                      .SelectMany(b => b.gj2.DefaultIfEmpty(), (b,sp_grp) => new { b, sp_grp })
                                      .GroupJoin(ohOne._One8Handler.UnitTypes.GetAll(),b=>b.b.row[8]?.ToString().ToUpper(),oj4=>oj4.Name,
                                                 (b,gj4)=> new { b, gj4})
                                      .SelectMany(b=>b.gj4.DefaultIfEmpty(), (b,u_type) => new ClassesLogPricing
                                      {
                                          SpcsAbrvGroup = b.b.sp_grp?.SpcsAbrvGroup,
                                          SpecSpeciesComboId = b.b.sp_grp?.Id,                                         
                                          ProductName = b.b.b.row[1]?.ToString(),
                                          SawUtil = b.b.b.row[2]?.ToString(),
                                          SortCodeGroup = b.b.b.row[3]?.ToString(),
                                          GradeCodeGroup = b.b.b.row[4]?.ToString(),
                                          MinimumDiameter = b.b.b.row[5] == null ? null : (double?)(int)b.b.b.row[5],
                                          MaximumDiameter = b.b.b.row[6] == null ? null : (double?)(int)b.b.b.row[6],
                                          MaximumButt = b.b.b.row[7] == null ? null : (double?)(int)b.b.b.row[7],
                                          StaticsUnitTypeId = u_type?.Id,
                                          Destination = b.b.b.row[9]?.ToString()?.ToUpper(),
                                          ImportReferenceCode = raw.IndexOf(b.b.b.row) + 1,
                                          ShadowId = aci_2018
                                      })
                                      .ToList();
            return log_specs;
        }
        /// <summary>
        /// Every row must keep ten columns, with boxed ints in columns 5 to 7, because
        /// buildInitList indexes columns by position and unboxes them with (int). Sort and grade
        /// columns are already comma-separated here, whereas the T_PRICE path builds those lists
        /// with buildCsvCombo.
        /// </summary>
        internal static List<object[]> ListFromExcel()
        {
            var list = new List<object[]>();
            list.Add(new object[] { "DF WL", "Highgrade", "Saw", "1", "1,5,6,7", 16, 40, 0, "Mbf", "SeaSno" });
            list.Add(new object[] { "DF WL", "Export", "Exp", "2,3", "1,2", 12, 30, 0, "Mbf", "DockEver" });
            list.Add(new object[] { "DF WL", "Sawmill", "Saw", "1,8", "1,2,3", 6, 0, 31, "Mbf", "HampDarr" });
            list.Add(new object[] { "DF WL", "Poles", "Poles", "P,G", "1,2,3,4", 4, 0, 0, "Mbf", "PolesArl" });
            list.Add(new object[] { "DF WL", "Oversized", "Saw", "8", "1,2,3,4", 22, 0, 0, "Mbf", "BuseEver" });
            list.Add(new object[] { "DF WL", "Utility", "Util", "9", "4,9", 4, 0, 0, "Ton", "Everett" });
            list.Add(new object[] { "DF WL", "Camprun", "Saw", "", "", 4, 0, 0, "Mbf", "Mt Vernon"});
            list.Add(new object[] { "WH GF SF NF", "Highgrade", "Saw", "1", "1", 16, 0, 0, "Mbf", "Snohomish" });
            list.Add(new object[] { "WH GF SF NF", "Export", "Exp", "2,3", "1,2", 12, 0, 0, "Mbf", "Everett" });
            list.Add(new object[] { "WH GF SF NF", "Sawmill", "Saw", "1,8", "1,2,3,4", 6, 0, 28, "Mbf", "Darrington" });
            list.Add(new object[] { "WH GF SF NF", "Oversized", "Saw", "8", "1,2,3,4", 0, 0, 0, "Mbf", "Darrington" });
            list.Add(new object[] { "WH GF SF NF", "Utility", "Util", "9", "4,9", 5, 0, 0, "Ccf", "Everett" });
            list.Add(new object[] { "RA", "Highgrade", "Saw", "1", "1", 16, 0, 0, "Mbf", "Mt Vernon" });
            list.Add(new object[] { "RA", "Export", "Exp", "2,3", "1,2", 14, 0, 0, "Mbf", "Mt Vernon" });
            list.Add(new object[] { "RA", "Sawmill", "Saw", "1,8", "1,2,3,4", 6, 0, 28, "Mbf", "Mt Vernon" });
            list.Add(new object[] { "RA", "Oversized", "Saw", "8", "1,2,3,4", 29, 0, 0, "Mbf", "Mt Vernon" });
            list.Add(new object[] { "RA", "Utility", "Util", "9", "4,9", 4, 0, 0, "Ton", "Everett" });
            list.Add(new object[] { "RC", "Highgrade", "Saw", "1", "1", 16, 0, 0, "Mbf", "Everett" });
            list.Add(new object[] { "RC", "Sawmill", "Saw", "1,8", "1,2,3,4", 6, 0, 30, "Mbf", "Everett" });
            list.Add(new object[] { "RC", "Utility", "Util", "9", "4,9", 5, 0, 0, "Ton", "Everett" });
            list.Add(new object[] { "RC", "Poles", "Poles", "P,G", "1,2,3,4", 0, 0, 0, "Mbf", "Arlington" });
            list.Add(new object[] { "MA BM CH", "Sawmill", "Saw", "1,8", "1,2,3,4", 6, 0, 24, "Mbf", "Mt Vernon" });
            list.Add(new object[] { "MA BM CH", "Utility", "Util", "9", "4,9", 4, 0, 0, "Ton", "Everett" });
            list.Add(new object[] { "SS", "Camprun", "Saw", "", "", 4, 0, 0, "Mbf", "Tacoma" });
            list.Add(new object[] { "", "Camprun", "Saw", "", "", 4, 0, 0, "Mbf", "Mt Vernon" });
            return list;
        }
    }
}
