/*
 * Seeds piling pricing for an import folder as a single row linking the species combo grouped "DF
 * WL SS" to the folder's "ACI-2018" shadow. The same shadow also fills both unlinked grade and
 * length shadow references. copy yields null, so nothing is copied across folders. The two
 * internal static tables are not used by get. They hold the same species group and a fixed
 * dimension table keyed by class name and an integer from 30 to 125.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportPrivira
{
    public class OhOneClassesPilingPricing : Xfer.OhOneInit<Db_Two2.ClassesPilingPricing>
    {
        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // The whole pricing table is counted, not just this folder; any existing row stops the
            // import with a count of 0.
            var count = ohOne._One8Handler.PilingPriceSpecs.QueryRead().Count();
            if (count <= 0)
            {
                return putcount(ohOne, id_ImporterStatus);
            }
            return 0; // already got imported 
        }

        protected override List<Db_Two2.ClassesPilingPricing> copy(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // Returns null instead of copying shadowed rows as the grade importers do.
            return null;
        }


        /// <summary>
        /// Unlike the grade importers, get does not look for pricing rows already stored under the
        /// shadow; getcount's empty-table test is the only guard.
        /// </summary>
        protected override List<Db_Two2.ClassesPilingPricing> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            var id_folder = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!id_folder.HasValue) { return null; }
            int id_folder_value = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus).Value;
            // When no "ACI-2018" shadow exists, 0 is used, and all three shadow fields of the row
            // below receive 0.
            int def_shadow = ohOne._One8Handler.Shadows.GetId(id_folder_value, "ACI-2018") ?? 0;

            // All species combos are loaded and searched in memory; the == comparison is ordinal,
            // so case or spacing differences in SpcsAbrvGroup prevent a match.
            var species = ohOne._One8Handler.SpeciesCombos.ReadAll().ToList();
           
            var list = new List<Db_Two2.ClassesPilingPricing>();
            // Needs a species combo whose SpcsAbrvGroup is exactly "DF WL SS"; if none exists
            // nothing is seeded.
            var sp = species.FirstOrDefault(x => x.SpcsAbrvGroup == "DF WL SS");
            if (sp == null) { return list; }
            // Both unlinked shadow ids reuse def_shadow, so the row points at grade and length
            // data under the same shadow it belongs to.
            var upd = new Db_Two2.ClassesPilingPricing
            {
                ShadowId = def_shadow,
                SpecSpeciesComboId = sp.Id,
                UnlinkedPilingGradeShadowId = def_shadow,
                UnlinkedPilingLengthShadowId = def_shadow
            };
            list.Add(upd);

            return list;
        }

        /// <summary>
        /// Each read builds a new list holding one single-element row with the species group that
        /// get searches for, so changes by a caller do not affect later reads.
        /// </summary>
        internal static List<Object[]> ListFromExcel { get { return pilingSpecies(); } }
        private static List<Object[]> pilingSpecies()
        {
            var L = new List<Object[]>();
            L.Add(new object[] { "DF WL SS" });

            return L;
        }

        /// <summary>
        /// Returns 40 rows, 20 for class "A" and 20 for "B", matching the class names
        /// OhOneClassesPilingGrade seeds. Each row is {class name, integer from 30 to 125 in steps
        /// of 5, then four double values}. Elements are boxed, so readers must unbox by exact type,
        /// e.g. (int)row[1] and (double)row[2]; 14.00 is still a double.
        /// </summary>
        internal static List<Object[]> PilingDimensionsFromExcel()
        {
            var L = new List<Object[]>();

            L.Add(new object[] { "A", 30, 14.01, 15.56, 9.07, 10.08 });
            L.Add(new object[] { "A", 35, 14.01, 15.56, 9.07, 10.08 });
            L.Add(new object[] { "A", 40, 14.01, 15.56, 9.07, 10.08 });
            L.Add(new object[] { "A", 45, 14.01, 15.56, 9.07, 10.08 });

            L.Add(new object[] { "A", 50, 14.01, 15.56, 9.07, 10.08 });
            L.Add(new object[] { "A", 55, 14.01, 15.56, 8.12, 9.02 });
            L.Add(new object[] { "A", 60, 14.01, 15.56, 8.12, 9.02 });
            L.Add(new object[] { "A", 65, 14.01, 15.56, 8.12, 9.02 });

            L.Add(new object[] { "A", 70, 14.01, 15.56, 8.12, 9.02 });
            L.Add(new object[] { "A", 75, 14.01, 15.56, 7.00, 7.78 });
            L.Add(new object[] { "A", 80, 14.01, 15.56, 7.00, 7.78 });
            L.Add(new object[] { "A", 85, 14.01, 15.56, 7.00, 7.78 });

            L.Add(new object[] { "A", 90, 14.01, 15.56, 6.05, 6.72 });
            L.Add(new object[] { "A", 95, 14.01, 15.56, 6.05, 6.72 });
            L.Add(new object[] { "A", 100, 14.01, 15.56, 6.05, 6.72 });
            L.Add(new object[] { "A", 105, 14.01, 15.56, 6.05, 6.72 });

            L.Add(new object[] { "A", 110, 14.01, 15.56, 6.05, 6.72 });
            L.Add(new object[] { "A", 115, 14.01, 15.56, 6.05, 6.72 });
            L.Add(new object[] { "A", 120, 14.01, 15.56, 6.05, 6.72 });
            L.Add(new object[] { "A", 125, 14.00, 15.56, 6.00, 6.67 });

            L.Add(new object[] { "B", 30, 12.10, 13.44, 8.12, 9.02 });
            L.Add(new object[] { "B", 35, 12.10, 13.44, 8.12, 9.02 });
            L.Add(new object[] { "B", 40, 12.10, 13.44, 7.00, 7.78 });
            L.Add(new object[] { "B", 45, 12.10, 13.44, 7.00, 7.78 });

            L.Add(new object[] { "B", 50, 12.10, 13.44, 7.00, 7.78 });
            L.Add(new object[] { "B", 55, 13.05, 14.50, 7.00, 7.78 });
            L.Add(new object[] { "B", 60, 13.05, 14.50, 7.00, 7.78 });
            L.Add(new object[] { "B", 65, 13.05, 14.50, 7.00, 7.78 });

            L.Add(new object[] { "B", 70, 13.05, 14.50, 7.00, 7.78 });
            L.Add(new object[] { "B", 75, 13.05, 14.50, 6.05, 6.72 });
            L.Add(new object[] { "B", 80, 13.05, 14.50, 6.05, 6.72 });
            L.Add(new object[] { "B", 85, 13.05, 14.50, 6.05, 6.72 });

            L.Add(new object[] { "B", 90, 13.05, 14.50, 6.05, 6.72 });
            L.Add(new object[] { "B", 95, 13.05, 14.50, 5.09, 5.66 });
            L.Add(new object[] { "B", 100, 13.05, 14.50, 5.09, 5.66 });
            L.Add(new object[] { "B", 105, 13.05, 14.50, 5.09, 5.66 });

            L.Add(new object[] { "B", 110, 13.05, 14.50, 5.09, 5.66 });
            L.Add(new object[] { "B", 115, 13.05, 14.50, 5.09, 5.66 });
            L.Add(new object[] { "B", 120, 13.05, 14.50, 5.09, 5.66 });
            L.Add(new object[] { "B", 125, 13.10, 14.56, 5.10, 5.67 });

            return L;
        }
    }
}
