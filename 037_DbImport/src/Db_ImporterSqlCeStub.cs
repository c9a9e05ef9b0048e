/*
 * Context subclass bound to the SQL CE driver configuration by the attribute, with database
 * initialization turned off for itself and its base context.
 */
namespace Db_Import
{
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;

    [DbConfigurationType(typeof(DbDrivers.SqlCeConfiguration))]
    public class Db_ImporterSqlCeStub : Db_Importer
    {
        static Db_ImporterSqlCeStub()
        {
            Database.SetInitializer<Db_Importer>(null);
            Database.SetInitializer<Db_ImporterSqlCeStub>(null);
        }
        public Db_ImporterSqlCeStub(string cstr) : base(cstr) { }
    }
}
