using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportPrivira
{
    /// <summary>
    /// Seeds one default pole pricing row per pole species group under the ACI-2018 shadow; its
    /// tables give the minimum diameters of each grade by length and at the top.
    /// </summary>
    public class OhOneClassesPolePricing : Xfer.OhOneInit<Db_Two2.ClassesPolePricing>
    {
        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // Any existing price spec, in any shadow, stops the seeding.
            return ohOne._One8Handler.PolePriceSpecs.QueryRead().Count() > 0 ? 0 : putcount(ohOne, id_ImporterStatus);
        }

        protected override List<Db_Two2.ClassesPolePricing> copy(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            return null;
        }

        protected override List<Db_Two2.ClassesPolePricing> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            var id_folder = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!id_folder.HasValue) { return null; }
            int def_shadow = ohOne._One8Handler.Shadows.GetId(id_folder.Value, "ACI-2018") ?? 0;

            // Groups with no species combo of the same name are skipped.
            return ListFromExcel().Select(x => x[0] as string).Distinct()
                .Join(ohOne._One8Handler.SpeciesCombos.ReadAll().ToList(), g => g, c => c.SpcsAbrvGroup, (g, c) => new Db_Two2.ClassesPolePricing
                {
                    ShadowId = def_shadow,
                    SpecSpeciesComboId = c.Id,
                    UnlinkedPoleGradeShadowId = def_shadow,
                    UnlinkedPoleLengthShadowId = def_shadow
                }).ToList();
        }

        // pole grades in SortOrder, with the class each stands for (H6 is six classes above 1)
        static readonly string[] grades = { "H6", "H5", "H4", "H3", "H2", "H1", "1", "2", "3", "4", "5", "6", "7", "9", "10" };
        static int poleClass(string grade) => grade[0] == 'H' ? -(grade[1] - '0') : int.Parse(grade);

        /// <summary>
        /// Rows of species group, length (30 to 125 step 5), then the minimum diameter outside bark
        /// six feet from the butt for each grade in SortOrder. Class 1 needs 31.5 inches of
        /// circumference at 30 feet and 0.2 more per foot of length, each class 2 inches less;
        /// the weaker cedar and pine group needs 2 inches more.
        /// </summary>
        internal static List<object[]> ListFromExcel()
        {
            var list = new List<object[]>();
            foreach (var (group, extra) in new[] { ("DF WL", 0.0), ("RC PP LP", 2.0) })
                for (int length = 30; length <= 125; length += 5)
                    list.Add(new object[] { group, length }.Concat(grades.Select(g =>
                        (object)Math.Round((31.5 + extra + 0.2 * (length - 30) - 2 * poleClass(g)) / Math.PI, 2))).ToArray());
            return list;
        }

        /// <summary>
        /// Rows of species group, grade, minimum top diameter inside and outside bark: class 1 has
        /// 27 inches of top circumference, each class 2 inches less, never under 12; inside bark
        /// is nine tenths of outside.
        /// </summary>
        internal static List<object[]> listFromExcel_2()
        {
            return ListFromExcel().Select(x => x[0] as string).Distinct()
                .SelectMany(group => grades.Select(g =>
                {
                    var dob = Math.Round(Math.Max(27 - 2 * poleClass(g), 12) / Math.PI, 2);
                    return new object[] { group, g, Math.Round(dob * 0.9, 2), dob };
                })).ToList();
        }
    }
}
