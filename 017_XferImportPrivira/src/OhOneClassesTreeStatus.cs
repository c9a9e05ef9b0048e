/*
 * Returns the same three parts for tree status codes: the legacy row count, a key of shadow id and
 * code, and new rows matched to the folder's shadows by name. copy goes through copyShadowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
    /// <summary>
    /// Copies the legacy tree status codes (TStatus) into each shadow named by their table name;
    /// a shadow that already holds statuses is skipped.
    /// </summary>
    class OhOneClassesTreeStatus : XferImporter<ClassesTreeStatu> {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => ohOne._FlipHandler.T_Statu.Count();

        protected override Func<ClassesTreeStatu, string> getTrackingPredicate() => x => x.ShadowId + ":" + x.Code;

        protected override List<ClassesTreeStatu> copy(DbHandler ohOne, int id_ImporterStatus) => copyShadowed<ClassesTreeStatu>(ohOne, id_ImporterStatus);

        protected override List<ClassesTreeStatu> get(DbHandler ohOne, int id_ImporterStatus) {
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!folder_id.HasValue) return null;
            // Collects the shadow ids from all stored statuses, not just this folder's, so any
            // shadow with even one status gets none of the legacy rows.
            var done = ohOne._One8Handler.TreeStatus.ReadAll().Select(x => x.ShadowId).Distinct().ToList();
            // Status rows are joined to shadows by exact table name; rows with an unmatched name
            // are dropped without notice.
            return (from t in ohOne._FlipHandler.T_Statu.ReadAll().ToList()
                    join s in ohOne._One8Handler.Shadows.Read(folder_id.Value) on t.Table_Name equals s.Name
                    where !done.Contains(s.Id)
                    select new ClassesTreeStatu { ShadowId = s.Id, Code = t.Code, Description = t.Description }).ToList();
        }
    }
}
