/*
 * Parses rows into any entity type by reflection. The constructor caches the entity's properties
 * once through BuildCsv.prepProperties. Each row then maps column 1 onward to those properties in
 * cached order, and column 0 is ignored.
 */
using DbDrivers;
using Common;
using System.Reflection;
using System;

namespace Db_CsvLandadexIn
{
    public class FsvCsvParser<TEntity> : CsvParser<TEntity> where TEntity : class, new()
    {
        protected PropertyInfo[] _properties;

        public FsvCsvParser()
        { 
            _properties = BuildCsv.prepProperties<TEntity>();
        }

        /// <summary>
        /// Method to handle parsing of the LANDADEX .csv outputs
        /// </summary>
        protected override TEntity parseRow(string[] row, int rownumber, params object[] optionals)
        {
            // Column 0 is not mapped, so a row fits when its other columns number no more than the
            // properties. With 4 properties and 6 columns, 5 > 4, so the row is logged and null is
            // returned. Shorter rows leave the trailing properties unset.
            if (row.Length -1  > _properties.Length)
            {
                ErrorHandler.LogError("CsvParse mimatch of specs and data for object: " + typeof(TEntity).Name);
                return null;
            }

            var entity = new TEntity();
            
            for (var i = 1; i < row.Length; i++)
            {
                var val = row[i];
                // Column i goes to property i-1 because column 0 is skipped.
                var p = _properties[i-1];
                //When the PropertyInfo.PropertyType of which is Nullable<T> 
                //because the PropertyInfo.PropertyType is Nullable<T> . 
                //it always throws System.InvalidCastException.
                var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
#nullable enable
                // An empty cell stores null. Any other text is converted to the underlying type,
                // and Convert.ChangeType throws if the text cannot be converted.
                object? convert = string.IsNullOrEmpty(val) ? null : Convert.ChangeType(val, type);
                p.SetValue(entity, convert);
#nullable disable
            }
            return entity;
        }
    }
}
