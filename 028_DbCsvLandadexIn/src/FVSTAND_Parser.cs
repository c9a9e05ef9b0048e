/*
 * Builds an FVSTAND from columns 0 through 11 of a row. A shared running index walks the columns
 * in the order the properties are listed, so inserting or moving one assignment shifts every later
 * column.
 */
using DbDrivers;
using Db_Growth;
using Common;
using System;

namespace Db_CsvLandadexIn
{
    class FVSTAND_Parser : CsvParser<FVSTAND>
    {
        protected override FVSTAND parseRow(string[] row, int rownumber, params object[] optionals)
        {
            var index = 0;
            // When parse_dt gives null, RunDateTime falls back to default, which is
            // DateTime.MinValue. Id is not a column; it comes from the rownumber argument.
            var output = new FVSTAND
            {
                CaseID = row[index++],
                StandCN = row[index++],
                StandID = row[index++],
                MgmtID = row[index++],
                RunTitle = row[index++],
                KeywordFile = row[index++],
                SamplingWt = row[index++],
                Variant = row[index++],
                Version = row[index++],
                RV = row[index++],
                Groups = row[index++],
                RunDateTime = row[index++].parse_dt() ?? default, 
                Id = rownumber
            };
            return output;
        }
    }
}
