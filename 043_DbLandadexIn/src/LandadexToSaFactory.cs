/*
 * Chooses and builds a LandadexToSa context for the given database mechanism.
 */
using Common;
using DbDrivers;

namespace Db_LandadexIn
{
    public class LandadexToSaFactory
    {
        public static LandadexToSa Build(DbMechanism mech, string connectionString)
        {
            switch (mech)
            {
                case DbMechanism.EF6_MSSQQL:
                    // A null connection string falls back to the configured named connection.
                    return connectionString != null ? new LandadexToSa(connectionString) : new LandadexToSa();
                case DbMechanism.EF6_SQLITE:
                    return new LandadexToSaSqliteStub(connectionString);
                default:
                    // Any other mechanism yields null, so callers must check the result.
                    return null;
            }
        }
    }
}
