/*
 * Context subclass bound to the SQLite driver configuration by the attribute, with database
 * initialization turned off for itself and its base context.
 */
namespace Db_Import
{
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;

    [DbConfigurationType(typeof(DbDrivers.SqliteConfiguration))]
    public class Db_ImporterSqliteStub : Db_Importer
    {
        static Db_ImporterSqliteStub()
        {
            Database.SetInitializer<Db_Importer>(null);
            Database.SetInitializer<Db_ImporterSqliteStub>(null);
        }
        public Db_ImporterSqliteStub(string cstr) : base(cstr) { }
    }
}
