/*
 * Collects by reflection a type's public properties whose types are simple values (primitives,
 * enums, strings and other structs), sorted by name. Both public wrappers delegate to
 * prepProperties, and buildPropertyNames keeps only each property's name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System;

namespace Common {
   public class BuildProperties {

      public static List<string> buildPropertyNames<TPrep>() {
         return (prepProperties<TPrep>().Select(x => x.Name).ToList());
      }

      public static List<PropertyInfo> buildProperties<TPrep>() {
         return prepProperties<TPrep>();
      }

      public static List<PropertyInfo> prepProperties<TPrep>() {
         var props = typeof(TPrep).GetProperties();
         // A type with no public properties yields null rather than an empty list.
         if (props == null || props.Length == 0) {
            return null;
         }

         var allProperties = props.OrderBy(x => x.Name).ToList();
         var result = new List<PropertyInfo>();
         foreach (PropertyInfo pi in allProperties) {
            Type type = pi.PropertyType;
            // Structs such as DateTime, and nullable types, pass through their ValueType base.
            // Enums need IsEnum because their base type is Enum, not ValueType.
            if (!(type.IsPrimitive || type.IsEnum || type.Name.Equals("String") || type.BaseType?.Name.Equals("ValueType") == true)) {
               continue;
            }
            result.Add(pi);
         }
         return result;
      }
   }
}
