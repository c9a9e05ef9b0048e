/*
 * Defines what each connector supplies: a provider connection, a command, a connection string and
 * parameter conversion. It also keeps the settings made by SetDbConnector. setupConnector builds
 * the provider connection string through the subclass, then wraps it in an Entity Framework string
 * whose metadata comes from formatting the metadata base with the SSDL base.
 */
using System.Data.Common;
using Common;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.Entity.Core.EntityClient;

namespace DbDrivers
{
    public abstract class DbBase
    {
        protected string _SsdlBase { get; private set; }
        protected string _MetadataBase { get; private set; }
        protected string _ProviderBase { get; private set; }
        /// <summary>
        /// MetadataBase is a format string whose {0} is replaced by SsdlBase: DbMsSql with
        /// "SuperAce22" gives .\SuperAce22.csdl|.\SuperAce22.ssdl|.\SuperAce22.msl.
        /// </summary>
        public DbBase(string ProviderBase, string MetadataBase, string SsdlBase)
        {
            _ProviderBase = ProviderBase;
            _MetadataBase = MetadataBase;
            _SsdlBase = SsdlBase;
        }

        public abstract DbConnection BuildConnection(string cstr);

        public abstract string BuildConnectionString(string server, string dbOrFilename);

        public abstract DbCommand GetCommand(string sql, DbConnection conn);

        public virtual void CompactDatabase() { }

        public abstract DbParameter[] ConvertParameters(params SqlParameter[] prms);



        public virtual void AttachParams(DbCommand cmd, params DbParameter[] prms)
        {    
            foreach (var p in prms)
            {
                cmd.Parameters.Add(p);
            }
        }

        protected virtual bool setupConnector(string server, string dbOrFilename)
        {
            // A null name returns false and leaves the earlier settings in place.
            if (dbOrFilename == null)
                return false;

            DbFilename = dbOrFilename;

            ConnectionString = BuildConnectionString(server, dbOrFilename);
            Ef6ConnectionString = buildEf6ConnectionString(ConnectionString);
            return true;
        }

        public virtual bool SetDbConnector(string server, string db)
        {
            return setupConnector(server, db);
        }
        /// <summary>
        /// Passes a null server, for providers that only need a file.
        /// </summary>
        public virtual bool SetDbConnector(string filename)
        {
            return setupConnector(null, filename);
        }
        public string DbFilename { get; private set; }
        public string ConnectionString { get; set; }
        public string Ef6ConnectionString { get; set; }
        public DbContext Context { get; set; }

        protected virtual string buildMetadataString()
        {
            // Without an SSDL base, the EF6 string carries no metadata.
            if (_SsdlBase == null)
                return null;
            return string.Format(_MetadataBase, _SsdlBase);
        }

        protected string buildEf6ConnectionString(string sqlcnxn)
        {
            var builder = new EntityConnectionStringBuilder
            {
                Metadata = buildMetadataString(),
                Provider = _ProviderBase,
                ProviderConnectionString = sqlcnxn
            };
            return builder.ConnectionString;
        }
    }

}
