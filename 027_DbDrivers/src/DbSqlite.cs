/*
 * Adapts DbBase to SQLite. It builds SQLite connections, connection strings and commands, maps
 * SqlClient-style parameters to SQLite ones through their generic DbType, and compacts the
 * database file.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;

namespace DbDrivers
{
	public class DbSqlite : DbBase
	{
		public DbSqlite(string SsdlBase) : base("System.Data.SQLite", ".\\{0}.csdl|.\\{0}Sqlite.ssdl|.\\{0}.msl", SsdlBase)
		{
		}

		public override string BuildConnectionString(string server, string dbOrFilename)
		{
			// The server argument is unused; for example a file app.db gives "Data
			// Source=app.db;Version=3;datetimeformat=CurrentCulture".
			return string.Format("Data Source={0};Version=3;datetimeformat=CurrentCulture", dbOrFilename);
		}


		public override DbConnection BuildConnection(string cstr)
		{
			return new SQLiteConnection( cstr);
		}

		public override DbCommand GetCommand(String sql, DbConnection conn)
		{
			return new SQLiteCommand(sql, (SQLiteConnection)conn);
		}
		public override void AttachParams(DbCommand cmd, params DbParameter[] prms)
		{
			// As in the SqlCe driver, each entry is cast to SqlParameter. Here its DbType, not its
			// SqlDbType, sets the SQLite parameter type.
			foreach (SqlParameter p in prms)
			{
				((SQLiteCommand)cmd).Parameters.Add(p.ParameterName, p.DbType).Value = p.Value;
			}
		}
		public override DbParameter[] ConvertParameters(params SqlParameter[] prms)
		{
			// Empty input returns null, which read treats the same as no parameters.
			if (prms.Length == 0)
			{
				return null;
			}
			List<DbParameter> converted = new List<DbParameter>();
			foreach (SqlParameter p in prms)
			{
				var parm = new SQLiteParameter(p.ParameterName, p.DbType);
				parm.Value = p.Value;
				converted.Add(parm);
			}
			return converted.ToArray();
		}

		public override void CompactDatabase()
		{
			// VACUUM rebuilds the database file. It runs on a separate connection opened from the
			// stored connection string, and the using block disposes that connection even if the
			// command throws.
			string cstr = this.ConnectionString;
			using (DbConnection conn = this.BuildConnection(cstr))
			{
				conn.Open();
				string sql = "VACUUM;";
				this.GetCommand(sql, conn).ExecuteNonQuery();
				conn.Close();
			}
		}
	}
}
