using System;

namespace Common
{
	/// <summary>
	/// Collection of helper methods for entity framework
	/// </summary>
	public static class MappingExtensions
	{
		/// <summary>
		/// Provies EF model a method to pick the correct table name when registering schema. Default behavior uses the class name as the table name, however not all tables (i.e. views) don't follow that convention.
		/// In the event a particular DbModel needs to override the mapping, modify this method to attach the table override. Default implementation uses <see cref="ITableName"/>.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static string TableNameMapper(Type type)
		{
			// The type must have a parameterless constructor, since an instance is created only to
			// ask it for its name.
			if (typeof(ITableName).IsAssignableFrom(type))
				return ((ITableName)System.Activator.CreateInstance(type)).TableName();
			// Fallback
			return type.Name;
		}
	}
}
