/*
 * Builds the yarding-system rows to import for the shadows that differ. If prep fails it returns
 * null, and if there are no differences it returns an empty list. Otherwise each CSV row is
 * matched to a difference by ShadowId. The difference's Name then finds the destination shadow in
 * _folderId, which supplies the new ShadowId. Finally the row's statics unit type is translated
 * through a left join, and InternalCopyId keeps the source row's Id.
 */
using Common;
using DbAccess;
using Db_Two2;
using System.Collections.Generic;
using System.Linq;

namespace XferImportSa22
{
    public class TwoOhClassesYardingSystem : BaseDataShadowed<ClassesYardingSystem>
    {
        protected override List<Db_Two2.ClassesYardingSystem> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<IdName> differences = getDifferences(ohOne, id_ImporterStatus);

            // Null and empty differences both end here, so the CSV and the folder shadows are
            // never read.
            if (!(differences?.Count > 0))
            {
                return new List<Db_Two2.ClassesYardingSystem>();
            }

            // Shadows are matched by Name rather than id. A difference whose name has no shadow in
            // this folder drops its rows, and a name shared by two shadows yields two rows.
            IQueryable<Db_Two2.Shadow> shadows = ohOne._One8Handler.ReadFoldered<Db_Two2.Shadow>(_folderId);

            List<Db_Two2.ClassesYardingSystem> rs = ohOne._One8CsvHandler.Get<Db_Two2.ClassesYardingSystem>()
                .Join(differences,
                    c => c.ShadowId,
                    d => d.Id,
                    (c, d) => new { c, d })
                .Join(shadows,
                    a => a.d.Name,
                    s => s.Name,
                    (a, s) => new { a, s })
                .GroupJoin(getMappedStaticsUnitType(ohOne),
                    a => a.a.c.StaticsUnitTypeId,
                    sut => sut.Parent,
                    (a, suts) => new { a.a, a.s, suts })
                .SelectMany(g => g.suts.DefaultIfEmpty(),
                    (a, sut) => new Db_Two2.ClassesYardingSystem
                    {
                        ShadowId = a.s.Id,
                        StaticsUnitTypeId = sut?.Id,
                        Category = a.a.c.Category,
                        Code = a.a.c.Code,
                        CostAmount = a.a.c.CostAmount,
                        Description = a.a.c.Description,
                        Order = a.a.c.Order,
                        InternalCopyId = a.a.c.Id,
                    })
                .ToList();

            return rs;
        }
    }
}
