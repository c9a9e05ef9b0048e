/*
 * Follows the same two-constructor pattern as ClientHandler, for the PRIVIRA_Default database. The
 * string constructor saves the connection string and builds five readers that share it. The
 * context constructor passes the context to the base and leaves the readers and ConnectionString
 * null. Because the reader setters are private, only initAdo can assign them.
 */
using Db_Oh8;
using System.Data.Entity;

namespace DbRepo_Oh8
{
    public class DefaultHandler : Oh8HandlerBase
    {
        public TLogStkReader T_LogStk { get; private set; }
        public TReportFormatReader T_ReportFormat { get; private set; }
        public TSpSrGrReader T_SpSrGr { get; private set; }
        public TSTNDSIZReader T_STNDSIZ { get; private set; }
        public TTableReader T_Table { get; private set; }

        /// <summary>
        /// Null when the held context is not an PRIVIRA_Default.
        /// </summary>
        public PRIVIRA_Default Context { get { return _context as PRIVIRA_Default; } }

        public DefaultHandler(PRIVIRA_Default context) : base(context)
        { }

        public string ConnectionString { get; private set; }

        public DefaultHandler(string connectionstring) 
        {
            ConnectionString = connectionstring;
            initAdo(connectionstring);
        }

        private void initAdo(string cnxnstr)
        {
            T_LogStk = new TLogStkReader(cnxnstr);
            T_ReportFormat = new TReportFormatReader(cnxnstr);
            T_SpSrGr = new TSpSrGrReader(cnxnstr);
            T_STNDSIZ = new TSTNDSIZReader(cnxnstr);
            T_Table = new TTableReader(cnxnstr);
        }
    }
}
