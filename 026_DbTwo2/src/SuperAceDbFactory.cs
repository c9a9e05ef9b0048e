/*
 * Picks and constructs the context for a requested database mechanism, passing the caller's
 * connection string through.
 */
namespace Db_Two2
{
    using Common;

    public class SuperAceDbFactory
    {
        public static SuperAceDb Build(DbMechanism mech, string connectionString)
        {
            switch (mech)
            {
                case DbMechanism.EF6_MSSQQL:
                    {
                        // A null string falls back to the configured SuperAceDb connection entry.
                        if (connectionString != null)
                            return new SuperAceDb(connectionString);
                        else
                            return new SuperAceDb();
                    }

                case DbMechanism.EF6_SQLCE:
                    return new SuperAceDbSqlCeStub(connectionString);

                case DbMechanism.EF6_SQLITE:
                    return new SuperAceDbSqliteStub(connectionString);
            }
            // Any other DbMechanism value returns null, so callers must check the result.
            return null;
        }
    }
}
