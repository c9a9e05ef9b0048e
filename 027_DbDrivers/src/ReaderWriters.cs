/*
 * Registers SQL Server Compact with Entity Framework, supplies a SQLite connection factory, and
 * defines a generic table reader. SqlReader turns a table name into SELECT * and COUNT queries. It
 * runs them through a DbBase driver on the connection its subclass supplies and passes each row to
 * the subclass's parseRow. A full read is cached, and Count uses that cache in place of a query
 * once it is loaded.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.SqlServerCompact;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Common;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.SQLite;

namespace DbDrivers
{
	public class SqlCeConfiguration : DbConfiguration
	{
		public SqlCeConfiguration()
		{
			// Registers SqlCe 4.0 as the default connection factory and as the provider services
			// for that invariant name.
			SetDefaultConnectionFactory(new System.Data.Entity.Infrastructure.SqlCeConnectionFactory("System.Data.SqlServerCe.4.0"));
			SetProviderServices("System.Data.SqlServerCe.4.0", SqlCeProviderServices.Instance);
		}
	}


	public class SqliteConfiguration : DbConfiguration
	{
	}

	public class SQLiteConnectionFactory : IDbConnectionFactory
	{
		public DbConnection CreateConnection(string nameOrConnectionString)
		{
			// The argument is always treated as a full connection string; it is not looked up as a
			// name.
			return new SQLiteConnection(nameOrConnectionString);
		}
	}






	public abstract class SqlReader<TEntity> : IReader<TEntity>
		where TEntity : class
	{
		protected abstract TEntity parseRow(DbDataReader row, int rownumber);


		protected const string csv_preamble_lite = @"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _Ids;
CREATE TEMP TABLE IF NOT EXISTS _Ids (csv INTEGER);

WITH split(word, str, hascomma) AS (
    VALUES('', @id_list, 1)
    UNION ALL SELECT
    SUBSTR(str, 0, 
        CASE WHEN INSTR(str, ',')
        THEN INSTR(str, ',')
        ELSE LENGTH(str)+1 end),
    LTRIM(SUBSTR(str, INSTR(str, ',')), ','),
    INSTR(str, ',')
    FROM split
    WHERE hascomma
)
-- SELECT trim(word) FROM split WHERE word != '';
INSERT OR REPLACE INTO _Ids (csv)
    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';

";
		private List<TEntity> _cached;
		private string _tablename;
		private string _sql_read;
		private string _sql_count;
		private DbBase _connect;

		#region cached
		List<TEntity> Cached
		{
			get
			{
				// With no table name there is nothing to read, so null is returned. Otherwise the
				// first access runs the full SELECT, and later accesses return that same list
				// without querying again.
				if (_sql_read == null)
					return null;
				if (_cached == null)
				{
					_cached = read(_sql_read);
				}
				return _cached;
			}
		}


		#endregion

		#region abstract sql

		public SqlReader(string connectionstring, string UnderlyingTablename)
		{
			_tablename = UnderlyingTablename;
			_sql_read = string.Format(@"SELECT * FROM {0}", _tablename);
			_sql_count = string.Format(@"SELECT COUNT(1) FROM {0}", _tablename);
			// The connection comes from getConnection; the project database's connector builds
			// the commands for it.
			_connect = ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAce22);
		}


		/// <summary>
		/// Leaves the table queries null until SetUnderlyingTablename is called, so ReadAll returns
		/// null and Count returns 0 before then.
		/// </summary>
		public SqlReader(DbBase connect)
		{
			_connect = connect;
		}

		protected abstract DbConnection getConnection();

		#endregion

		public SqlReader()
		{
			// Uses the project database's connector, as the table-name constructor does, but
			// leaves the queries unset.
			_connect = ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAce22);
		}

		// for providers auto auto detection, so we don't have to implement all in all derivations
		public void SetUnderlyingTablename(string name)
		{
			// Both queries are rebuilt from the new name, but a list already cached under an
			// earlier name is kept.
			_tablename = name;
			_sql_read = string.Format(@"SELECT * FROM {0}", _tablename);
			_sql_count = string.Format(@"SELECT COUNT(1) FROM {0}", _tablename);
		}

		public int Count()
		{
			if (_sql_count == null)  // f. ex linq management
				return 0;

			// A list that is already loaded answers without a query, but Count never triggers the
			// load itself.
			if (_cached != null)
				return _cached.Count();
			return count();
		}

		public List<TEntity> ReadAll()
		{
			return Cached;
		}

		public List<TEntity> ReadSql(string sql)
		{
			// Passes an empty array so that read attaches no parameters.
			return read(sql, Array.Empty<DbParameter>());
		}

		public List<TEntity> ReadSql(string sql, params DbParameter[] prms)
		{
			return read(sql, prms);
		}


		#region SQL

		List<TEntity> read(string sql, params DbParameter[] prms)
		{
			// ExecuteReader needs an open connection, so getConnection must return one; read
			// closes only the reader, not the connection.
			DbConnection conn = getConnection();
			var cmd = _connect.GetCommand(sql, conn);

			if (prms != null && prms.Length != 0)
			{
				_connect.AttachParams(cmd, prms);
			}

			var reader = cmd.ExecuteReader();

			var rows = new List<TEntity>();
			int rownumber = 0;
			while (reader.Read())
			{
				// Row numbers start at 0 and rise by one for each row, in reader order.
				rows.Add(parseRow(reader, rownumber++));
			}
			reader.Close();
			return rows;
		}

		int count()
		{
			var conn = getConnection();
			var o = _connect.GetCommand(_sql_count, conn).ExecuteScalar();
			// A null scalar is counted as 0.
			return Convert.ToInt32(o ?? 0);
		}
		#endregion

	}







	public interface ICsvParser
	{
		/// <summary>
		/// Takes the split fields of one CSV line, plus any extra values the implementation needs.
		/// </summary>
		void ParseRow(string[] row, params object[] optionals);
		void EnCache(object cache);
		// get an  intialized empty shared object as a base for columns; problem is we we use columns we don't read but to sync...
		// Famous problem of serialization of such objects
		object Access();
	}

	public interface IReader<TEntity> where TEntity : class
	{
		int Count();
		List<TEntity> ReadAll();
	}
}
