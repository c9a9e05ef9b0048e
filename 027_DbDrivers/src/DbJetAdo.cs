/*
 * Connects through the Jet OLE DB provider to a database file. Empty provider and metadata bases
 * are passed for the EF6 string.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace DbDrivers
{
    public class DbJetAdo : DbBase
    {
        public DbJetAdo(string SsdlBase) : base("", "", SsdlBase)
        { }

        public override string BuildConnectionString(string server, string dbOrFilename)
        {
            if (dbOrFilename == null)
                return null;
            // Example: x.mdb gives Provider=Microsoft.Jet.OleDb.4.0;Data Source=x.mdb.
            return string.Format("Provider=Microsoft.Jet.OleDb.4.0;Data Source={0}", dbOrFilename);
        }

        public override DbConnection BuildConnection(string cstr)
        {
            return new OleDbConnection(cstr);
        }

        public override DbCommand GetCommand(string sql, DbConnection conn)
        {
            return new OleDbCommand(sql, (OleDbConnection)conn);
        }

        /// <summary>
        /// Only each value is copied into a new OleDbParameter and names are dropped, so values
        /// bind to the ? placeholders in array order.
        /// </summary>
        public override void AttachParams(DbCommand cmd, params DbParameter[] prms)
        {
            foreach (var p in prms)
            {
                var parm = new OleDbParameter
                {
                    Value = p.Value
                };
                cmd.Parameters.Add(parm);
            }
        }

        public override DbParameter[] ConvertParameters(params SqlParameter[] prms)
        {
            // An empty array gives null rather than an empty array.
            if (prms.Length == 0)
                return null;
            var converted = new List<DbParameter>();
            foreach (var p in prms)
            {
                var parm = new OleDbParameter
                {
                    Value = p.Value
                };
                converted.Add(parm);
            }
            return converted.ToArray();
        }
    }
}
