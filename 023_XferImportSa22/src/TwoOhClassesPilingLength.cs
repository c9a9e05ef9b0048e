/*
 * Produces piling-length rows for differing shadows and matches CSV rows to rows already stored.
 * get runs prep, then getDifferences, then re-points each CSV row's ShadowId to the folder shadow
 * with the same name. getMatches pairs CSV rows with stored rows through a shadow map and the
 * Lower/Upper bounds.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;

    using DbAccess;
    using Common;

    using Db_Import;
    using Db_Two2;

    public class TwoOhClassesPilingLength : BaseDataShadowed<ClassesPilingLength>
    {
        protected override List<ClassesPilingLength> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!this.prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<IdName> diffids = this.getDifferences(ohOne, id_ImporterStatus);
            if (!(diffids?.Count > 0))
            {
                // no need
                return new List<ClassesPilingLength>();
            }

            IQueryable<Shadow> sh = ohOne._One8Handler.ReadFoldered<Shadow>(this._folderId);

            // The inner query pairs each CSV row with its difference entry by CSV shadow id. The
            // outer join finds the stored shadow by that entry's name, so a name with no stored
            // shadow drops the row.
            return
                (from a in
                     (from c in ohOne._One8CsvHandler.Get<ClassesPilingLength>()
                      join d in diffids on c.ShadowId equals d.Id
                      select new { c, d })
                 join s in sh on a.d.Name equals s.Name
                 select new ClassesPilingLength()
                 {
                     ShadowId = s.Id,
                     Length = a.c.Length,
                     Lower = a.c.Lower,
                     Upper = a.c.Upper,
                     InternalCopyId = a.c.Id,
                 })
                .ToList();
        }

        /// <summary>
        /// Each shadowmaps entry links a CSV shadow id (Parent) to a stored shadow id (Id). A CSV
        /// row matches a stored row with that shadow and equal bounds, and a null bound counts as
        /// 0: a CSV row with Lower null and Upper 40 matches a stored Lower 0, Upper 40.
        /// </summary>
        public static List<IdLink> getMatches(DbHandler ohOne, List<IdLink> shadowmaps)
        {
            return
                (from a in
                     from csv in ohOne._One8CsvHandler.Get<ClassesPilingLength>()
                     join sh in shadowmaps on csv.ShadowId equals sh.Parent
                     select new { csv, sh }
                    join bef in ohOne._One8Handler.ReadAll<ClassesPilingLength>()
                on new { a.sh.Id, Lower = a.csv.Lower ?? 0, Upper = a.csv.Upper ?? 0 } equals new { Id = bef.ShadowId, Lower = bef.Lower ?? 0, Upper = bef.Upper ?? 0 }
                select new IdLink
                {
                    // Id is the stored row, Parent the CSV row and Number the CSV shadow id.
                    // Length plays no part in matching.
                    Id = bef.Id,
                    Parent = a.csv.Id,
                    Number = a.csv.ShadowId
                })
                .ToList();
        }
    }
}
