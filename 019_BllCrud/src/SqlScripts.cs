/*
 * Holds the SQL text used for stand, project and plot maintenance. Public properties stay null
 * until Init fills each one from an embedded .sql resource, so Init must run before any of them is
 * read. The internal fields are parameterized UPDATE statements built once by joining a SET
 * fragment to a WHERE fragment that picks rows by old code within a stand or a project. The
 * "grown" variants attach a second SQLite database as gro and update its segment table instead.
 */
using System;
using System.IO;
using System.Reflection;
using Common;

namespace BllCrud
{
    public class SqlScripts
    {
        /// <summary>
        /// Set only by Init through reflection, so each property name must match an embedded
        /// resource file name exactly.
        /// </summary>
        public static string CopyStandSqlLite { get; private set; }
        public static string CopyStandMsSql { get; private set; }
        public static string CopyPolePricingSqlLite { get; private set; }
        public static string CopyPolePricingMsSql { get; private set; }
        public static string CopyPilingPricingSqlLite { get; private set; }
        public static string CopyPilingPricingMsSql { get; private set; }

        public static string DeleteStand { get; private set; }
        public static string DeleteStandGrown { get; private set; }
        public static string DeleteStandGrowthLandadex { get; private set; }
        public static string DeleteStandKbdGrown { get; private set; }
        public static string DeleteProject { get; private set; }

        public static string MergePlotsSqlLite { get; private set; }

        

        internal static string species_partial = @"
-- change any trees from old to noo
UPDATE DataTreeMain
  SET SpcsAbrv = @NooCode, ClassesTreeSpeciesId = @NooId
";
        internal static string sorts_partial = @"
UPDATE DataTreeSegment
  SET SortCode = @NooCode
";
        internal static string grades_partial = @"
UPDATE DataTreeSegment
  SET GradeCode = @NooCode
";

        internal static string grown_leader = @"
ATTACH @GrowthDb AS gro;
UPDATE gro.DataTreeSegment
";
        internal static string grown_sorts_partial = grown_leader + " SET SortCode = @NooCode";
        internal static string grown_grades_partial = grown_leader + " SET GradeCode = @NooCode";
        /// <summary>
        /// Opens "WHERE Id in (" and an inner SELECT without closing them; each suffix appended
        /// below supplies the inner WHERE and the closing parenthesis, so these fragments are valid
        /// SQL only after concatenation.
        /// </summary>
        internal static string partial_spcs_where = @"
  WHERE Id in (
    SELECT t.Id FROM DataTreeMain t
    INNER JOIN DataPlotMain p ON p.Id = t.DataPlotMainId
";
        internal static string species_stand_where = partial_spcs_where + @"
    WHERE (SpcsAbrv = @OldCode) AND (p.DataStandMainId = @Id)
  )
";
        internal static string species_project_where = partial_spcs_where + @"
    INNER JOIN DataStandMain s ON s.Id = p.DataStandMainId
    WHERE (SpcsAbrv = @OldCode) AND (s.DataProjectMainId = @Id)
  )
";
        internal static string partial_sg_where = @"
  WHERE Id in (
    SELECT g.Id from DataTreeSegment g
    INNER JOIN DataTreeMain t on t.Id = g.DataTreeMainId
    INNER JOIN DataPlotMain p ON p.Id = t.DataPlotMainId
";
        internal static string sorts_stand_where = partial_sg_where + @"
    WHERE (SortCode = @OldCode) AND (p.DataStandMainId = @Id)
        AND ((@SpcsCode = '') OR (@SpcsCode IS NULL) OR (t.SpcsAbrv = @SpcsCode))
  )
";
        internal static string sorts_project_where = partial_sg_where + @"
    INNER JOIN DataStandMain s ON s.Id = p.DataStandMainId
    WHERE (SortCode = @OldCode) AND (s.DataProjectMainId = @Id)
        AND ((@SpcsCode = '') OR (@SpcsCode IS NULL) OR (t.SpcsAbrv = @SpcsCode))
  )
";
        /// <summary>
        /// Grown segments join trees from the main database and reach the stand through
        /// g.DataStandMainId directly, with no join through the plot table.
        /// </summary>
        internal static string grown_partial_sg_where = @"
  WHERE Id in (
    SELECT g.Id from gro.DataTreeSegment g
    INNER JOIN DataTreeMain t on t.Id = g.DataTreeMainId
";
        internal static string grown_sorts_stand_where = grown_partial_sg_where + @"
    WHERE (SortCode = @OldCode) AND (g.DataStandMainId = @Id)
        AND ((@SpcsCode = '') OR (@SpcsCode IS NULL) OR (t.SpcsAbrv = @SpcsCode))
  )
