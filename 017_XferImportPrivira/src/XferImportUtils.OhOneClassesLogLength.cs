/*
 * Seeds log-length classes for an import folder's three named shadows, "ACI-2018", "ACI-2023" and
 * "GENERAL", but only for shadows that have no log-length rows yet. getcount reports whether any
 * such shadow exists, and get builds the rows. The ACI shadows get a fixed table of classes. The
 * GENERAL shadow gets classes taken from the stored default rows. Rows are tracked by their
 * "Lower:Upper" key, and copying is handed to the shared shadowed copy helper.
 */
using Db_Oh8;
using Db_Two2;
using DbAccess;
using DbRepo_Oh8;
using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportPrivira
{
    class OhOneClassesLogLength : Xfer.XferImporter<ClassesLogLength>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            var folderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (folderId == null)
                return 0;
            var fid = folderId.Value;
            // A shadow name that cannot be resolved becomes id 0, so it is still counted and
            // queried.
            var shadowIds = new[] { "ACI-2018", "ACI-2023", "GENERAL" }.Select(n => ohOne._One8Handler.Shadows.GetId(fid, n) ?? 0).ToList();
            // A null result from ReadMany makes the comparison false, so it counts as "no rows".
            // For example, if only ACI-2018 has rows, x is 2.
            var x = shadowIds.Count(s => !(ohOne._One8Handler.LogLengths.ReadMany(l => l.ShadowId == s)?.Count() > 0));
            // Returns 1 when at least one shadow of this folder has no log-length rows yet.
            return (x > 0) ? 1 : 0;
        }

        protected override Func<ClassesLogLength, string> getTrackingPredicate()
        {
            // The key for a class with Lower 12 and Upper 15 is "12:15".
            return x => x.Lower + ":" + x.Upper;
        }

        protected override System.Collections.Generic.List<Db_Two2.ClassesLogLength> copy(DbHandler ohOne, int id_ImporterStatus)
        {
            return copyShadowedEx<ClassesLogLength>(ohOne, id_ImporterStatus);
        }

        protected override List<ClassesLogLength> get(DbHandler ohOne, int id_ImporterStatus)
        {
            var folderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // Returns null here, while getcount returns 0 for the same missing folder.
            if (folderId == null)
                return null;

            var fid = folderId.Value;

            var aci_2018 = ohOne._One8Handler.Shadows.GetId(fid, "ACI-2018") ?? 0;
            // Each shadow is handled on its own. A shadow that already has rows adds an empty
            // list, so running the import again does not add duplicate defaults.
            var aci2018 = ohOne._One8Handler.LogLengths.ReadMany(x => x.ShadowId == aci_2018)?.Count() > 0 ? new List<ClassesLogLength>() : buildAciDefaults(aci_2018);

            var logstock = ohOne._One8Handler.Shadows.GetId(fid, "ACI-2023") ?? 0;
            var defACI2023 = ohOne._One8Handler.LogLengths.ReadMany(x => x.ShadowId == logstock)?.Count() > 0 ? new List<ClassesLogLength>() : buildAciDefaults(logstock);

            var def_shadow = ohOne._One8Handler.Shadows.GetId(fid, "GENERAL") ?? 0;
            var oldDefault = ohOne._One8Handler.LogLengths.ReadMany(x => x.ShadowId == def_shadow)?.Count() > 0 ? new List<ClassesLogLength>() : importOldDefaults(ohOne, def_shadow);

            // Union drops entries that compare equal across or within the three lists.
            return aci2018.Union(defACI2023).Union(oldDefault).ToList();
        }


        /// <summary>
        /// Each stored default row becomes four classes from its LenFrom/LenTo pairs 1 to 4. For
        /// example, 3 rows give 12 classes, all tied to the given shadow.
        /// </summary>
        private List<ClassesLogLength> importOldDefaults(DbHandler ohOne, int shadowid)
        {
            var defaults = ohOne._DefaultHandler.T_SpSrGr.ReadAll().ToList();
            var res = new List<ClassesLogLength>();

            foreach(var d in defaults)
            {
                var c1 = new ClassesLogLength();
                var c2 = new ClassesLogLength();
                var c3 = new ClassesLogLength();
                var c4 = new ClassesLogLength();

                // Convert.ToInt16 throws if a length does not fit in a 16-bit integer, which stops
                // the whole import of this table.
                c1.Lower = Convert.ToInt16(d.LenFrom1);
                c2.Lower = Convert.ToInt16(d.LenFrom2);
                c3.Lower = Convert.ToInt16(d.LenFrom3);
                c4.Lower = Convert.ToInt16(d.LenFrom4);

                c1.Upper = Convert.ToInt16(d.LenTo1);
                c2.Upper = Convert.ToInt16(d.LenTo2);
                c3.Upper = Convert.ToInt16(d.LenTo3);
                c4.Upper = Convert.ToInt16(d.LenTo4);

                c1.ShadowId = shadowid;
                c2.ShadowId = shadowid;
                c3.ShadowId = shadowid;
                c4.ShadowId = shadowid;

                res.Add(c1);
                res.Add(c2);
                res.Add(c3);
                res.Add(c4);
            }

            return res;
            
        }

        /// <summary>
        /// Builds eight classes that join end to end: 12–15, 16–21, 22–23, 24–27, 28–31, 32–35,
        /// 36–39, and a last one from 40. The same table is used for both ACI shadows.
        /// </summary>
        private List<ClassesLogLength> buildAciDefaults(int shadowid)
        {

            var defs = new List<ClassesLogLength>();

            var aci23 = new ClassesLogLength();
            aci23.Lower = 12;
            aci23.Upper = 15;
            aci23.ShadowId = shadowid;
            defs.Add(aci23);

            aci23 = new ClassesLogLength();
            aci23.Lower = 16;
            aci23.Upper = 21;
            aci23.ShadowId = shadowid;
            defs.Add(aci23);

            aci23 = new ClassesLogLength();
            aci23.Lower = 22;
            aci23.Upper = 23;
            aci23.ShadowId = shadowid;
            defs.Add(aci23);

            aci23 = new ClassesLogLength();
            aci23.Lower = 24;
            aci23.Upper = 27;
            aci23.ShadowId = shadowid;
            defs.Add(aci23);

            aci23 = new ClassesLogLength();
            aci23.Lower = 28;
            aci23.Upper = 31;
            aci23.ShadowId = shadowid;
            defs.Add(aci23);

            aci23 = new ClassesLogLength();
            aci23.Lower = 32;
            aci23.Upper = 35;
            aci23.ShadowId = shadowid;
            defs.Add(aci23);


            aci23 = new ClassesLogLength();
            aci23.Lower = 36;
            aci23.Upper = 39;
            aci23.ShadowId = shadowid;
            defs.Add(aci23);

            aci23 = new ClassesLogLength();
            // Upper is never set for this last class, so it keeps the property's default value.
            aci23.Lower = 40;
            aci23.ShadowId = shadowid;
            defs.Add(aci23);


            return defs;
        }

        

        


    }
}
