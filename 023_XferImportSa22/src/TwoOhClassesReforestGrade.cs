/*
 * Produces ClassesReforestGrade rows for import once prep succeeds. Each _One8CsvHandler row whose
 * ShadowId appears among getDifferences is moved to the _folderId shadow sharing the difference's
 * Name. ClassName, SortOrder, Lower and Upper are copied across.
 */
using Common;
using DbAccess;
using Db_Two2;
using Db_Import;
using System.Collections.Generic;
using System.Linq;
using XferImportPrivira;

namespace XferImportSa22
{
    public class TwoOhClassesReforestGrade : BaseDataShadowed<ClassesReforestGrade>
    {
        protected override List<ClassesReforestGrade> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
                return null;

            var diffs = getDifferences(ohOne, id_ImporterStatus);
            // No differences, whether null or empty, gives an empty list; null is returned only
            // when prep fails.
            if (!(diffs?.Count > 0))
                return new List<ClassesReforestGrade>();

            var ss = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);

            // Both joins are inner, so rows lacking a matching difference or a same-named folder
            // shadow are left out. InternalCopyId keeps the source row's Id.
            return ohOne._One8CsvHandler.Get<ClassesReforestGrade>()
                        .Join(diffs,
                               c => c.ShadowId,
                               d => d.Id,
                               (c, d) => new { c, d })
                        .Join(ss,
                               a => a.d.Name,
                               s => s.Name,
                               (a, s) => new ClassesReforestGrade
                               {
                                   ShadowId = s.Id,

                                //common to all
                                ClassName = a.c.ClassName,
                                   SortOrder = a.c.SortOrder,
                                   Lower = a.c.Lower,
                                   Upper = a.c.Upper,
                                   InternalCopyId = a.c.Id
                               })
                        .ToList();
        }
    }
}
