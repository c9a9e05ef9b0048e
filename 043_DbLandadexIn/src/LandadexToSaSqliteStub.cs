/*
 * Provides the SQLite variant of the context, which takes its settings from SqliteConfiguration.
 */
using System.Data.Entity;
using DbDrivers;

namespace Db_LandadexIn
{
    [DbConfigurationType(typeof (SqliteConfiguration))]
    public class LandadexToSaSqliteStub : LandadexToSa
    {
        static LandadexToSaSqliteStub()
        {
            // Null initializers stop Entity Framework from creating or checking the database for
            // either context type.
            Database.SetInitializer<LandadexToSa>(null);
            Database.SetInitializer<LandadexToSaSqliteStub>(null);
        }

        public LandadexToSaSqliteStub(string cstr) : base(cstr)
        {
        }
    }
}
