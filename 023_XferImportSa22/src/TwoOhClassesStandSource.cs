/*
 * Returns ClassesStandSource rows for import. Following a successful prep, each _One8CsvHandler
 * row tied to a shadow in getDifferences is re-pointed to the shadow in _folderId whose Name
 * equals that difference's Name. Category, Code, Description and Order are copied.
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
    public class TwoOhClassesStandSource : BaseDataShadowed<ClassesStandSource>
    {
        protected override List<ClassesStandSource> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
                return null;

            var diffs = getDifferences(ohOne, id_ImporterStatus);
            // Null or empty differences return an empty list rather than the null used for a
            // failed prep.
            if (!(diffs?.Count > 0))
                return new List<ClassesStandSource>();

            var ss = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);

            // The first join keeps only rows whose ShadowId is a difference Id, and the second
            // swaps it for a folder shadow by Name. InternalCopyId stores the source row's Id.
            return ohOne._One8CsvHandler.Get<ClassesStandSource>()
                        .Join(diffs,
                               c => c.ShadowId,
                               d => d.Id,
                               (c, d) => new { c, d })
                        .Join(ss,
                               a => a.d.Name,
                               s => s.Name,
                               (a, s) => new ClassesStandSource
                               {
                                   ShadowId = s.Id,

                                //common to all
                                Category = a.c.Category,
                                   Code = a.c.Code,
                                   Description = a.c.Description,
                                   Order = a.c.Order,
                                   InternalCopyId = a.c.Id
                               })
                        .ToList();
        }
    }
}
