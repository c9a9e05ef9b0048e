/*
 * Finds the table an Entity Framework entity type maps to by generating the SQL for its whole
 * object set and reading the name after FROM.
 */
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace Common
{
	public static class EfExtensions
	{
		public static string GetTableName<T>(this DbContext context) where T : class
			=> GetTableName<T>(((IObjectContextAdapter)context).ObjectContext);
		public static string GetTableName<T>(this ObjectContext context) where T : class
		{
			string sql = context.CreateObjectSet<T>().ToTraceString();
			// Greedy match: "...FROM [dbo].[Tree] AS [Extent1]" gives "[dbo].[Tree]", brackets
			// included; no match yields an empty string.
			var regex = new System.Text.RegularExpressions.Regex("FROM (?<table>.*) AS");
			var match = regex.Match(sql);

			string table = match.Groups["table"].Value;
			return table;
		}
	}
}
