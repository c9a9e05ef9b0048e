/*
 * Turns one CSV row into a DataTreeFv by reading fixed column positions. Columns 0, 3 and 6 are
 * never read, and column 4 is read twice, once through parse_i and once through parse_d.
 */
using DbDrivers;
using Db_Growth;
using Common;

namespace Db_CsvLandadexIn
{
    class DataTreeFv_Parser : CsvParser<DataTreeFv>
    {
        protected override DataTreeFv parseRow(string[] row, int rownumber, params object[] optionals)
        {
            var output = new DataTreeFv
            {
                DataStandMainId = row[1].parse_i(),
                Year = row[2].parse_i(),
                DataTreeMainId = row[4].parse_i(),
                FakeTreeId = row[4].parse_d(),
                Tpa = row[5].parse_f(),
                Dbh = row[7].parse_f(),
                TotalHeight = row[8].parse_f(),
                CR = row[9].parse_i(),
                Age = row[10].parse_i()
            };
            return output;
        }   
    }
}
