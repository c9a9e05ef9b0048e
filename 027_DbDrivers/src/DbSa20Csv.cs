/*
 * Loads a CSV file with quoted fields into the raw rows, reading it completely before the reader
 * closes.
 */
using Common;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.Entity.Core.EntityClient;
using System.IO;

namespace DbDrivers
{
    public class DbSa20Csv : DbCsvBase
    {
        protected override void loadRows(string server, string fullfilename)
        {
            using (StreamReader reader = new StreamReader(fullfilename))
            {
                _rawrows.AddRange(BuildCsv.ParseEnclosedCsv(reader));
            }
        }
    }
}