";
        internal static string grown_sorts_project_where = grown_partial_sg_where + @"
    INNER JOIN DataStandMain s on s.Id = g.DataStandMainId
    WHERE (SortCode = @OldCode) AND (s.DataProjectMainId = @Id)
        AND ((@SpcsCode = '') OR (@SpcsCode IS NULL) OR (t.SpcsAbrv = @SpcsCode))
  )
";
        internal static string grades_stand_where = partial_sg_where + @"
    WHERE (GradeCode = @OldCode) AND (p.DataStandMainId = @Id)
        AND ((@SpcsCode = '') OR (@SpcsCode IS NULL) OR (t.SpcsAbrv = @SpcsCode))
  )
";
        internal static string grades_project_where = partial_sg_where + @"
    INNER JOIN DataStandMain s ON s.Id = p.DataStandMainId
    WHERE (GradeCode = @OldCode) AND (s.DataProjectMainId = @Id)
        AND ((@SpcsCode = '') OR (@SpcsCode IS NULL) OR (t.SpcsAbrv = @SpcsCode))
  )
";
        internal static string grown_grades_stand_where = grown_partial_sg_where + @"
    WHERE (GradeCode = @OldCode) AND (g.DataStandMainId = @Id)
        AND ((@SpcsCode = '') OR (@SpcsCode IS NULL) OR (t.SpcsAbrv = @SpcsCode))
  )
";
        internal static string grown_grades_project_where = grown_partial_sg_where + @"
    INNER JOIN DataStandMain s ON s.Id = g.DataStandMainId
    WHERE (GradeCode = @OldCode) AND (s.DataProjectMainId = @Id)
        AND ((@SpcsCode = '') OR (@SpcsCode IS NULL) OR (t.SpcsAbrv = @SpcsCode))
  )
";
        internal static string upd_stand_speciesid = species_partial + species_stand_where;
        internal static string upd_stand_sortsid = sorts_partial + sorts_stand_where;
        internal static string upd_stand_gradesid = grades_partial + grades_stand_where;
        internal static string upd_grown_stand_sortsid = grown_sorts_partial + grown_sorts_stand_where;
        internal static string upd_grown_stand_gradesid = grown_grades_partial + grown_grades_stand_where;

        internal static string upd_project_speciesid = species_partial + species_project_where;
        internal static string upd_project_sortsid = sorts_partial + sorts_project_where;
        internal static string upd_project_gradesid = grades_partial + grades_project_where;
        internal static string upd_grown_project_sortsid = grown_sorts_partial + grown_sorts_project_where;
        internal static string upd_grown_project_gradesid = grown_grades_partial + grown_grades_project_where;

        

        public static void Init()
        {
            Type t = typeof(SqlScripts);
            Assembly a = t.Assembly;
            // The text before the first comma of the assembly's full name is its simple name,
            // which serves here as the resource namespace prefix.
            string nameSpace = a.FullName.Split(',')[0];
            string ext = ".sql";

            // loop through all of the properties, assume they're all sql file names
            foreach(var p in t.GetProperties())
            {
                string fileName = p.Name;
                // For example, DeleteStand in an assembly named BllCrud gives
                // "BllCrud.DeleteStand.sql".
                string fullName = nameSpace + "." + fileName + ext;
                string sql = loadfile(a, fullName);
                // The target is null because every property shown is static.
                p.SetValue(null, sql);
            }
        }
        private static string loadfile(Assembly assembly, string name)
        {
            try
            {
                // GetManifestResourceStream returns null for a missing resource, and constructing
                // a StreamReader on null throws, which sends control to the catch.
                StreamReader sr = new StreamReader(assembly.GetManifestResourceStream(name));
                string ret = sr.ReadToEnd();
                sr.Close();
                return ret;
            }
            catch(Exception)
            {
                // A missing script is logged and leaves its property null rather than stopping
                // Init, so the remaining properties still load.
                ErrorHandler.LogError("Error. Crudder Init. Missing sql script for " + name);
                return null;
            }
        }
    }
}
