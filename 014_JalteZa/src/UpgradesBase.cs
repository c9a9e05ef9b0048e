/*
 * Shared helpers for the per-version upgrade classes: reading and writing the stored version
 * string, deleting saved layout files under the given folder, changing settings through the main
 * form, registering import tables, and checking whether a table, index or column exists in the
 * SQLite database. The version helpers open and dispose their own handler, while the schema checks
 * and addImportTable work on the handler the caller passes. Most helpers report failure by
 * returning false after showing or logging a message.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Common;
using Db_Import;
using DbAccess;
using DbDrivers;
using ObneBex;

namespace JalteZa
{
    public class UpgradesBase
    {
        /// <summary>
        /// Each value names a layout file: the enum name plus "Layout.xml", e.g. Plot gives
        /// PlotLayout.xml.
        /// </summary>
        protected enum Layouts
        {
            Home,
            Plot,
            TreeInput,
            InputErrors,
            TreeEdit,
            EditErrors,
            StandInputOrig,
            StandInputKeyboard,
            StandInputGrown
        }

        public UpgradesBase(IMainform main, string path)
        {
            this.path = path;
            this.main = main;
        }

        protected IMainform main { get; private set; }
        protected string path { get; set; }

        protected string getVersion()
        {
            try {
                using (One8Handler db = new DbHandler(WhichDb.SuperAce22)._One8Handler) {
                    // Only the first row is read and a null value yields null; any exception ends
                    // in a shown message and null, which the caller treats as a corrupted version.
                    string sql = "SELECT [Version] from Version LIMIT 1";
                    object v = SqlScripts.ExecuteScalar(db, sql);
                    ErrorHandler.LogMessage($"Checking version {v}.");
                    return v?.ToString();
                }
            } catch (Exception e) {
                ErrorHandler.ShowMessage(ErrorHandler.BuildErrorMessage(e, "Version is too old. Must be un-installed and updated."));
                return null;
            }
        }

        protected bool deleteLayout(Layouts layout)
        {
            string filename = toFilename(layout);
            string filepath = Path.Combine(path, filename);
            try {
                // A layout file that is already absent counts as deleted.
                if (File.Exists(filepath)) {
                    File.Delete(filepath);
                }
                return true;
            } catch (Exception e) {
                ErrorHandler.BuildErrorMessage(e, "Could not find layout file" + layout + " while updating");
                return false;
            }

        }

        protected bool resetExistingSetting(string setting, object value)
        {
            // Always returns true, so it fits the same success checks as the other step helpers.
            main.UpdateSetting(setting, value);
            return true;
        }

        private string toFilename(Layouts layout)
        {
            return layout + "Layout.xml";
        }

        protected bool updateVersioning(string version)
        {
            try {
                using (One8Handler db = new DbHandler(WhichDb.SuperAce22)._One8Handler) {

                    // There is no WHERE clause, so every row of the Version table gets the new
                    // value.
                    string sql = "UPDATE Version SET Version = @Version";
                    // Parameters are built as SqlParameter and converted by the connector for the
                    // database in use; a null version is stored as an empty string.
                    var parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] { new SqlParameter("@Version", version ?? "") });
                    db.ExecuteScalarRethrow(sql, parms);
                    return true;
                }
            } catch (Exception e) {
                ErrorHandler.ShowMessage(ErrorHandler.BuildErrorMessage(e, "Could not upgrade application database.\nPlease contact NORLETEC Support"));
                return false;
            }
        }

        protected bool addImportTable(ImportHandler db, string tablename, int stage, bool isData)
        {

            // Registering a table name that is already present is a no-op success, so a step can
            // be rerun.
            if (db.ImportStages.Count(x => x.TableName == tablename) > 0) {
                return true;
            }

            // Tables that are not data are marked as defaults, so IsData and IsDefault are always
            // opposite.
            ImportStage imporstage = new ImportStage {
                TableName = tablename,
                Stage = stage,
                IsData = isData,
                IsDefault = !isData
            };
            // This only adds to the handler's collection; the caller must save the handler for the
            // stage to persist.
            db.ImportStages.Add(imporstage);
            return true;
        }

        public class DbSchemaResponse
        {
            public string name { get; set; }
            public string tipe { get; set; }
        }

        protected bool doesTableExist(HandlerBase db, string tablename)
        {
            return checkSchema(db, tablename, "table");
        }

        protected bool doesIndexExist(HandlerBase db, string indexname)
        {
            return checkSchema(db, indexname, "index");
        }

        private bool checkSchema(HandlerBase db, string name, string tipe)
        {
            string sql = "SELECT name, type as tipe FROM sqlite_master";
            // All schema objects are read and then filtered by type in memory; the name match is
            // case-sensitive.
            var tables = db.ExecuteSqlQueryNonTransactional<DbSchemaResponse>(sql).Where(x => x.tipe == tipe).Select(x => x.name).ToList();
            return tables.Contains(name);
        }

        protected bool doesColumnExist(HandlerBase db, string tablename, string columnname)
        {
            var whereClause = " WHERE m.type = 'table' AND m.name=@TableName AND p.name=@ColumnName";
            var sql = $@"
SELECT count(*)
FROM sqlite_master m
JOIN PRAGMA_table_info(m.name) p{whereClause}";
            var parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] {
                new SqlParameter("@TableName", tablename ?? ""),
                new SqlParameter("@ColumnName", columnname ?? "")
            });
            return db.ExecuteSqlQueryScalarNonTransactional<int>(sql, parms) > 0;
        }
    }
}
