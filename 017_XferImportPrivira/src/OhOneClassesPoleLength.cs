using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportPrivira
{
    /// <summary>
    /// Seeds default pole length bands under the ACI-2018 shadow of the folder: one band from each
    /// length of the pole pricing tables to the next, each named by its lower length.
    /// </summary>
    public class OhOneClassesPoleLength : Xfer.OhOneInit<Db_Two2.ClassesPoleLength>
    {
        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // Any pole length at all, in any shadow, stops the seeding.
            return ohOne._One8Handler.PoleLengths.QueryRead().Count() > 0 ? 0 : putcount(ohOne, id_ImporterStatus);
        }

        protected override List<Db_Two2.ClassesPoleLength> copy(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            return copyShadowedEx<Db_Two2.ClassesPoleLength>(ohOne, id_ImporterStatus);
        }

        protected override List<Db_Two2.ClassesPoleLength> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            var id_folder = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!id_folder.HasValue) { return null; }
            int def_shadow = ohOne._One8Handler.Shadows.GetId(id_folder.Value, "ACI-2018") ?? 0;
            if (ohOne._One8Handler.PoleLengths.ReadMany(x => x.ShadowId == def_shadow).Any())
            {
                return new List<Db_Two2.ClassesPoleLength>(); // there is already data in the table
            }

            // 30 to 125 step 5 as in the pricing tables; the last band runs to 999 as for pilings
            var list = Enumerable.Range(0, 20).Select(i => (short)(30 + 5 * i)).Concat(new short[] { 999 }).ToList();
            return list.Skip(1).Select((upper, i) => new Db_Two2.ClassesPoleLength
            {
                ShadowId = def_shadow,
                Length = list[i],
                Lower = list[i],
                Upper = upper
            }).ToList();
        }
    }
}
