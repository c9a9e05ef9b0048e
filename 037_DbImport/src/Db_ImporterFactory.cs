/*
 * Creates a context for the requested DbMechanism, using the base context for SQL Server or a
 * subclass bound to the SQL CE or SQLite driver configuration.
 */
namespace Db_Import
{
    using Common;

    public class Db_ImporterFactory
    {
        public static Db_Importer Build(DbMechanism mech, string connectionString)
        {
            switch (mech)
            {
                case DbMechanism.EF6_MSSQQL:
                    // A null string falls back to the configured named connection.
                    if (connectionString != null)
                        return new Db_Importer(connectionString);
                    else
                        return new Db_Importer();
                case DbMechanism.EF6_SQLCE:
                    return new Db_ImporterSqlCeStub(connectionString);
                case DbMechanism.EF6_SQLITE:
                    return new Db_ImporterSqliteStub(connectionString);
            }

            // Unmatched mechanisms return null, so callers must check.
            return null;
        }
    }
}
