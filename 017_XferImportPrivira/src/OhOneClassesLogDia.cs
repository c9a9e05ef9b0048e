/*
 * Seeds log diameter ranges for a folder's "ACI-2023" and "GENERAL" shadows. get checks which of
 * the two shadows already have ranges. It builds a fixed eight-range set for the first and
 * converts the old T_SpSrGr defaults for the second, then merges the two lists; a shadow that
 * already has ranges gets nothing. getcount reports work only while LogDiams is empty, and the
 * tracking key identifies each range by its bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DbAccess;
using Xfer;
using Db_Two2;

namespace XferImportPrivira {
    class OhOneClassesLogDia : XferImporter<Db_Two2.ClassesLogDia> {
        /// <summary>
        /// Returns 1 when LogDiams has no rows and 0 otherwise, whatever id_ImporterStatus is.
        /// </summary>
        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
            int cnt = ohOne._One8Handler.LogDiams.QueryRead().Count();
            return cnt <= 0 ? 1 : 0;
        }

        /// <summary>
        /// The key is the bounds alone: Lower 2 and Upper 4 give "2:4", and ShadowId is not part of
        /// it.
        /// </summary>
        protected override Func<ClassesLogDia, string> getTrackingPredicate() {
            return x => x.Lower + ":" + x.Upper;
        }

        protected override List<ClassesLogDia> copy(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
            return base.copyShadowed<Db_Two2.ClassesLogDia>(ohOne, id_ImporterStatus);
        }

        protected override List<ClassesLogDia> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if(!folder_id.HasValue) return null;
            else {
                int folderId = folder_id.Value;
                var logstock = ohOne._One8Handler.Shadows.GetId(folderId, "ACI-2023") ?? 0;
                var five = ohOne._One8Handler.LogDiams.ReadMany(x => x.ShadowId == logstock);
                // A null result is treated like an empty one, so defaults are built in both cases.
                // A missing "ACI-2023" shadow makes logstock 0, so the check and the defaults both
                // use ShadowId 0.
                var five_list = (five!=null && five.Count()>0) ? new List<ClassesLogDia>() : buildAciDefaults(logstock);
                var def_shadow = ohOne._One8Handler.Shadows.GetId(folderId, "GENERAL") ?? 0;
                var six = ohOne._One8Handler.LogDiams.ReadMany(x => x.ShadowId == def_shadow);
                var six_list = (six!=null && six.Count()>0) ? new List<ClassesLogDia>() : importOldDefaults(ohOne, def_shadow);
                // Union yields the ACI ranges first, then the GENERAL ones. It drops items that
                // are equal under ClassesLogDia's default equality.
                return five_list.Union(six_list).ToList();
            }
        }

        /// <summary>
        /// Each old default row holds four from/to pairs and yields four ranges, in pair order 1 to
        /// 4, all on the given shadow. Three rows give twelve ranges, and an empty table gives an
        /// empty list.
        /// </summary>
        private List<ClassesLogDia> importOldDefaults(DbAccess.DbHandler ohOne, int shadowid) {
            var old_defaults = ohOne._DefaultHandler.T_SpSrGr.ReadAll().ToList();
            var dias = new List<ClassesLogDia>();
            foreach(var old_default in old_defaults) {
                var one = new ClassesLogDia();
                var two = new ClassesLogDia();
                var tri = new ClassesLogDia();
                var qua = new ClassesLogDia();
                // Convert.ToInt16 throws OverflowException when a bound falls outside the short
                // range, which aborts the whole conversion.
                one.Lower = Convert.ToInt16(old_default.DiaFrom1);
                two.Lower = Convert.ToInt16(old_default.DiaFrom2);
                tri.Lower = Convert.ToInt16(old_default.DiaFrom3);
                qua.Lower = Convert.ToInt16(old_default.DiaFrom4);
                one.Upper = Convert.ToInt16(old_default.DiaTo1);
                two.Upper = Convert.ToInt16(old_default.DiaTo2);
                tri.Upper = Convert.ToInt16(old_default.DiaTo3);
                qua.Upper = Convert.ToInt16(old_default.DiaTo4);
                one.ShadowId = shadowid;
                two.ShadowId = shadowid;
                tri.ShadowId = shadowid;
                qua.ShadowId = shadowid;
                dias.Add(one);
                dias.Add(two);
                dias.Add(tri);
                dias.Add(qua);
            }
            return dias;
        }

        /// <summary>
        /// The eight ranges are contiguous: each Lower is one above the previous Upper (4 then 5, 7
        /// then 8, and so on up to 40 to 99).
        /// </summary>
        private List<ClassesLogDia> buildAciDefaults(int shadowid) {
            var dias = new List<ClassesLogDia>();
            dias.Add(new ClassesLogDia { Lower = 2, Upper = 4, ShadowId = shadowid });
            dias.Add(new ClassesLogDia { Lower = 5, Upper = 7, ShadowId = shadowid });
            dias.Add(new ClassesLogDia { Lower = 8, Upper = 11, ShadowId = shadowid });
            dias.Add(new ClassesLogDia { Lower = 12, Upper = 17, ShadowId = shadowid });
            dias.Add(new ClassesLogDia { Lower = 18, Upper = 23, ShadowId = shadowid });
            dias.Add(new ClassesLogDia { Lower = 24, Upper = 29, ShadowId = shadowid });
            dias.Add(new ClassesLogDia { Lower = 30, Upper = 39, ShadowId = shadowid });
            dias.Add(new ClassesLogDia { Lower = 40, Upper = 99, ShadowId = shadowid });
            return dias;
        }
    }
}
