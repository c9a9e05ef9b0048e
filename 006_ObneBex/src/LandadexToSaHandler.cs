using Common;
using Db_LandadexIn;
using ObneBex;

namespace ObneBex
{
    /// <summary>
    /// Handler for the landadexIn database that holds simulator output read back into the tool.
    /// </summary>
    public class LandadexToSaHandler : ObneBex.HandlerBase
    {
        /// <summary>
        /// Null when the base context is not a LandadexToSa.
        /// </summary>
        public Db_LandadexIn.LandadexToSa Context { get { return _context as Db_LandadexIn.LandadexToSa; } }
        public IRepository<LANDADEX_Summary2> LandadexInSummary { get; private set; }
        public IRepository<LANDADEX_TreeList> LandadexInTrees { get; private set; }

        public LandadexToSaHandler(Db_LandadexIn.LandadexToSa context)
            : base(Common.WhichDb.LandadexToSa, context)
        {
            LandadexInSummary = new ObneBex.Repository<LANDADEX_Summary2>(this);
            LandadexInTrees = new ObneBex.Repository<LANDADEX_TreeList>(this);
        }
    }
}
