/*
 * Caches, per type, the property list from BuildProperties with any property named "ID" in any
 * letter case removed. Encache must run for a type before GetProperties, which returns null for
 * types never encached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using System.Reflection;

namespace ObneBex
{
    public class PropertyCache
    {
        private static Dictionary<Type, List<PropertyInfo>> insertcache = new Dictionary<Type, List<PropertyInfo>>();

        public static void Encache<T>()
        {
            Type t = typeof(T);
            // Repeated calls for a cached type return without rebuilding the list.
            if (insertcache.ContainsKey(t))
                return;

            List<PropertyInfo> properties = BuildProperties.buildProperties<T>();

            var property = properties.FirstOrDefault(x => x.Name.ToUpper() == "ID");
            if (property != null)
                properties.Remove(property);

            insertcache.Add(t, properties);
        }

        public static List<PropertyInfo> GetProperties<T>()
        {
            Type t = typeof(T);
            List<PropertyInfo> c = null;
            if (!insertcache.TryGetValue(t, out c))
                return null;
            return c;
        }
    }
}
