/*
 * Loads a CSV export in which each row names its entity type in the first cell and carries that
 * entity's values in the remaining cells. One parser is kept per entity type, keyed by the type's
 * short name. On construction the handler registers the parsers, then either fills them from the
 * filesystem's cache or parses the raw rows and hands each parser's result to the filesystem. Rows
 * are routed to a parser by their first cell, and callers read typed lists back through Get and
 * Count. One8CsvParser maps cells to properties by position, and DataSectionMainParser pads short
 * rows before that mapping.
 */
using Db_Two2;
using System;
using Common;
using System.Collections.Generic;
using System.Linq;

using DbDrivers;

namespace Db_Two2Csv
{
    /// <summary>
    /// Used by Db_Sa20 to store a csv file with data rows in the .18 of LANDADEX format
    /// </summary>
    public class One8CsvHandler
    {
        /// <summary>
        /// Keys are typeof(T).Name and must equal the first cell of the rows for that type;
        /// registering two types with the same short name makes Dictionary.Add throw.
        /// </summary>
        Dictionary<string, ICsvParser> datasets = new Dictionary<string, ICsvParser>();

        public One8CsvHandler(DbSa20Csv filesystem)
        {
            // Must run before retrieve or parse, because both of them and submit work only on the
            // parsers registered here.
            initParsers();

            if (filesystem.HasCached)
            {
                retrieve(filesystem);
            }
            else
            {
                parse(filesystem.RawData);
                // Runs after parse so the filesystem receives lists that have already been filled.
                submit(filesystem);
            }
        }

        /// <summary>
        /// A row whose first cell names a type not listed here is logged and dropped by parseRow,
        /// so every exported type needs an entry.
        /// </summary>
        void initParsers()
        {
            initParser<Db_Two2.Shadow>();
            initParser<Db_Two2.SupplementaryTitle>();
            initParser<Db_Two2.GroupSpeciesSortGrade>();
            initParser<Db_Two2.GroupSpeciesASubO>();
            initParser<Db_Two2.GroupSpeciesBarkFactor>();
            initParser<Db_Two2.GroupSpeciesFormFactor>();
            initParser<Db_Two2.GroupSpeciesYield>();
            initParser<Db_Two2.StaticsCostType>();
            initParser<Db_Two2.StaticsUnitType>();
            initParser<Db_Two2.StaticsLineItem>();
            initParser<Db_Two2.StaticsSpecy>();
            initParser<Db_Two2.StaticsCostCombine>();
            initParser<Db_Two2.ShadowSetForData>();
            initParser<Db_Two2.ShadowSetForRule>();
            initParser<Db_Two2.ShadowSetForSupple>();
            initParser<Db_Two2.SupplementaryData>();
            initParser<Db_Two2.SpecSpeciesCombo>();
            initParser<Db_Two2.SpecPoleUnitPrice>();
            initParser<Db_Two2.SpecPilingDim>();
            initParser<Db_Two2.ClassesAdjustment>();
            initParser<Db_Two2.ClassesYardingSystem>();
            initParser<Db_Two2.ClassesHaulingCost>();
            initParser<Db_Two2.ClassesLogDia>();
            initParser<Db_Two2.ClassesLogLength>();
            initParser<Db_Two2.ClassesLogGrade>();
            initParser<Db_Two2.ClassesLogSort>();
            initParser<Db_Two2.ClassesPilingGrade>();
            initParser<Db_Two2.ClassesPilingLength>();
            initParser<Db_Two2.ClassesPoleGrade>();
            initParser<Db_Two2.ClassesPoleLength>();
            initParser<Db_Two2.ClassesReforestGrade>();
            initParser<Db_Two2.ClassesStandDia>();
            initParser<Db_Two2.ClassesStandSource>();
            initParser<Db_Two2.ClassesTreeSource>();
            initParser<Db_Two2.ClassesTreeStatu>();
            initParser<Db_Two2.GroupCruiser>();
            initParser<Db_Two2.RulesPrioritySelector>();
            initParser<Db_Two2.MapSpeciesCombo>();
			initParser<Db_Two2.CompanyUser>();
			initParser<Db_Two2.RulesASubO>();
			initParser<Db_Two2.RulesBarkFactor>();
			initParser<Db_Two2.RulesBoardFoot >();
			initParser<Db_Two2.RulesCubicFoot>();
			initParser<Db_Two2.RulesFormFactor>();
			initParser<Db_Two2.RulesYield>();
			initParser<Db_Two2.SpecPoleDia>();
			initParser<Db_Two2.SpecPoleTop>();
			initParser<Db_Two2.SpecPolePrice>();
			initParser<Db_Two2.SpecPilingPrice>();
			initParser<Db_Two2.DataProjectMain>();
            // DataSectionMain gets a parser that pads short rows; it is still stored under the
            // DataSectionMain name, so Get<DataSectionMain> finds it.
            customInitParser<Db_Two2.DataSectionMain, DataSectionMainParser>();
			initParser<Db_Two2.ClassesTreeSpecy>();
			initParser<Db_Two2.MapCruiserGroup >();
			initParser<Db_Two2.MapSpeciesSortGradeGroup>();
			initParser<Db_Two2.RulesNormality>();
			initParser<Db_Two2.DataStandMain>();
			initParser<Db_Two2.DataStandPlotFactor>();
			initParser<Db_Two2.DataStandTreeAge>();
			initParser<Db_Two2.DataPlotMain >();
			initParser<Db_Two2.DataStandSiteIndex>();
			initParser<Db_Two2.DataStandMetric>();
			initParser<Db_Two2.DataTreeMain>();
			initParser<Db_Two2.DataTreeSegment >();
			initParser<Db_Two2.DataTreeAdditional>();
			initParser<Db_Two2.ClassesLogPricing>();
			initParser<Db_Two2.ClassesPilingPricing>();
			initParser<Db_Two2.ClassesPolePricing >();
			initParser<Db_Two2.ClassesCost >();
			initParser<Db_Two2.MapStandSpeciesSiteIndex >();
			initParser<Db_Two2.DataTreeDbhMetric >();
			initParser<Db_Two2.PricesLog >();
			initParser<Db_Two2.DataStandHaulingCost>();
        }

