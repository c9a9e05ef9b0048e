using Common;
using Db_LandadexOut;
using ObneBex;

namespace ObneBex
{
    /// <summary>
    /// Handler for the landadex database that receives stands, plots and trees exported for the
    /// simulator.
    /// </summary>
    public class SaToLandadexHandler : ObneBex.HandlerBase
    {
        /// <summary>
        /// Null when the base context is not a SaToLandadex.
        /// </summary>
        public Db_LandadexOut.SaToLandadex Context { get { return _context as Db_LandadexOut.SaToLandadex; } }
        public IRepository<LANDADEX_StandInit> LandadexOutStands { get; private set; }
        public IRepository<LANDADEX_PlotInit> LandadexOutPlots { get; private set; }
        public IRepository<LANDADEX_TreeInit> LandadexOutTrees { get; private set; }

        public SaToLandadexHandler(Db_LandadexOut.SaToLandadex context)
            : base(Common.WhichDb.SaToLandadex, context)
        {
            LandadexOutStands = new ObneBex.Repository<LANDADEX_StandInit>(this);
            LandadexOutPlots = new ObneBex.Repository<LANDADEX_PlotInit>(this);
            LandadexOutTrees = new ObneBex.Repository<LANDADEX_TreeInit>(this);
        }
    }
}
