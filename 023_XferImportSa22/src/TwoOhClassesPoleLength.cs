/*
 * Produces pole-length rows for shadows whose CSV data differs and links CSV rows to matching
 * stored rows. get depends on prep and getDifferences, then swaps each CSV shadow id for the id of
 * the same-named shadow in this._folderId. getMatches joins through a shadow map and compares
 * bounds.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;

    using DbAccess;
    using Common;

    using Db_Import;
    using Db_Two2;

    public class TwoOhClassesPoleLength : BaseDataShadowed<ClassesPoleLength>
    {
        protected override List<ClassesPoleLength> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!this.prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<IdName> diffids = this.getDifferences(ohOne, id_ImporterStatus);
            if (!(diffids?.Count > 0))
            {
                // no need
                return new List<ClassesPoleLength>();
            }

            IQueryable<Shadow> sh = ohOne._One8Handler.ReadFoldered<Shadow>(this._folderId);

            // Rows whose difference name has no shadow in the folder are dropped by the inner
            // join.
            return
                (from a in
                     (from c in ohOne._One8CsvHandler.Get<ClassesPoleLength>()
                      join d in diffids on c.ShadowId equals d.Id
                      select new { c, d })
                 join s in sh on a.d.Name equals s.Name
                 select new ClassesPoleLength()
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
        /// A CSV row links to a stored row whose ShadowId is the mapped id and whose Lower and
        /// Upper are equal after nulls become 0. For example, CSV Lower 10, Upper null matches
        /// stored Lower 10, Upper 0.
        /// </summary>
        public static List<IdLink> getMatches(DbHandler ohOne, List<IdLink> shadowmaps)
        {
            return
                (from a in
                    from csv in ohOne._One8CsvHandler.Get<ClassesPoleLength>()
                    join sh in shadowmaps on csv.ShadowId equals sh.Parent
                    select new { csv, sh }
                    join bef in ohOne._One8Handler.ReadAll<ClassesPoleLength>()
                on new { a.sh.Id, Lower = a.csv.Lower ?? 0, Upper = a.csv.Upper ?? 0 } equals new { Id = bef.ShadowId, Lower = bef.Lower ?? 0, Upper = bef.Upper ?? 0 }
                select new IdLink
                {
                    // Each link holds the stored row id, the CSV row id and the CSV shadow id.
                    // Length is not compared.
                    Id = bef.Id, Parent = a.csv.Id, Number = a.csv.ShadowId
                })
                .ToList();
        }
    }
}
