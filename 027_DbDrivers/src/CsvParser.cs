/*
 * Collects parsed CSV rows into a typed list. ParseRow passes each split row to the subclass's
 * parseRow and appends any non-null result to Cache; EnCache and Access swap or expose that list
 * as an untyped object.
 */
using Common;
using System.Collections.Generic;

namespace DbDrivers
{
    public abstract class CsvParser<TEntity> : ICsvParser where TEntity : class
    {
        public List<TEntity> Cache { get; set; } = new List<TEntity>();

        protected abstract TEntity parseRow(string[] row, int rownumber, params object[] optionals);


        public int? Count()
        {
            return Cache?.Count;
        }
        public List<TEntity> ParsedRows()
        {
            return Cache;
        }

        public void EnCache(object cache)
        {
            Cache = (List<TEntity>)cache;
        }

        public object Access()
        {
            return Cache;
        }

        public void ParseRow(string[] row, params object[] optionals)
        {
            var n = Cache.Count;

            // The row number passed is the count of records kept so far, so rejected rows don't
            // advance it.
            var rec = parseRow(row, n, optionals);
            if (rec != null)
            {
                Cache.Add(rec);
            }
        }
    }
}
