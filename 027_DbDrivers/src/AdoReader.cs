/*
 * Reads whole tables or ad hoc queries into typed lists. A subclass supplies parseRow, and read
 * and doRead send each query through the Client connector, which builds the connection and command
 * for whatever mechanism is currently set for the Client database. ReadAll goes through the lazily
 * filled Cached list, so only its first call reaches the database until SetConnectionString clears
 * the list; ReadSql never caches. Count answers from the cache once it is filled and otherwise
 * runs a COUNT query. The two concrete readers map each row to its first column, or to all of its
 * columns as trimmed strings.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Common;

namespace DbDrivers
{
    /// <summary>
    /// Base for ADO readers that turn each row of one table into a TEntity through parseRow. Rows
    /// come either from a shared connection, which stays open and is not disposed here, or from a
    /// connection string that opens a fresh connection per call.
    /// </summary>
    public abstract class AdoReader<TEntity> : IReader<TEntity> where TEntity:class
    {
        /// <summary>
        /// The first ReadAll fills this and later calls reuse it. Null means not yet read. It stays
        /// null when read finds no connection information, so the next call tries again.
        /// </summary>
        private List<TEntity> _cached;
        private string _tablename;
        /// <summary>
        /// Both statements are built once in the constructor from the table name. The parameterless
        /// constructor leaves them null.
        /// </summary>
        private string _sql_read;
        private string _sql_count;

        private string _connectionString;
        /// <summary>
        /// When set, this connection takes precedence over _connectionString in every read and
        /// count.
        /// </summary>
        private DbConnection _cnxn;

        // The '08 databases (Client, Default, Flip) share one mechanism, so the Client connector
        // builds the connections and commands for all of them.
        private static DbBase connector => ConnectorFactory._connectors.GetConnector(WhichDb.Client);

        private List<TEntity> Cached
        {
            get
            {
                if (_cached == null)
                {
                    _cached = read(_sql_read);
                }
                return _cached;
            }
        }

        /// <summary>
        /// rownumber counts the rows of the current result from 0, so three rows arrive as 0, 1 and
        /// 2.
        /// </summary>
        protected abstract TEntity parseRow(DbDataReader row, int rownumber);

        public AdoReader(string connectionstring, string UnderlyingTablename)
        {
            _connectionString = connectionstring;
            _tablename = UnderlyingTablename;
            _sql_read = string.Format("SELECT * FROM {0}", _tablename);
            _sql_count = string.Format("SELECT COUNT(1) FROM {0}", _tablename);
        }

        public AdoReader(DbConnection cnxn, string UnderlyingTablename)
        {
            _cnxn = cnxn;
            _tablename = UnderlyingTablename;
            _sql_read = string.Format("SELECT * FROM {0}", _tablename);
            _sql_count = string.Format("SELECT COUNT(1) FROM {0}", _tablename);
        }

        public AdoReader()
        { }

        /// <summary>
        /// Dropping the cache makes the next ReadAll query the new source. A shared connection is
        /// not cleared and still takes precedence over the string.
        /// </summary>
        public void SetConnectionString(string cstr)
        {
            _connectionString = cstr;
            _cached = null;
        }

        /// <summary>
        /// Once ReadAll has filled the cache, the count comes from the cached list and reflects the
        /// table as it was when it was read.
        /// </summary>
        public int Count()
        {
            if (_cached != null)
            {
                return _cached.Count();
            }
            return count();
        }

        public List<TEntity> ReadAll()
        {
            return Cached;
        }

        /// <summary>
        /// Each call runs the query again; its result is neither cached nor seen by ReadAll.
        /// </summary>
        public List<TEntity> ReadSql(string sql)
        {
            return read(sql);
        }

        /// <summary>
        /// The SqlParameters go to the connector, which binds them as its provider does (Jet by
        /// position, SQLite by name).
        /// </summary>
        public List<TEntity> ReadSql(string sql, params System.Data.SqlClient.SqlParameter[] prms)
        {
            return read(sql, prms);
        }


        /// <summary>
        /// Returns null, not an empty list, when neither form of connection is set.
        /// </summary>
        private List<TEntity> read(string sql)
        {
            if (_cnxn == null && _connectionString == null)
            {
                Common.ErrorHandler.DebugMessage("No connection information for AdoReader<"+typeof(TEntity).Name+">");
                return null;
            }

            if (_cnxn != null)
            {
                return doRead(_cnxn, sql);
            }
            else
            {
                // The list is fully built before return, so disposing the connection at the end of
                // the using block cuts off no rows.
                using (DbConnection conn = connector.BuildConnection(_connectionString))
                {
                    conn.Open();
                    return doRead(conn, sql);
                }
            }
        }


        private List<TEntity> doRead(DbConnection conn, string sql)
        {
            // A closed shared connection is reopened here and left open afterwards.
            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            DbCommand cmd = connector.GetCommand(sql, conn);
            DbDataReader rdr = cmd.ExecuteReader();
            List<TEntity> rows = new List<TEntity>();
            int ctr = 0;
            while (rdr.Read())
            {
                rows.Add(parseRow(rdr, ctr++));
            }
            rdr.Close();
            return rows;
        }

        private List<TEntity> read(string sql, params System.Data.SqlClient.SqlParameter[] prms)
        {
            if (_cnxn == null && _connectionString == null)
            {
                Common.ErrorHandler.DebugMessage("No connection information for AdoReader<" + typeof(TEntity).Name + ">");
                return null;
            }

            if (_cnxn != null)
            {
                return doRead(_cnxn, sql, prms);
            }
            else
            {
                using (DbConnection conn = connector.BuildConnection(_connectionString))
                {
                    conn.Open();
                    return doRead(conn, sql, prms);
                }
            }
        }
        private List<TEntity> doRead(DbConnection conn, string sql, params System.Data.SqlClient.SqlParameter[] prms)
        {
            // With no parameters the call falls back to the plain doRead, so the connector's
            // AttachParams is only reached with at least one parameter.
            if (prms == null || prms.Length == 0)
                return doRead(conn, sql);
            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();
            DbCommand cmd = connector.GetCommand(sql, conn);
            connector.AttachParams(cmd, prms);
            DbDataReader rdr = cmd.ExecuteReader();
            List<TEntity> rows = new List<TEntity>();
            int ctr = 0;
            while (rdr.Read())
            {
                rows.Add(parseRow(rdr, ctr++));
            }
            rdr.Close();
            return rows;
        }

        /// <summary>
        /// The shared connection is used when there is one, otherwise the connection string.
        /// </summary>
        private int count()
        {
            if (_cnxn != null)
            {
                if (_cnxn.State != System.Data.ConnectionState.Open)
                    _cnxn.Open();
                // ExecuteScalar yields null when there is no result row; the ?? 0 turns that into
                // a count of 0.
                return Convert.ToInt32(connector.GetCommand(_sql_count, _cnxn).ExecuteScalar() ?? 0);
            }
            // With neither form of connection the count is 0, whereas read returns null.
            if (_connectionString == null)
                return 0;
            using (DbConnection conn = connector.BuildConnection(_connectionString))
            {
                conn.Open();
                DbCommand cmd = connector.GetCommand(_sql_count, conn);
                // COUNT comes back as an int from Jet and a long from SQLite.
                return Convert.ToInt32(cmd.ExecuteScalar() ?? 0);
            }
        }


    }

    public class GenericStringReader : AdoReader<string>
    {
        /// <summary>
        /// This constructor sets no table name, so the table statements stay null and the SQL comes
        /// from ReadSql.
        /// </summary>
        public GenericStringReader(string connectionstring):base()
        {
            SetConnectionString(connectionstring);
        }
        public GenericStringReader(DbConnection cnxn, string UnderlyingTablename) : base(cnxn, UnderlyingTablename) { }

        /// <summary>
        /// Only column 0 of each row is used, read through the safeGetString extension.
        /// </summary>
        protected override string parseRow(DbDataReader row, int rownumber)
        {
            return row.safeGetString(0);
        }
    }

    public class GenericStringArrayReader : AdoReader<string[]>
    {
        public GenericStringArrayReader(string connectionstring) : base()
        {
            SetConnectionString(connectionstring);
        }
        public GenericStringArrayReader(DbConnection cnxn, string UnderlyingTablename) : base(cnxn, UnderlyingTablename) { }

        protected override string[] parseRow(DbDataReader row, int rownumber)
        {
            var n = row.FieldCount;
            var ss = new string[n];
            for (int ix=0; ix< n; ix++)
            {
                // Example: a row (" ab ", DBNull, 3) becomes ["ab", null, "3"].
                ss[ix] = !row.IsDBNull(ix) ? row.GetValue(ix).ToString().Trim() : null;
            }
            return ss;
        }
    }
}
