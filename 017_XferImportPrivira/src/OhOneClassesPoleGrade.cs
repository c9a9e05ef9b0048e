/*
 * Seeds the pole grade classes for an import folder from a fixed ordered list of fifteen names,
 * stored under the folder's "ACI-2018" shadow with one-based sort order. getcount allows the
 * import only while the pole grade table is completely empty. get returns no rows when that shadow
 * already has grades. Existing grades are copied through copyShadowed, with copycount fixed at
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportPrivira
{
    public  class OhOneClassesPoleGrade : Xfer.OhOneInit<Db_Two2.ClassesPoleGrade>
    {
        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // Pole grades in every folder are counted; a non-empty table yields zero work.
            var count = ohOne._One8Handler.PoleGrades.QueryRead().Count();
            if (count <= 0)
            {
                return putcount(ohOne, id_ImporterStatus);
            }
            return 0; // already got imported 
        }

        protected override int copycount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // Reports a fixed count of one regardless of the data, whereas the piling importers
            // keep the inherited count.
            return 1;
        }

        protected override List<Db_Two2.ClassesPoleGrade> copy(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            return copyShadowed<Db_Two2.ClassesPoleGrade>(ohOne, id_ImporterStatus);
        }


        protected override List<Db_Two2.ClassesPoleGrade> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            var id_folder = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!id_folder.HasValue) { return null; }
            int id_folder_value = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus).Value;
            // A missing "ACI-2018" shadow falls back to id 0, and both the existing-data check and
            // the new rows then use shadow 0.
            int def_shadow = ohOne._One8Handler.Shadows.GetId(id_folder_value, "ACI-2018") ?? 0;

            // if any data in the table already for this shadow, return no data to import.
            var count = ohOne._One8Handler.PoleGrades.ReadMany(x => x.ShadowId == def_shadow);
            // A null result and an empty result both mean nothing is stored yet for the shadow.
            if (count != null && count.Count() > 0)
            {
                return new List<Db_Two2.ClassesPoleGrade>(); // there is already data in the table
            }

            //import other data
            var list = listFromExcel();
            var updates = new List<Db_Two2.ClassesPoleGrade>();

            var count_list = list.Count;
            for (int i = 0; i < count_list; i++)
            {
                var upd = new Db_Two2.ClassesPoleGrade();
                upd.ShadowId = def_shadow;
                upd.ClassName = list[i];
                // SortOrder is the one-based position in the list below, e.g. "H6" gets 1 and "10"
                // gets 15.
                upd.SortOrder = i + 1;
                updates.Add(upd);
            }
            return updates;
        }

        private List<string> listFromExcel()
        {
            // The list order defines the ranking stored in SortOrder; it is neither string nor
            // numeric order, so reordering these entries changes every stored SortOrder.
            var list = new List<string> { "H6", "H5", "H4", "H3", "H2", "H1", "1", "2", "3", "4", "5", "6", "7", "9", "10" };
            return list;
        }

    }
}
