using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;

namespace DbAccess
{
    public static class DbServer
    {
        /// <summary>
        /// The server (Data Source) of a connection string from app.config; an EF entity string is
        /// unwrapped to its provider connection string first.
        /// </summary>
        public static string GetServerFromAppConfigConnectionString(string connstr)
        {
            if (connstr.TrimStart().StartsWith("metadata=", System.StringComparison.OrdinalIgnoreCase))
                connstr = new EntityConnectionStringBuilder(connstr).ProviderConnectionString;
            return new SqlConnectionStringBuilder(connstr).DataSource;
        }
    }
}
