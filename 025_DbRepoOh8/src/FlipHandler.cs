/*
 * Exposes one reader property per source, each built on the same connection string, behind a
 * single handler. A handler built from a PRIVIRA_Flip context passes that context to the base
 * class and leaves ConnectionString and every reader property null. A handler built from a
 * connection string creates all the readers and leaves the base context null. Callers reach a
 * reader either through its property or by passing the property name to GetRepoByName.
 */
using System.Data.Entity;
using System.Data.Common;
using DbDrivers;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    // FlipHandler handles the flipped tables.
    public class FlipHandler : Oh8HandlerBase
    {
        #region ADO drivers
        public GenericStringReader GnrcString { get; private set; }
        public GenericStringArrayReader GnrcStringArray { get; private set; }

        public TCostReader T_COST { get; private set; }
        public TCruAdjustmentReader T_CruAdjustment { get; private set; }
        public TCruSysReader T_CruSy { get; private set; }
        public TFormReader T_Form { get; private set; }
        public THarvestReader T_Harvest { get; private set; }
        public TInvAdjustmentReader T_InvAdjustment { get; private set; }
        public TPRICEReader T_PRICE { get; private set; }
        public TSORGRDReader T_SORGRD { get; private set; }
        public TSPECyReader T_SPECy { get; private set; }
        public TStatuReader T_Statu { get; private set; }
        public TTreeSrcReader T_TreeSrc { get; private set; }
        public TYIELDReader T_YIELD { get; private set; }
        public TNormalXReader T_NormalX { get; private set; }

        #endregion ADO drivers

        /// <summary>
        /// The as cast yields null when no context is held or when the held context is of another
        /// type, so this is null on a handler built from a connection string.
        /// </summary>
        public PRIVIRA_Flip Context { get { return _context as PRIVIRA_Flip; } }
        public FlipHandler(PRIVIRA_Flip context) : base(context) { }

        public string ConnectionString { get; private set; }
        public FlipHandler(string connectionstring)
        {
            ConnectionString = connectionstring;
            // initAdo is called only here, so the reader properties are filled only on handlers
            // built from a connection string.
            initAdo(connectionstring);
        }
        void initAdo(string cnxnstr)
        {
            GnrcString = new GenericStringReader(cnxnstr);
            GnrcStringArray = new GenericStringArrayReader(cnxnstr);

            T_COST = new TCostReader(cnxnstr);
            T_CruAdjustment = new TCruAdjustmentReader(cnxnstr);
            T_CruSy = new TCruSysReader(cnxnstr);
            T_Form = new TFormReader(cnxnstr);
            T_Harvest = new THarvestReader(cnxnstr);
            T_InvAdjustment = new TInvAdjustmentReader(cnxnstr);
            T_PRICE = new TPRICEReader(cnxnstr);
            T_SORGRD = new TSORGRDReader(cnxnstr);
            T_SPECy = new TSPECyReader(cnxnstr);
            T_Statu = new TStatuReader(cnxnstr);
            T_TreeSrc = new TTreeSrcReader(cnxnstr);
            T_YIELD = new TYIELDReader(cnxnstr);
            T_NormalX = new TNormalXReader(cnxnstr);
        }
    }
}
