/*
 * Collects ClassesTreeSource rows for import. Once prep succeeds, each _One8CsvHandler row whose
 * shadow is listed by getDifferences gains the Id of the _folderId shadow bearing the same Name.
 * Category, Code, Description and Order keep their values.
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
    public class TwoOhClassesTreeSource : BaseDataShadowed<ClassesTreeSource>
    {
        protected override List<ClassesTreeSource> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
                return null;

            var diffs = getDifferences(ohOne, id_ImporterStatus);
            // Count on a null list reads as null, null > 0 is false, and so null and empty both
            // end in an empty list.
            if (!(diffs?.Count > 0))
                return new List<ClassesTreeSource>();

            var ss = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);

            // Rows whose shadow is not a difference, or whose difference Name matches no folder
            // shadow, drop out of the inner joins. InternalCopyId holds the source row's Id.
            return ohOne._One8CsvHandler.Get<ClassesTreeSource>()
                        .Join(diffs,
                               c => c.ShadowId,
                               d => d.Id,
                               (c, d) => new { c, d })
                        .Join(ss,
                               a => a.d.Name,
                               s => s.Name,
                               (a, s) => new ClassesTreeSource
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
