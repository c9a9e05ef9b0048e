using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using Common;
using DbDrivers;

namespace DbAccess
{
    /// <summary>
    /// The database settings that ManageSettings fills from the user settings or app.config, and
    /// the set-up of the connectors from them.
    /// </summary>
    public static class DbConfigure
    {
        public static bool UseSqlCe { get; set; }
        public static bool UseSqlite { get; set; }
        public static bool UseAdoForImports { get; set; }
        public static string SqlCeFilename { get; set; }
        public static string SqliteFilename { get; set; }
        public static string GrowthFilename { get; set; }
        public static string SaToLandadexFilename { get; set; }
        public static string LandadexToSaFilename { get; set; }
        public static string BaselineConnectionString { get; set; }
        public static string DefaultMssqlServer { get; set; }
        public static string DefaultAdoDirectoryPath { get; set; }
        public static string DefaultFlipsFile { get; set; }

        /// <summary>
        /// Sets the mechanism of the program's own databases and points their connectors at the
        /// configured files (the import tables live in the main file). A configured SQLite file
        /// that does not exist is created from its schema.
        /// </summary>
        public static bool InitDbConfiguration(string appCfgPath)
        {
            var cf = ConnectorFactory._connectors;
            cf.One8Mechanism = UseSqlite ? DbMechanism.EF6_SQLITE : UseSqlCe ? DbMechanism.EF6_SQLCE : DbMechanism.EF6_MSSQQL;

            if (cf.One8Mechanism == DbMechanism.EF6_MSSQQL)
            {
                var catalog = new System.Data.SqlClient.SqlConnectionStringBuilder(BaselineConnectionString).InitialCatalog;
                return cf.SetDbConnection(WhichDb.SuperAce22, DefaultMssqlServer, catalog)
                    && cf.SetDbConnection(WhichDb.Import, DefaultMssqlServer, catalog);
            }
            var main = UseSqlite ? SqliteFilename : SqlCeFilename;
            if (UseSqlite)
            {
                createFromSchema(main, typeof(Db_Two2.SuperAceDb).Assembly, "DbTwo2.SuperAce22Sqlite.sql", typeof(Db_Import.Db_Importer).Assembly, "ImportManagerSqlite.sql");
                createFromSchema(GrowthFilename, typeof(Db_Growth.Sa22Growth).Assembly, "Sa22GrowthSqlite.sql");
                createFromSchema(SaToLandadexFilename, typeof(Db_LandadexOut.SaToLandadex).Assembly, "SaToLandadexSqlite.sql");
                createFromSchema(LandadexToSaFilename, typeof(Db_LandadexIn.LandadexToSa).Assembly, "LandadexToSaSqlite.sql");
            }
            return cf.SetDbConnection(WhichDb.SuperAce22, null, main)
                & cf.SetDbConnection(WhichDb.Import, null, main)
                & cf.SetDbConnection(WhichDb.SuperAceGrowth, null, GrowthFilename)
                & cf.SetDbConnection(WhichDb.SaToLandadex, null, SaToLandadexFilename)
                & cf.SetDbConnection(WhichDb.LandadexToSa, null, LandadexToSaFilename);
        }

        /// <summary>Pairs of assembly and script name, run in order on a new file.</summary>
        public static void createFromSchema(string file, params object[] scripts)
        {
            if (string.IsNullOrEmpty(file) || File.Exists(file)) return;
            var dir = Path.GetDirectoryName(Path.GetFullPath(file));
            Directory.CreateDirectory(dir);
            using (var conn = new SQLiteConnection($"Data Source={file};Version=3"))
            {
                conn.Open();
                // One transaction for the schema and its seed rows, a command a statement: one command
                // for the whole script re-reads the rest of the script at each of its statements.
                using (var tx = conn.BeginTransaction())
                {
                    for (int i = 0; i < scripts.Length; i += 2)
                        using (var reader = new StreamReader(((Assembly)scripts[i]).GetManifestResourceStream((string)scripts[i + 1])))
                            foreach (var statement in reader.ReadToEnd().Split(new[] { ";\n", ";\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                                using (var cmd = new SQLiteCommand(statement, conn, tx))
                                    cmd.ExecuteNonQuery();
                    tx.Commit();
                }
            }
        }
    }
}
