/*
 * Groups the table readers for one client database behind a handler that can also wrap an entity
 * context. The string constructor stores the connection string and passes that same string to each
 * of the seven readers it builds. The context constructor hands the context to the base and builds
 * no readers, so on that path every T_ property and ConnectionString stay null.
 */
using System.Data.Entity;
using Db_Oh8;

namespace DbRepo_Oh8
{
    public class ClientHandler : Oh8HandlerBase
    {
        /// <summary>
        /// The setters are public, so callers can swap any reader after construction, unlike
        /// DefaultHandler, whose reader setters are private.
        /// </summary>
        public TCruiseReader T_Cruise { get; set; } 
        public TPlotLocReader T_PlotLoc { get; set; }
        public TPlotMasterReader T_PlotMaster { get; set; }
        public TMasterReader T_Master { get; set; }
        public TSecDataReader T_SecData { get; set; }
        public TSiteBarkReader T_SiteBark { get; set; }
        public TStandMetricReader T_StandMetrics { get; set; }
        public string ConnectionString { get; private set; }

        public ClientHandler(string connectionstring)
        {
            ConnectionString = connectionstring;
            initAdo(connectionstring);
        }

        /// <summary>
        /// Null when the held context is not an PRIVIRA_Client, because of the "as" cast.
        /// </summary>
        public PRIVIRA_Client Context { get { return _context as PRIVIRA_Client; } }

        public ClientHandler(PRIVIRA_Client context) : base(context)
        { }

        private void initAdo(string cnxnstr)
        {
            T_Cruise = new TCruiseReader(cnxnstr);
            T_PlotLoc = new TPlotLocReader(cnxnstr);
            T_PlotMaster = new TPlotMasterReader(cnxnstr);
            T_Master = new TMasterReader(cnxnstr);
            T_SecData = new TSecDataReader(cnxnstr);
            T_SiteBark = new TSiteBarkReader(cnxnstr);
            T_StandMetrics = new TStandMetricReader(cnxnstr);
        }
    }
}
