/*
 * Yields ClassesTreeStatu rows for import after prep succeeds. Each _One8CsvHandler row whose
 * ShadowId is among getDifferences is re-pointed to the folder shadow with the matching Name.
 * Category, Code, Description and Order are copied over.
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
    public class TwoOhClassesTreeStatus : BaseDataShadowed<ClassesTreeStatu>
    {
        protected override List<ClassesTreeStatu> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
                return null;

            var diffs = getDifferences(ohOne, id_ImporterStatus);
            // With no differences, null or empty, the result is an empty list; only a failed prep
            // returns null.
            if (!(diffs?.Count > 0))
                return new List<ClassesTreeStatu>();

            var ss = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);

            // Both joins are inner: a row survives only if its shadow is a difference and that
            // difference's Name exists in _folderId. InternalCopyId notes the row's source Id.
            return ohOne._One8CsvHandler.Get<ClassesTreeStatu>()
                        .Join(diffs,
                               c => c.ShadowId,
                               d => d.Id,
                               (c, d) => new { c, d })
                        .Join(ss,
                               a => a.d.Name,
                               s => s.Name,
                               (a, s) => new ClassesTreeStatu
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
