/*
 * Base for connectors that read a whole file into memory instead of opening a database. Setting up
 * the connector clears the raw rows and the keyed cache, then lets the subclass load the file's
 * rows. Parsed results can be kept with Submit and fetched again with Retrieve.
 */
using Common;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.Entity.Core.EntityClient;

namespace DbDrivers
{
    public abstract class DbCsvBase : DbBase
    {
        protected List<string[]> _rawrows = new List<string[]>();
        protected Dictionary<string, object> _cached = new Dictionary<string, object>();
        public DbCsvBase() : base(null, null, null) { }

        /// <summary>
        /// Unlike the base, this does not check for a null name, sets neither DbFilename nor the
        /// connection strings, and returns true whatever loadRows does.
        /// </summary>
        protected override bool setupConnector(string server, string dbOrFilename)
        {
            _cached.Clear();
            _rawrows.Clear();
            loadRows(server, dbOrFilename);
            return true;
        }

        public bool HasCached { get=> _cached.Count > 0; }
        /// <summary>
        /// A key that already exists is overwritten.
        /// </summary>
        public void Submit(string key, object item)
        {
            if (_cached.ContainsKey(key))
            {
                _cached[key] = item;
            }
            else
            {
                _cached.Add(key, item);
            }

        }
        public object Retrieve(string key)
        {
            if (!_cached.ContainsKey(key))
                return null;
            return _cached[key];
        }
        public IEnumerable<string[]> RawData => _rawrows;

        protected abstract void loadRows(string server, string fullfilename);
        /// <summary>
        /// The ADO members all return null, so these connectors can't serve AdoReader queries.
        /// </summary>
        public override DbConnection BuildConnection(string cstr)
        {
            return null;
        }
        public override string BuildConnectionString(string server, string dbOrFilename)
        {
            return null;
        }
        public override DbParameter[] ConvertParameters(params SqlParameter[] prms)
        {
            return null;
        }
        public override DbCommand GetCommand(string sql, DbConnection conn)
        {
            return null;
        }
    }
}
