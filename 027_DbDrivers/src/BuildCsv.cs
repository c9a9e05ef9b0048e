/*
 * Converts entity lists to comma-separated lines and back, and splits CSV files into string rows.
 * Package and PackageObject write one line per object: the type name first, then the values of the
 * properties that prepProperties selects, in name order, with string values quoted by CsvBeautify.
 * ParseCsv over a list of lines reverses this with the same property list. It skips the leading
 * type-name field and converts each remaining field to its property's type. The stream and string
 * overloads, and ParseEnclosedCsv for quoted fields, only split text; the CSV connectors load
 * their rows through them.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.VisualBasic.FileIO;
using TextFieldParser = Microsoft.VisualBasic.FileIO.TextFieldParser;

namespace DbDrivers
{
    public class BuildCsv
    {
        /// <summary>
        /// Example: for a type Lot with Area = 12.5 and Name = "A, B", the line is Lot,12.5,"A, B".
        /// Area comes first because properties are sorted by name.
        /// </summary>
        public static List<string> Package<TEntity>(List<TEntity> data)
        {
            List<string> psn = prepPropertyNames<TEntity>();
            List<string> ls = new List<string>();
            foreach (var item in data)
            {
                ls.Add(PackageObject<TEntity>(psn, item));
            }
            return ls;
        }

        /// <summary>
        /// propnames must name properties of TEntity, and obj is read through TEntity's
        /// PropertyInfo objects, so it has to be a TEntity.
        /// </summary>
        public static string PackageObject<TEntity>(List<string> propnames, object obj)
        {
            var values = objectify<TEntity>(propnames, obj);
            return ConvertToCsv(values);
        }

        #region build csv file for writing
        /// <summary>
        /// Null items become empty fields, and values are joined as they are, without quoting.
        /// PackageObject's IEnumerable&lt;object&gt; binds to this overload rather than the generic
        /// one, since C# prefers the non-generic method on a tie.
        /// </summary>
        public static string ConvertToCsv(IEnumerable<object> items)
        {
            if (items == null)
                return null;

            List<string> values = new List<string>();

            foreach (var item in items)
            {
                values.Add(item != null ? item.ToString() : "");
            }

            return string.Join(",", values);
        }
        /// <summary>
        /// Each item's ToString is used as it is, with no quoting and no replacement for null.
        /// </summary>
        public static string ConvertToCsv<T>(IEnumerable<T> items)
        {
            if (items == null)
                return null;

            List<string> values = new List<string>();

            foreach (var item in items)
            {
                values.Add(item.ToString());
            }

            return string.Join(",", values);
        }

        /// <summary>
        /// Only values containing a comma or a quote change: He said "hi" becomes "He said ""hi""".
        /// Null and plain values come back unchanged.
        /// </summary>
        public static string CsvBeautify(string value)
        {
            if (value?.Any(x => x == ',' || x == '\"') != true)
                return value;

            value = value.Replace("\"", "\"\"");
            return "\"" + value + "\"";
        }

        /// <summary>
        /// Unlike Package, these lines carry no type-name field, follow reflection order rather
        /// than name order and are never quoted. Each line is produced only as the caller
        /// enumerates.
        /// </summary>
        public static IEnumerable<string> StreamConvertToCsv<T>(IEnumerable<T> items) where T : class
        {
            if (items == null)
                yield break;

            PropertyInfo[] props = typeof(T).GetProperties(
                BindingFlags.Public | BindingFlags.Instance);

            foreach (var item in items)
            {
                List<string> values = new List<string>();
                foreach (var prop in props)
                {
                    values.Add(prop.GetValue(item)?.ToString() ?? "");
                }

                yield return string.Join(",", values);
            }
        }

        private static IEnumerable<object> objectify<TEntity>(List<String> propnames, object obj)
        {
            List<object> vals = new List<object>();
            Type entityType = typeof(TEntity);
            // The type name becomes field 0, which ParseCsv skips when reading the line back.
            vals.Add(entityType.Name);
            foreach (var name in propnames)
            {
                PropertyInfo pi = entityType.GetProperty(name);
                var val = pi.GetValue(obj);
                bool isString = pi.PropertyType.Name.Equals("String");
                // A null string reaches ConvertToCsv as null and is written as an empty field.
                vals.Add(isString ? CsvBeautify((val as string)) : val);
            }
            return vals;
        }

        #endregion

        #region parse csv rows into entity objects
        /// <summary>
        /// The rows must have been written for the same TEntity so that field positions line up
        /// with prepProperties' sorted order. A row that fails the field-count check adds a null to
        /// the list.
        /// </summary>
        public static List<TEntity> ParseCsv<TEntity>(List<string> csvRows) where TEntity : class, new()
        {
            var properties = prepProperties<TEntity>();
            List<TEntity> list = new List<TEntity>();
            foreach (var item in csvRows)
            {
                list.Add(ParseCsv<TEntity>(properties, item));
            }

            return list;
        }

        public static TEntity ParseCsv<TEntity>(PropertyInfo[] properties, string csv) where TEntity : class, new()
        {
            string[] strs;
            using (var parser = new TextFieldParser(new StringReader(csv)))
            {
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = false;
                parser.SetDelimiters(",");
                // ReadFields returns null for empty input; the single empty field put in its place
                // sets no property.
                strs = parser.ReadFields() ?? new string[] { "" };
            }
            // Extra fields reject the row, while missing ones leave the trailing properties at
            // their defaults. With 3 properties, a line of 5 fields gives 4 > 3 and is rejected,
            // while a line of 3 fields sets only the first 2.
            if (strs.Length-1 > properties.Length)
            {
                Common.ErrorHandler.LogError("CsvParse mimatch of specs and data for object: "+typeof(TEntity).Name);
                return null;
            }
            TEntity ent = new TEntity();
            for (int ix = 1; ix < strs.Length; ix++)
            {
                var s = strs[ix];
                var prop = properties[ix - 1];
                // Nullable properties convert to their underlying type, so "5" can fill an int?
                // property.
                Type ptype = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;

                var val = string.IsNullOrEmpty(s) ? null : Convert.ChangeType(s, ptype);
                prop.SetValue(ent, val);
            }
            return ent;
        }

        /// <summary>
        /// rows of a csv file in one long fat stream
        /// </summary>
        public static IEnumerable<string[]> ParseCsv(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                // Quotes are not interpreted: a quoted field containing a comma splits into two.
                // Disposing the reader at the end also closes the stream.
                while ((line = reader.ReadLine()) != null)
                {                    
                    yield return line.Split(',');
                }
            }
        }

        /// <summary>
        /// rows of a reader over a file in one long fat stream
        /// </summary>
        public static IEnumerable<string[]> ParseCsv(StreamReader reader)
        {
            // The reader is not disposed here; it stays with the caller.
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                yield return line.Split(',');
            }
        }

        public static IEnumerable<string[]> ParseEnclosedCsv(StreamReader file)
        {
            // Quoted fields may contain commas here. TrimWhiteSpace keeps TextFieldParser's
            // default of true, so fields come back trimmed. The parser is not disposed, and the
            // reader stays with the caller.
            var parser = new TextFieldParser(file);
            parser.HasFieldsEnclosedInQuotes = true;
            parser.SetDelimiters(",");      //here .SetDelimiters(",") is use to specify column separator
            string[] str;


            while ((str = parser.ReadFields()) != null)                 //loop through reader
            {
                yield return str;                
            }
        }

        /// <summary>
        /// split rows into like elements
        /// </summary>
        public static string[] ParseCsv(string row)
        {
            // Same plain split as the stream overloads; quotes are not handled.
            return row.Split(',');
        }
        #endregion
        /// <summary>
        /// Keeps properties of primitive types, of string and of other structs whose base type is
        /// ValueType, such as DateTime, decimal or int?. Enums, whose base type is Enum, and
        /// classes are dropped. Returns null when the type has no public properties. The name sort
        /// fixes the column order that both Package and ParseCsv rely on.
        /// </summary>
        public static PropertyInfo[] prepProperties<TPrep>()
        {            
            PropertyInfo[] properties = typeof(TPrep).GetProperties();
            if (properties == null || properties.Count() <= 0)
                return null;
            List<PropertyInfo> pl = properties.OrderBy(x => x.Name).ToList();
            List<PropertyInfo> newlist = new List<PropertyInfo>();
            foreach (var prop in pl)
            {
                Type pt = prop.PropertyType;
                if (!pt.IsPrimitive && !pt.Name.Equals("String"))
                {
                    if (!(pt.BaseType?.Name.Equals("ValueType") ?? false))
                        continue;
                }
                newlist.Add(prop);

            }
            return newlist.ToArray();
        }

        public static List<string> prepPropertyNames<TPrep>()
        {
            return prepProperties<TPrep>().Select(x => x.Name).ToList();
        }
    }
}
