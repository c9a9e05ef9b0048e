namespace DbAccess
{
    /// <summary>
    /// Gives the current DbHandler; pages call getDb() each time, so a renewed or restored
    /// database is picked up.
    /// </summary>
    public interface IDbHandler
    {
        DbHandler getDb();
    }
}
