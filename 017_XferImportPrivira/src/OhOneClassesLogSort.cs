/*
 * Builds log sort class rows for one import folder from the T_SORGRD source table, matching each
 * source row to a folder shadow whose Name equals its Table_Name. Shadows that already have stored
 * log sorts are skipped entirely. Every remaining shadow that lacks an "*" input code then gets a
 * default "GR" growth sort appended. getcount sizes the work from the raw source table, get
 * produces the rows, and rows are tracked by a key built from shadow id, input code and
 * abbreviation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportPrivira
{
   public class OhOneClassesLogSort : Xfer.XferImporter<Db_Two2.ClassesLogSort>
    {

        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            
            // Counts every source row with a non-empty Sort across the whole table, before the
            // shadow join and existing-row filter that get applies, so it can be larger than what
            // get returns.
            return ohOne._FlipHandler.T_SORGRD.ReadAll().Where(x => x.Sort != "").Count();
        }

        protected override Func<Db_Two2.ClassesLogSort, string> getTrackingPredicate()
        {
            // Joins the three parts with colons: shadow 7, input code "*" and abbreviation "GR"
            // give "7:*:GR".
            return x => x.ShadowId.ToString() + ":" + x.InputCode + ":" + x.Abbreviation;
        }

        protected override List<Db_Two2.ClassesLogSort> copy(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            return copyShadowed<Db_Two2.ClassesLogSort>(ohOne, id_ImporterStatus);
       }
        
        protected override List<Db_Two2.ClassesLogSort> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            var id_folder = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // Without a folder there are no shadows to attach rows to, so null is returned rather
            // than an empty list.
            if (!id_folder.HasValue) { return null; }
            var shadows = ohOne._One8Handler.Shadows.Read(id_folder.Value);
                
            // Yields each distinct shadow id of this folder that already has at least one log sort
            // row; the int? cast lets the left join below mark a missing match with null.
            var dups = ohOne._One8Handler.LogSorts.ReadAll()
                .Join(ohOne._One8Handler.Shadows.Read(id_folder.Value), e => e.ShadowId, s => s.Id, (e, s) => (int?)e.ShadowId)
                .GroupBy(x => x)
                .Select(x => x.Key); // return list of duplicate shadow ids in LogSort

            // GroupJoin plus DefaultIfEmpty is a left join against dups, so ex is null only when
            // the shadow has no stored log sorts, and filtering on that drops whole shadows rather
            // than single sorts. LbsPerCcf is filled only when Lbs_Type is "C"; any other type
            // leaves it null.
            var list = ohOne._FlipHandler.T_SORGRD.ReadAll()
                .Where(x => x.Sort != "").ToList()
                .Join(shadows, src => src.Table_Name, shd => shd.Name, (src, shd) => new { src, shd })
                .GroupJoin(dups, b => b.shd.Id, j => j, (b, gj) => new { b, gj })
                .SelectMany(b => b.gj.DefaultIfEmpty(), (b, ex) => new { b = b.b, ex })
                .Where(b => !b.ex.HasValue) // keep out duplicates already in Op3
                .Select(b => new Db_Two2.ClassesLogSort
                {
                    ShadowId = b.b.shd.Id,
                    Abbreviation = b.b.src.Abrv,
                    InputCode = b.b.src.Sort,
                    Description = b.b.src.Description,
                    MinimumDiameter = (int?)b.b.src.Min_Dia,
                    MaximumDiameter = (int?)b.b.src.Max_Dia,
                    MaximumButtDiameter = (int?)b.b.src.Max_Butt,
                    MinimumLength = (int?)b.b.src.Min_Len,
                    MinimumBDFTPerLog = (int?)b.b.src.Min_Vol,
                    MinimumRingsPerInch = (byte?)b.b.src.Min_Rings,
                    KnotsPerFoot = (byte?)b.b.src.Knot_Freq,
                    LbsPerCcf = b.b.src.Lbs_Type == "C" ? (double?)b.b.src.Lbs : null,
                    Cords = (double?)b.b.src.Cords,
                    CordType = b.b.src.Cords_Type
                }).ToList()
                ;          

           // Only shadows among the newly built rows are checked, and the null return for "nothing
           // to add" is absorbed by the ?. test.
           var upgrade = GetUpgradedGrowthSorts(list);
            if(upgrade?.Count > 0)
            {
                list.AddRange(upgrade);
            }

            return list;
        }

        /// <summary>
        /// Example: rows for shadows 3, 3 and 5, where only a shadow 5 row has InputCode "*", give
        /// existing {3,5} and starred {5}, leaving new {3}. That yields one GR row for shadow 3
        /// with minimum diameter 5 and length 12, all other fields at their defaults. Returns null
        /// when the input is empty or every shadow already has a "*" row.
        /// </summary>
        public static List<Db_Two2.ClassesLogSort> GetUpgradedGrowthSorts(List<Db_Two2.ClassesLogSort> list)
        {
            var existing_growth = list.Select(x => x.ShadowId).Distinct().ToList();
            var logsorts_pkg = list.Where(x => x.InputCode == "*").Select(x => x.ShadowId).Distinct().ToList();
            var got_ids_new = existing_growth.Except(logsorts_pkg).ToList();

            if(got_ids_new?.Count > 0)
            {
                return got_ids_new.Select(x => new Db_Two2.ClassesLogSort
                {
                    ShadowId = x,
                    Abbreviation = "GR",
                    InputCode = "*",
                    Description = "Growth Segment",
                    MinimumDiameter = 5,
                    MinimumLength = 12
                }).ToList();
            }
            return null;
        }
    }
}
