/*
 * Builds ClassesStandDia rows to import. After prep passes, rows from _One8CsvHandler whose shadow
 * is among getDifferences get the Id of the folder shadow with the same Name. Item, MaxDbh and
 * MinDbh are carried over unchanged.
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
    public class TwoOhClassesStandDia : BaseDataShadowed<ClassesStandDia>
    {
        protected override List<ClassesStandDia> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
                return null;

            var diffs = getDifferences(ohOne, id_ImporterStatus);
            // A null difference list fails the Count > 0 test just as an empty one does, so both
            // give an empty list.
            if (!(diffs?.Count > 0))
                return new List<ClassesStandDia>();

            var ss = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);

            // Unmatched rows vanish in the inner joins, and a Name shared by two folder shadows
            // produces two rows. InternalCopyId records the source Id.
            return ohOne._One8CsvHandler.Get<ClassesStandDia>()
                        .Join(diffs,
                               c => c.ShadowId,
                               d => d.Id,
                               (c, d) => new { c, d })
                        .Join(ss,
                               a => a.d.Name,
                               s => s.Name,
                               (a, s) => new ClassesStandDia
                               {
                                   ShadowId = s.Id,

                                //common to all
                                Item = a.c.Item,
                                   MaxDbh = a.c.MaxDbh,
                                   MinDbh = a.c.MinDbh,
                                   InternalCopyId = a.c.Id
                               })
                        .ToList();
        }
    }
}
