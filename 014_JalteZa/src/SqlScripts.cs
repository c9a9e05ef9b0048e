/*
 * Holds the SQL text of the upgrade scripts embedded in the assembly, and wraps common ways of
 * running SQL against a database handler. Init fills every public static string property by
 * reflection, pairing each property name with an embedded resource of the same name, so adding a
 * script means adding both a property and a matching .sql resource. The properties stay null until
 * Init runs, and a missing resource leaves its property null after logging. The Execute helpers
 * turn exceptions into false, while ExecuteScalar and the query helper let exceptions reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ObneBex;
using Common;
using System.Reflection;

namespace JalteZa
{
    public class SqlScripts
    {
        /// <summary>
        /// Each property is set only by Init; its name is the resource name without the namespace
        /// prefix and the .sql extension.
        /// </summary>
        public static string UpgClassesTreeSpecies_V2d1 { get; private set; }
        public static string InitLandadexSpcsAbrv_V2d1 { get; private set; }

        public static string Dbfixes__01_18_2021_a_AddSiteIndexTables { get; private set; }
        public static string Dbfixes__01_18_2021_b_PopulateGroupSpeciesSiteIndex { get; private set; }
        public static string Dbfixes__01_18_2021_c_PopulateMapSpeciesSiteIndexGroup { get; private set; }
        public static string Dbfixes__01_18_2021_d_PopulateStaticsSpeciesSiteIndex { get; private set; }
        public static string Dbfixes__02_10_2021_AddSomeIndexesToGrowthDb { get; private set; }
        public static string Dbfixes__03_08_2021_AddSpeciesSortGradeGroupTables { get; private set; }
        public static string Dbfixes__03_08_2021_PopulateSpeciesSortGradeGroupTables { get; private set; }
        public static string Dbfixes__03_08_2021_AddColumnToClassesLogSort { get; private set; }
        public static string Dbfixes__03_08_2021_AddColumnToClassesLogGrade { get; private set; }
        public static string Dbfixes__03_08_2021_PopulateEntriesClassesLogSort { get; private set; }
        public static string Dbfixes__03_08_2021_PopulateEntriesClassesLogGrade { get; private set; }
        public static string Dbfixes__08_01_2021_a_AddTableRulesNormality { get; private set; }
        public static string Dbfixes__08_01_2021_b_Clear08Growth { get; private set; }
        public static string Dbfixes__09_01_2021_AddColumnToDataStandMain { get; private set; }
        public static string Dbfixes__10_06_2021_a_PatchRulesYield { get; private set; }
        public static string Dbfixes__10_06_2021_b_ClearGrowth { get; private set; }
        public static string Dbfixes__10_23_2021_a_RebuildWoodtypeEntries { get; private set; }
        public static string Dbfixes__10_23_2021_b_PatchSpeciesAndShadowDataForWoodType { get; private set; }
        public static string Dbfixes__Retro_v1_002_AddGrowthSortEntriesToClassesLogSort { get; private set; }
        public static string Dbfixes__Retro_v1_002_AddPricingEntries { get; private set; }
        public static string Dbfixes__11_27_2021_AddIndicesPatchValuesOfRulesYield { get; private set; }
        public static string Dbfixes__04_03_2022_FixShadowsForLogStocks { get; private set; }
        public static string Dbfixes__05_15_2022_UpdatePrecisionRxPlotFactors { get; private set; }
        public static string Dbfixes__06_07_2022_a_FixExtraFolder { get; private set; }
        public static string Dbfixes__06_07_2022_b_PatchReforestNullsInShadowSet { get; private set; }
        public static string Dbfixes__11_26_2022_AddColumnToClassesAdjustment { get; private set; }
        public static string Dbfixes__01_29_2023_ChangeGradeTableNames { get; private set; }
        public static string Dbfixes__02_04_2023_RemoveCostTableDuplicates { get; private set; }
        public static string Dbfixes__02_04_2023_PopulateBaselineCostTable { get; private set; }
        public static string Dbfixes__02_08_2023_ChangeCostTableNames { get; private set; }
        public static string Dbfixes__02_11_2023_AddToSpeciesSortGradeGroupTables { get; private set; }
        public static string Dbfixes__02_18_2023_PointEmptyWoodtypePointers { get; private set; }
        public static string Dbfixes__02_20_2023_PopulateEntriesClassesLogGrade_NWScalesGrades { get; private set; }
        public static string Dbfixes__07_29_2023_a_BuildSystemRowsForStaticPFs { get; private set; }
        public static string Dbfixes__07_29_2023_b_PatchAnyMissingLinksToStaticPFs { get; private set; }
        public static string Dbfixes__07_29_2023_c_RemoveDanglingPricing { get; private set; }
        public static string Dbfixes__07_29_2023_d_ConsolidateLthsAndDias { get; private set; }
        public static string Dbfixes__2024_03_10_a_DedupReforest { get; private set; }
        public static string Dbfixes__2024_03_10_b_DedupLogDiasLogLths { get; private set; }
        public static string Dbfixes__2024_04_28_AddTwoStaticsLineItems { get; private set; }
        public static string Dbfixes__2024_07_21_Fix_ShadowSetForData_StandOverrideDups { get; private set; }
        public static string Dbfixes__2024_07_28_RemoveYardingSystemDuplicates { get; private set; }
        public static string Dbfixes__2024_09_12_DedupMultipleTables { get; private set; }

        public static void Init()
        {
            Type t = typeof(SqlScripts);
            Assembly a = t.Assembly;
            // The assembly's simple name is the text before the first comma of its full name and
            // serves as the resource prefix: a property named X is read from the resource named by
            // that prefix, a dot, X and ".sql".
            string ns = a.FullName.Split (',') [0];
            string extension = ".sql";

            // GetProperties with no flags returns public properties, static ones included, so
            // every property declared here is loaded, and any new public property would also be
            // read as a script name.
            foreach (PropertyInfo p in t.GetProperties()) {
                string name = p.Name;
                string file = ns + "." + name + extension;
                string command = loadfile(a, file);
                // The target is null because the properties are static.
                p.SetValue(null, command);
            }
        }

        /// <summary>
        /// Failure is logged and reported as false rather than thrown, so callers must check the
        /// result.
        /// </summary>
        public static bool ExecuteTransactional(ObneBex.HandlerBase db, string sql, params object[] parameters)
        {
            try {
                db.ExecuteSqlTransactional(sql, parameters);
                return true;
            } catch (Exception e) {
                ErrorHandler.LogError(e);
                return false;
            }
        }

        /// <summary>
        /// Exceptions from the query are not caught here and reach the caller.
        /// </summary>
        public static List<T> ExecuteSqlQueryNonTransactional<T>(ObneBex.HandlerBase db, string sql, params object[] parameters)
        {
            return db.ExecuteSqlQueryNonTransactional<T>(sql, parameters).ToList() ?? new List<T>();
        }

        /// <summary>
        /// Exceptions are swallowed without logging; the result only tells whether the SQL ran
        /// without throwing, not what it returned.
        /// </summary>
        public static bool Execute(ObneBex.HandlerBase db, string sql)
        {
            try {
                db.ExecuteScalarRethrow(sql);
                return true;
            } catch {
                return false;
            }
        }

        public static bool Execute(ObneBex.HandlerBase db, string sql, params object[] parameters)
        {
            try {
                db.ExecuteScalarRethrow(sql, parameters);
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Unlike Execute, failures propagate, which getVersion relies on to reach its own catch.
        /// </summary>
        public static object ExecuteScalar(ObneBex.HandlerBase db, string sql)
        {
            return db.ExecuteScalarRethrow(sql);
        }

        private static string loadfile(Assembly assembly, string name)
        {
            try {
                // A missing resource gives a null stream, which makes the StreamReader constructor
                // throw, so the catch handles missing and unreadable scripts alike.
                StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(name));
                string contents = reader.ReadToEnd();
                reader.Close();
                return contents;
            } catch (Exception) {
                ErrorHandler.LogError("Error. SaDbUpgrade Init. Missing sql script for " + name);
                // Returning null lets Init carry on with the remaining scripts.
                return null;
            }
        }
    }
}
