using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
    /// <summary>
    /// Imports the stand size classes of the defaults database (TSTNDSIZ) under the folder's
    /// GENERAL shadow, where the size-class report reads them; a GENERAL that already holds classes
    /// is left as it is.
    /// </summary>
    class OhOneClassesStandDia : XferImporter<ClassesStandDia> {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => ohOne._DefaultHandler.T_STNDSIZ.Count();

        protected override Func<ClassesStandDia, string> getTrackingPredicate() => x => x.ShadowId + ":" + x.Item;

        protected override List<ClassesStandDia> copy(DbHandler ohOne, int id_ImporterStatus) => copyShadowed<ClassesStandDia>(ohOne, id_ImporterStatus);

        protected override List<ClassesStandDia> get(DbHandler ohOne, int id_ImporterStatus) {
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!folder_id.HasValue) return null;
            int gid = ohOne._One8Handler.Shadows.GetId(folder_id.Value, "GENERAL") ?? 0;
            if (ohOne._One8Handler.StandDiams.ReadMany(x => x.ShadowId == gid).Any()) return new List<ClassesStandDia>();
            return ohOne._DefaultHandler.T_STNDSIZ.ReadAll().OrderBy(x => x.SizeClass)
                .Select(t => new ClassesStandDia { ShadowId = gid, Item = t.SizeDesc, MinDbh = t.FromDbh, MaxDbh = t.ToDbh }).ToList();
        }
    }
}
