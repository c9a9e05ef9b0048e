/*
 * Seeds the pile grade classes for an import folder from the fixed names "A" and "B", stored under
 * the folder's "ACI-2018" shadow. getcount lets the import run only while the pile grade table is
 * completely empty. get adds a second guard, returning no rows when that shadow already has
 * grades.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportPrivira
{
    public  class OhOneClassesPilingGrade : Xfer.OhOneInit<Db_Two2.ClassesPilingGrade>
    {
        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // Any pile grade row, in any folder, makes this return 0; only an empty table defers
            // to putcount.
            var count = ohOne._One8Handler.PilingGrades.QueryRead().Count();
            if (count <= 0)
            {
                return putcount(ohOne, id_ImporterStatus);
            }
            return 0; // already got imported 
        }

        protected override List<Db_Two2.ClassesPilingGrade> copy(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            return copyShadowed<Db_Two2.ClassesPilingGrade>(ohOne, id_ImporterStatus);
        }


        protected override List<Db_Two2.ClassesPilingGrade> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            var id_folder = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!id_folder.HasValue) { return null; }
            int id_folder_value = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus).Value;
            // A missing "ACI-2018" shadow falls back to id 0, so rows are then built for ShadowId
            // 0 and the existing-data check below looks at shadow 0.
            int def_shadow = ohOne._One8Handler.Shadows.GetId(id_folder_value, "ACI-2018") ?? 0;

            // if any data in the table already for this shadow, return no data to import.
            var count = ohOne._One8Handler.PilingGrades.ReadMany(x => x.ShadowId == def_shadow);
            // A null result and an empty result both count as no existing data.
            if (count != null && count.Count() > 0)
            {
                return new List<Db_Two2.ClassesPilingGrade>(); // there is already data in the table
            }

            //import other data
            var list = listFromExcel();
            var updates = new List<Db_Two2.ClassesPilingGrade>();

            var count_list = list.Count;
            for (int i = 0; i < count_list; i++)
            {
                var upd = new Db_Two2.ClassesPilingGrade();
                upd.ShadowId = def_shadow;
                upd.ClassName = list[i];
                // SortOrder is the one-based list position: "A" gets 1, "B" gets 2.
                upd.SortOrder = i + 1;
                updates.Add(upd);
            }
            return updates;
        }

        private List<string> listFromExcel()
        {
            var list = new List<string>() { "A", "B" };
            return list;
        }

    }
}
