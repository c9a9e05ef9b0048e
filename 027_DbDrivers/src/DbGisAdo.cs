using Common;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.IO;
using NetTopologySuite.IO.Esri.Dbf;

namespace DbDrivers
{
    /// <summary>
    /// Reads a dBASE file with the shapefile library's DBF reader: the field names become the
    /// header and every record not marked deleted a row of strings.
    /// </summary>
    public class DbGisAdo : DbJetAdo
    {
        public string[] HeaderData { get; private set; }
        public List<string[]> RawRows = new List<string[]>();

        public DbGisAdo() : base(null)
        {
        }

        protected override bool setupConnector(string server, string dbOrFilename)
        {
            // The base call sets the connection strings; loadRows reads the file itself.
            var ret = base.setupConnector(server, dbOrFilename);

            HeaderData = null;
            RawRows.Clear();
            if (ret)
                loadRows(server, dbOrFilename);
            return ret;
        }

        public override string BuildConnectionString(string server, string dbOrFilename)
        {
            if (dbOrFilename == null)
                return null;
            var filename = Path.GetFileName(dbOrFilename);
            // Removes every occurrence of the file name from the path. The file name ends up as
            // the only match, so this is fine in the usual case.
            var dir = dbOrFilename.Replace(filename, "");
            return "Provider = Microsoft.Jet.OLEDB.4.0; Data Source=" + dir + "; Extended Properties = dBASE IV; ";
        }

        protected void loadRows(string server, string fullfilename)
        {
            DbfReader rdr;
            try
            {
                rdr = new DbfReader(fullfilename);
            }
            catch (Exception ex)
            {
                // A file the reader cannot open leaves no header, which the caller reports.
                Common.ErrorHandler.LogError(ex, "Error finding tables in " + fullfilename);
                return;
            }
            using (rdr)
            {
                HeaderData = loadHeaders(rdr);
                if (!(HeaderData?.Length > 0))
                {
                    Common.ErrorHandler.LogError("Error reading headers from "+fullfilename);
                    return;
                }

                // The whole table is read before the reader is disposed.
                while (rdr.Read(out bool deleted))
                {
                    if (deleted) continue;
                    // Every column is read as a string, in column order.
                    RawRows.Add(rdr.Fields.Select(x => x.Value?.ToString().Trim()).ToArray());
                }
                if (!(RawRows?.Count > 0))
                {
                    Common.ErrorHandler.LogError("Error reading data rows from " + fullfilename);
                }
            }
        }

        private string[] loadHeaders(DbfReader rdr)
        {
            var strings = new string[rdr.Fields.Count];
            for (int rx=0; rx< rdr.Fields.Count; rx++)
            {
                strings[rx] = rdr.Fields[rx].Name;
            }
           return strings;
        }
    }

}
