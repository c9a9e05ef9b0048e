/*
 * Connects to SQL Server with Windows integrated security and passes SqlParameters through
 * unchanged. Its metadata base points at .csdl, .ssdl and .msl files named after the SSDL base in
 * the current directory.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace DbDrivers
{
    public class DbMsSql : DbBase
    {
        public DbMsSql(string SsdlBase) : base("System.Data.SqlClient", ".\\{0}.csdl|.\\{0}.ssdl|.\\{0}.msl", SsdlBase)
        { }

        /// <summary>
        /// A SqlParameter belongs to one command's collection at a time, so the same objects can't
        /// be attached to a second command without first removing them.
        /// </summary>
        public override void AttachParams(DbCommand cmd, params DbParameter[] prms)
        {
            foreach (var p in prms)
            {
                cmd.Parameters.Add(p);
            }
        }

        public override DbConnection BuildConnection(string cstr)
        {
            return new SqlConnection(cstr);
        }

        /// <summary>
        /// Lets several readers be open on one connection at once.
        /// </summary>
        public override string BuildConnectionString(string server, string dbOrFilename)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = server,
                InitialCatalog = dbOrFilename,
                MultipleActiveResultSets = true,
                IntegratedSecurity = true,
                ApplicationName = "EntityFramework"
            };
            return builder.ConnectionString;
        }

        public override DbParameter[] ConvertParameters(params SqlParameter[] prms)
        {
            DbParameter[] orgs = prms;
            return orgs;
        }

        public override DbCommand GetCommand(string sql, DbConnection conn)
        {
            return new SqlCommand(sql, (SqlConnection)conn);
        }
    }
}
