/*
 * Adapts the shared DbBase driver to SQL Server Compact 4.0. It builds SqlCe connections,
 * connection strings and commands, and turns SqlClient-style parameters into SqlCe ones so callers
 * can describe parameters once.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Linq;

namespace DbDrivers
{
	public class DbSqlCe : DbBase
	{
		/// <summary>
		/// Passes the provider name and a pipe-separated csdl/ssdl/msl path template with {0}
		/// placeholders, together with SsdlBase; the SSDL path here carries a SqlCe suffix.
		/// </summary>
		public DbSqlCe(string SsdlBase) : base("System.Data.SqlServerCe.4.0", ".\\{0}.csdl|.\\{0}SqlCe.ssdl|.\\{0}.msl", SsdlBase)
		{
		}
		public override DbConnection BuildConnection(string cstr)
		{
			return new SqlCeConnection(cstr);
		}
		public override string BuildConnectionString(string server, string dbOrFilename)
		{
			// Only the file name is used for SqlCe; the server argument is ignored.
			return new SqlCeConnectionStringBuilder { DataSource = dbOrFilename }.ConnectionString;
		}
		public override DbCommand GetCommand(String sql, DbConnection conn)
		{
			return new SqlCeCommand(sql, (SqlCeConnection)conn);
		}
		public override void AttachParams(DbCommand cmd, params DbParameter[] prms)
		{
			// Each entry must really be a SqlParameter, because the loop casts to it; its
			// SqlDbType sets the type of the new SqlCe parameter.
			foreach (SqlParameter p in prms)
			{
				((SqlCeCommand)cmd).Parameters.Add(p.ParameterName, p.SqlDbType).Value = p.Value;
			}
		}
		public override DbParameter[] ConvertParameters(params SqlParameter[] prms)
		{
			// An empty array gives null rather than an empty array; SqlReader.read skips attaching
			// parameters when it gets null.
			if (prms.Length == 0)
			{
				return null;
			}
			List<DbParameter> converted = new List<DbParameter>();
			foreach (SqlParameter p in prms)
			{
				var parm = new SqlCeParameter(p.ParameterName, p.SqlDbType);
				parm.Value = p.Value;
				converted.Add(parm);
			}
			return converted.ToArray();
		}
	}
}