        /// <summary>
        /// P lets a subclass of One8CsvParser&lt;T&gt; be stored under T's name, so lookups by
        /// entity type still reach it.
        /// </summary>
        One8CsvParser <T> customInitParser<T, P>()
            where T : class, new()
            where P : One8CsvParser<T>, new()
        {
            var parser = new P();
            datasets.Add(typeof(T).Name, parser);
            return parser;
        }
        One8CsvParser<T> initParser<T>() where T : class, new()
        {
            var parser = new One8CsvParser<T>();
            datasets.Add(typeof(T).Name, parser);
            return parser;
        }

        /// <summary>
        /// Returns null after logging when the type was never registered; otherwise the stored
        /// parser's Access result is cast to List&lt;TEntity&gt;.
        /// </summary>
        public List<TEntity> Get<TEntity>()
        {
            var typename = typeof(TEntity).Name;
            if (!datasets.ContainsKey(typename))
            {
                ErrorHandler.LogError($"Failed access Landadex Csv Repo for object: {typename}");
                return null;
            }
            return (List<TEntity>)datasets[typename].Access();
        }
        /// <summary>
        /// Same lookup as Get, but returns only the number of parsed entities, or null for an
        /// unregistered type.
        /// </summary>
        public int? Count<TEntity>()
        {
            var typename = typeof(TEntity).Name;
            if (!datasets.ContainsKey(typename))
            {
                ErrorHandler.LogError($"Failed access Landadex Csv Repo for object: {typename}");
                return null;
            }
            return ((List<TEntity>)datasets[typename].Access()).Count();
        }

        /// <summary>
        /// Yields the distinct names of Shadow rows referenced by ShadowId from any TShadowed row.
        /// For example, ShadowIds 1, 1, 2 with shadows 1 "A" and 2 "B" give "A" and "B". The result
        /// is a lazy query, and a null folderId returns null.
        /// </summary>
        public IEnumerable<string> ReadShadowTableNamesForClass<TShadowed> (int? folderId)
            where TShadowed : class, IShadow
        {
            if(folderId == null)
                return null;
            var shadowedClasses = Get<TShadowed>();
            var shadows = Get<Shadow>();

            var tablenames = shadowedClasses.Join(shadows,
                s => s.ShadowId, d => d.Id, (s,d) => d.Name)
                .GroupBy(x => x).Select(x => x.Key);

            return tablenames;
        }

