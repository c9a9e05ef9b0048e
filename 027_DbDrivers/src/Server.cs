/*
 * Static helpers that read the data source and database name from a DbContext's connection; a null
 * context gives null.
 */
using System.Data.Entity;

namespace DbDrivers
{
	public class Server
	{
		public static string GetServer(DbContext c)
		{
			return c?.Database.Connection.DataSource;
		}

		public static string GetDatabase(DbContext c)
		{
			return c?.Database.Connection.Database;
		}

		public static string GetDatasource(DbContext c)
		{
			return c?.Database.Connection.DataSource;
		}
	}
}
