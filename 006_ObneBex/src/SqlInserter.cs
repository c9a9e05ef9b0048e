/*
 * Inserts entities into a database table by reflecting over the properties PropertyCache returns
 * for the type and building one parameterized INSERT that also selects last_insert_rowid(). The
 * returned key is written back to each entity's Id. A single item is sent straight through
 * objectify and a scalar call. Lists go through insertList, which builds parameters once from the
 * first item and, inside one transaction, only reassigns their values for each later item. Column
 * names, parameter order and values all follow the same propnames array, so they must stay
 * aligned.
 */
using Common;
using DbDrivers;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ObneBex
{
	public class SqlInserter
	{
		public int? Insert<T>(HandlerBase db, T item) where T : class, Ided, ITableName
		{
			if (item == null)
			{
				// A null item yields 0, not null.
				return 0;
			}

			string[] propnames = PropertyCache.GetProperties<T>()
				.Select(p => p.Name)
				.ToArray<string>();

			DbParameter[] parms = objectify<T>(db, propnames, item);
			var sql = buildCommandString<T>(propnames);
			if (sql == null)
			{
				return 0;
			}

			// A null scalar result leaves item.Id unchanged and returns null.
			int? id = db.ExecuteSqlQueryScalarNonTransactional<int?>(sql, parms);
			return updateId<T>(item, id);
		}

		public int? Insert<T>(HandlerBase db, IEnumerable<T> list) where T : class, Ided, ITableName
		{
			// Count() walks the sequence, and insertList walks it again, so the sequence is
			// enumerated more than once.
			if (list == null || list.Count() <= 0)
			{
				return 0;
			}

			string[] propnames = PropertyCache.GetProperties<T>()
				.Select(p => p.Name)
				.ToArray<string>();
			var sql = buildCommandString<T>(propnames);
			if (sql == null)
			{
				return 0;
			}

			return insertList<T>(db, sql, list, propnames);
		}

		public async Task<int?> InsertAsync<T>(HandlerBase db, IEnumerable<T> list) where T : class, Ided, ITableName
		{
			if (list == null || list.Count() <= 0)
			{
				return 0;
			}

			List<PropertyInfo> props = PropertyCache.GetProperties<T>();
			string[] propnames = props
				.Select(p => p.Name)
				.ToArray<string>();
			var sql = buildCommandString<T>(propnames);
			return await Task.Run<int>(() => insertList<T>(db, sql, list, propnames));
		}

		private int insertList<T>(HandlerBase db, string sql, IEnumerable<T> list, string[] propnames) where T : class, Ided
		{
			if (list == null || list.Count() <= 0)
			{
				return 0;
			}

			int count = 0;
			using (var dbTransaction = db.BeginTransaction())
			{
				try
				{
					var first = list.First<T>();
					// Parameter objects are built only from the first item and reused for the
					// rest. Later items overwrite Value by index, which relies on getValues
					// returning values in propnames order.
					DbParameter[] parms = objectify<T>(db, propnames, first);
					int? id = updateId<T>(first, db.ExecuteSqlQueryScalarNonTransactional<int?>(sql, parms));
					if (!id.HasValue)
					{
						// A missing id sets count to 0, so the finally block aborts the
						// transaction and rolls back rows already written.
						return count = 0;
					}
					++count;
					foreach (var item in list.Skip<T>(1))
					{
						var values = getValues<T>(propnames, item);
						for (int i = 0; i < parms.Length; i++)
						{
							parms[i].Value = values[i];
						}
						id = updateId<T>(item, db.ExecuteSqlQueryScalarNonTransactional<int?>(sql, parms));
						if (!id.HasValue)
						{
							return count = 0;
						}
						++count;
					}
				}
				catch (Exception ex)
				{
					ErrorHandler.BuildErrorMessage(ex, string.Format("Error executing SqlQuery. Finished {0} writes", count));
					// Resetting count here makes the finally block abort rather than commit.
					count = 0;
				}
				finally
				{
					// Commits only when at least one row was written and no failure reset count.
					if (count > 0)
					{
						db.DoneTransaction(dbTransaction);
					}
					else
					{
						db.AbortTransaction(dbTransaction);
					}
				}
			}

			return count;
		}

		private int? updateId<T>(T item, object rtn) where T : class, Ided
		{
			// Null stays null; any other scalar is converted by cvt_zi.
			int? t = rtn == null ? default(int?) : ConvertExtensions.cvt_zi(rtn);
			if (t.HasValue)
			{
				item.Id = t.Value;
			}
			return t;
		}

		private string buildCommandString<T>(string[] propnames) where T : class, ITableName
		{
			string tablename = MappingExtensions.TableNameMapper(typeof(T));
			// For propnames {Name, Age} and table T this gives "INSERT INTO T ([Name],[Age])
			// VALUES (@Name,@Age); SELECT last_insert_rowid()".
			string sql = string.Format(
				"INSERT INTO {0} ([{1}]) VALUES (@{2}); SELECT last_insert_rowid()",
				tablename,
				string.Join("],[", propnames),
				string.Join(",@", propnames));

			return sql;
		}

		private DbParameter[] objectify<TEntity>(HandlerBase db, string[] propnames, object obj)
		{
			List<SqlParameter> plist = new List<SqlParameter>();
			Type mytype = typeof(TEntity);

			foreach (string name in propnames)
			{
				object t = getValue(mytype, obj, name);
				SqlParameter p = new SqlParameter("@" + name, t);
				plist.Add(p);
			}

			// SqlParameters are converted into the driver's own parameter type by the connector
			// chosen by db.Which.
			return ConnectorFactory._connectors.GetConnector(db.Which).ConvertParameters(plist.ToArray());
		}

		private object[] getValues<TEntity>(string[] propnames, object obj)
		{
			List<object> plist = new List<object>();
			Type mytype = typeof(TEntity);

			foreach (string name in propnames)
			{
				object t = getValue(mytype, obj, name);
				plist.Add(t);
			}

			return plist.ToArray();
		}

		private object getValue(Type mytype, object obj, string propname)
		{
			PropertyInfo pi = mytype.GetProperty(propname);
			var t = pi.GetValue(obj);
			if (t == null)
			{
				// Nulls return before the type check, so an empty DateTime? is never cast.
				return t;
			}
			var type = pi.PropertyType;
			if (type == typeof(DateTime) || Nullable.GetUnderlyingType(type) == typeof(DateTime))
			{
				// DateTime values are sent as sortable "s" strings (yyyy-MM-ddTHH:mm:ss), not as
				// DateTime objects.
				return ((DateTime)t).ToString("s");
			}
			else
			{
				return t;
			}
		}
	}
}
