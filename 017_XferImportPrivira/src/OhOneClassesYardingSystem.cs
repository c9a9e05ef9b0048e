using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
    /// <summary>
    /// Copies the legacy harvest system codes (THarvest), which the data set takes as its yarding
    /// systems, into each shadow named by their table name; a shadow that already holds yarding
    /// systems is skipped.
    /// </summary>
    class OhOneClassesYardingSystem : XferImporter<ClassesYardingSystem> {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => ohOne._FlipHandler.T_Harvest.Count();

        protected override Func<ClassesYardingSystem, string> getTrackingPredicate() => x => x.ShadowId + ":" + x.Code;

        protected override List<ClassesYardingSystem> copy(DbHandler ohOne, int id_ImporterStatus) => copyShadowed<ClassesYardingSystem>(ohOne, id_ImporterStatus);

        protected override List<ClassesYardingSystem> get(DbHandler ohOne, int id_ImporterStatus) {
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!folder_id.HasValue) return null;
            var done = ohOne._One8Handler.YardingSystems.ReadAll().Select(x => x.ShadowId).Distinct().ToList();
            return (from t in ohOne._FlipHandler.T_Harvest.ReadAll().ToList()
                    join s in ohOne._One8Handler.Shadows.Read(folder_id.Value) on t.Table_Name equals s.Name
                    where !done.Contains(s.Id)
                    select new ClassesYardingSystem { ShadowId = s.Id, Code = t.Code, Description = t.Description }).ToList();
        }
    }
}