        /// <summary>
        /// Fills each parser with the cached data the filesystem holds under that parser's type
        /// name.
        /// </summary>
        void retrieve(DbSa20Csv filesystem)
        {
            foreach (var dataset in datasets)
            {
                var parser = dataset.Value;
                var typename = dataset.Key;
                parser.EnCache(filesystem.Retrieve(typename));
            }
        }
        void submit(DbSa20Csv filesystem)
        {
            foreach (var dataset in datasets)
            {
                var parser = dataset.Value;
                var typename = dataset.Key;
                filesystem.Submit(typename, parser.Access());
            }
        }

        void parse(IEnumerable<string[]> rawdata)
        {
            foreach (var row in rawdata)
            {
                parseRow(row);
            }
        }

        /// <summary>
        /// The first cell selects the parser. A null row gives a null type name, which is logged
        /// and skipped rather than thrown.
        /// </summary>
        void parseRow(string[] row)
        {
            var typename = row?[0];
            if (typename == null)
            {
                ErrorHandler.LogError($"Bad data row in 2024 csv file");
                return;
            }

            if (!datasets.ContainsKey(typename))
            {
                ErrorHandler.LogError($"Unknown data row in 2024 csv file. Object: {typename}");
                return;
            }

            // The whole row is passed on, including the type-name cell, which One8CsvParser skips
            // by reading values from index 1.
            datasets[typename].ParseRow(row);

        }

    }

    /// <summary>
    /// Used by Db_Sa20 to parse a csv file with data rows in the .18 of LANDADEX format
    /// </summary>
    public class One8CsvParser<TEntity> : CsvParser<TEntity>
        where TEntity : class, new()
    {
        /// <summary>
        /// The order of this array sets the column mapping: property i is read from cell i+1. It is
        /// protected so subclasses can compare its length with the row's.
        /// </summary>
        protected System.Reflection.PropertyInfo[] _properties;
        public One8CsvParser()
        {
            _properties = BuildCsv.prepProperties<TEntity>();
        }
        protected override TEntity parseRow(string[] row, int rownumber, params object[] optionals)
        {
            // Leaves out the type-name cell. For example, a 5-cell row with 6 properties sets 4
            // properties, and the last two keep the values new TEntity() gives them. Cells beyond
            // the property count are ignored.
            var rowlength = row.Length-1;
            var numberPropertiesPresent = rowlength <= _properties.Length ? rowlength : _properties.Length;

            var entity = new TEntity();
            
            for (int i = 0; i < numberPropertiesPresent; i++)
            {
                var stringvalue = row[i+1];
                var property = _properties[i];
                // Unwraps Nullable<T>, so a property of type int? is converted as int.
                var typeKind = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                
                // An empty cell becomes null, which clears a nullable property. Convert.ChangeType
                // throws on text that does not convert to the target type, and that exception is
                // not caught here. Numbers are read with the invariant culture; dates keep the
                // current culture, in which the export writes them.
                var val = string.IsNullOrEmpty(stringvalue) ? null : Convert.ChangeType(stringvalue, typeKind,
                    typeKind == typeof(DateTime) ? System.Globalization.CultureInfo.CurrentCulture : System.Globalization.CultureInfo.InvariantCulture);
                
                property.SetValue(entity, val);
            }
            return entity;
        }
    }

    public class DataSectionMainParser : One8CsvParser<DataSectionMain>
    {
        protected override DataSectionMain parseRow(string[] row, int rownumber, params object[] optionals)
        {
            // A DataSectionMain row with fewer data cells than properties gets one empty cell at
            // index 3, which is read as the third property. Every later cell moves one property to
            // the right. For example, with 8 properties a row of 8 cells (7 data) becomes 9 cells
            // and lines up with all 8. Only one cell is ever inserted, however short the row is.
            if ((row.Length - 1) < _properties.Length)
            {
                var tmp = new List<string>(row);
                tmp.Insert(3, "");
                row = tmp.ToArray();
            }
            return base.parseRow(row, rownumber);
        }
    }
}
