using System.Data.Entity;

namespace Db_Growth
{
    /// <summary>
    /// Points Entity Framework at the SQLite provider configuration for this context type.
    /// </summary>
    [DbConfigurationType(typeof(DbDrivers.SqliteConfiguration))]
    public class Sa22GrowthSqliteStub : Sa22Growth
    {
        #region ctors
        static Sa22GrowthSqliteStub()
        {
            // Clearing the initializer for the base and this context type keeps Entity Framework from
            // creating or checking the schema of the SQLite file; the file must already hold the
            // tables.
            Database.SetInitializer<Sa22Growth>(null);
            Database.SetInitializer<Sa22GrowthSqliteStub>(null);
        }

        public Sa22GrowthSqliteStub(string cstr) : 
            base(cstr)
        { }
        #endregion
    }
}
