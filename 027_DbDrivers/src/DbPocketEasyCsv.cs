/*
 * Loads a CSV file into the raw rows, splitting each line on commas without handling quotes.
 */
using Common;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.Entity.Core.EntityClient;
using System.IO;

namespace DbDrivers
{
    public class DbPocketEasyCsv : DbCsvBase
    {
        protected override void loadRows(string server, string fullfilename)
        {
            using (StreamReader reader = new StreamReader(fullfilename))
            {
                // Rows are added while the reader is still open, since ParseCsv yields them
                // lazily.
                foreach (var row in BuildCsv.ParseCsv(reader))
                {
                    _rawrows.Add(row);
                }
            }
        }
    }
}
