/*
 * Builds a fixed table that maps two-letter codes to a lbs-per-ccf figure for the
 * OhOneClassesTreeSpecies importer; a fresh dictionary is created on each call.
 */
using System.Collections.Generic;
using Xfer;
namespace XferImportPrivira
{
    public partial class OhOneClassesTreeSpecies : XferImporter<Db_Two2.ClassesTreeSpecy>
    {
        #region Mapping Procedures
        /// <summary>
        /// The table holds 39 entries with values from 5500 to 6500. It uses the default ordinal
        /// comparer, so "wh" won't match "WH", and indexing with an absent code throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<string, double> buildLbsPerCcf() 
        {
            // The collection initializer calls Add, so a repeated key would throw
            // ArgumentException as soon as the table is built.
            return new Dictionary<string, double>()
          {
            {"WH", 6100},
            {"RA", 6200},
            {"BM", 6400},
            {"SS", 5600},
            {"OG", 5700},
            {"DF", 5800},
            {"SF", 5800},
            {"RC", 5500},
            {"CW", 6000},
            {"PP", 5800},
            {"WP", 5700},
            {"MP", 5700},
            {"NF", 5800},
            {"MH", 6000},
            {"PO", 5500},
            {"OA", 6000},
            {"WO", 6400},
            {"TO", 6500},
            {"RF", 5800},
            {"WF", 5800},
            {"IC", 5500},
            {"YC", 5500},
            {"GF", 5800},
            {"LP", 5800},
            {"SP", 5800},
            {"WL", 6000},
            {"ES", 5500},
            {"AF", 6000},
            {"AS", 5800},
            {"MA", 6400},
            {"GC", 6400},
            {"CH", 6400},
            {"JP", 5800},
            {"RW", 5800},
            {"BI", 5800},
            {"OM", 6200},
            {"PY", 6500},
            {"WJ", 6400},
            {"WB", 5800}
          };
        }
        #endregion
    }
}
