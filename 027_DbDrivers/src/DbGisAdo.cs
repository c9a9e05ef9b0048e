using Common;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.IO;
using System.Data.OleDb;

namespace DbDrivers
{
    /// <summary>
    /// Reads a dBASE file through Jet. The connection points at the folder, and the table is chosen
    /// by the file name without its extension.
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
            // The base call has to run first because it sets ConnectionString, which loadRows
            // uses.
            var ret = base.setupConnector(server, dbOrFilename);

            HeaderData = null;
            RawRows.Clear();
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

        private string getTable(DataTable tbl, string fname)
        {
            if (!(tbl?.Rows?.Count > 0))
                return null;
            foreach (DataRow dr in tbl.Rows)
            {
                // Table names are matched without regard to case.
                if (dr["table_name"].ToString().ToUpper() == fname.ToUpper())
                    return dr["table_name"].ToString();
            }
            return null;
        }


        protected void loadRows(string server, string fullfilename)
        {
            var cnstr = ConnectionString;
            using (OleDbConnection conn = (OleDbConnection)BuildConnection(cnstr))
            {
                conn.Open();

                DataTable schemaTable = conn.GetSchema(OleDbMetaDataCollectionNames.Tables);
                var fname = Path.GetFileNameWithoutExtension(fullfilename);
                var tablename = getTable(schemaTable, fname);
                if (tablename == null)
                {
                    Common.ErrorHandler.LogError("Error finding tables in " + fullfilename);
                    return;
                }

                HeaderData = loadHeaders(conn, tablename);
                if (!(HeaderData?.Length > 0))
                {
                    Common.ErrorHandler.LogError("Error reading headers from "+fullfilename);
                    return;
                }

                GenericStringArrayReader rdr = new GenericStringArrayReader(conn, tablename);
                // The whole table is read over the open connection before it is disposed.
                RawRows = rdr.ReadAll();
                if (!(RawRows?.Count > 0))
                {
                    Common.ErrorHandler.LogError("Error reading data rows from " + fullfilename);
                }
            }
        }

        private string[] loadHeaders(OleDbConnection con, string tblname)
        {
            var dt = con.GetSchema(OleDbMetaDataCollectionNames.Columns, new string[] { null, null, tblname, null });
            var fldx = dt.Columns["COLUMN_NAME"].Ordinal;
            var ordx = dt.Columns["ORDINAL_POSITION"].Ordinal;

            var strings = new string[dt.Rows.Count];
            for (int rx=0; rx< dt.Rows.Count; rx++)
            {
                var dr = dt.Rows[rx];
                // ORDINAL_POSITION starts at 1, so a header lands at its zero-based column index.
                var cx = dr.ItemArray[ordx].cvt_zi() - 1;
                var fld = dr.ItemArray[fldx].ToString();
                strings[cx] = fld;
            }
           return strings;
        }
    }

}
