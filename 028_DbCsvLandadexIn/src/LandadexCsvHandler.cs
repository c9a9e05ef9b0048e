/*
 * Keeps one parser per entity type, keyed by the type's simple name. On construction it fills
 * every parser either from the file system's cache, or by parsing the raw rows and then submitting
 * the results back. Get and Count look parsers up by the same key and cast the stored list to
 * List<TEntity>.
 */
using DbDrivers;
using Db_Growth;
using Common;
using System.Collections.Generic;
using System.Linq;

namespace Db_CsvLandadexIn
{
    public class LandadexCsvHandler
    {
        /// <summary>
        /// Keys are simple type names; Dictionary.Add throws if a name is registered twice.
        /// </summary>
        private Dictionary<string, ICsvParser> datasets = new();
        public LandadexCsvHandler(DbLandadexCsv filesystem)
        {
            // Registration must come first, because retrieve, parse and submit all work through
            // datasets.
            initParsers();
            if (filesystem.HasCached)
            {
                retrieve(filesystem);
            }
            else
            {
                parse(filesystem);
                // Submit runs after parse so that Access returns the rows that were just parsed.
                submit(filesystem);
            }
        }

        private void initParsers()
        {
            // DataTreeFv is the only type registered here, so Get or Count for any other type logs
            // an error and returns null.
            initParser(new DataTreeFv_Parser());
        }
        private CsvParser<T> initParser<T>(CsvParser<T> parser) where T : class, new()
        {
            datasets.Add(typeof(T).Name, parser);
            return parser;
        }

        public List<TEntity> Get<TEntity>()
        {
            var name = typeof(TEntity).Name;
            if (!datasets.ContainsKey(name))
            {
                ErrorHandler.LogError("Failed access Landadex Csv Repo for object: " + name);
                return null;
            }

            var parser = datasets[name];
            // The cast through object compiles for any TEntity but succeeds only when Access
            // returns a List<TEntity>.
            return (List<TEntity>)(object)parser.Access();
        }

        public int? Count<TEntity>()
        {
            var name = typeof(TEntity).Name;
            if (!datasets.ContainsKey(name))
            {
                ErrorHandler.LogError("Failed access Landadex Csv Repo for object: " + name);
                return null;
            }
            var parser = datasets[name];
            return ((List<TEntity>)(object)parser.Access()).Count();
        }

        private void retrieve(DbLandadexCsv filesystem)
        {
            foreach (var item in datasets)
            {
                var parser = item.Value;
                var name = item.Key;
                // Each registered name serves as the cache key, the same key submit writes under.
                var rows = filesystem.Retrieve(name);
                parser.EnCache(rows);
            }
        }
        private void submit(DbLandadexCsv filesystem)
        {
            foreach (var item in datasets)
            {
                var parser = item.Value;
                var name = item.Key;
                filesystem.Submit(name, parser.Access());
            }
        }

        private void parse(DbLandadexCsv filesystem)
        {
            // Every raw row goes to the DataTreeFv parser.
            parse(typeof(DataTreeFv).Name, filesystem.RawData);
        }

        private void parse(string classname, IEnumerable<string[]> rawdata) 
        {
            // Skip(1) drops the header row, so input with only a header, or no rows at all, parses
            // nothing.
            foreach (var row in rawdata.Skip(1))
            {
                parseRow(classname, row);
            }
        }

        private void parseRow(string item, string[] row) 
        {
            if(!datasets.ContainsKey(item))
            {
                ErrorHandler.LogError("Request to parse unknown item from landadex csv file. Object: " + item);
                return;

            }
            var parser = datasets[item];
            parser.ParseRow(row);
        }
    }
}
