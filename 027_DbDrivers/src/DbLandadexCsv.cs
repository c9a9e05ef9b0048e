/*
 * Loads a CSV file with quoted fields into the raw rows. HeaderData exposes _headerrows, which
 * loadRows does not fill.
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
    public class DbLandadexCsv : DbCsvBase
    {
        protected List<string[]> _headerrows = new List<string[]>();
        public IEnumerable<string[]> HeaderData => _headerrows;

        protected override void loadRows(string server, string fullfilename)
        {
            using (StreamReader reader = new StreamReader(fullfilename))
            {
                // AddRange enumerates the lazy parser fully while the reader is still open.
                _rawrows.AddRange(BuildCsv.ParseEnclosedCsv(reader));
            }
        }
    }
}
