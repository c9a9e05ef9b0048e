/*
 * Builds the growth database's handler, whose constructor creates every repository up front and
 * passes itself, so they all work through this handler's context. Context exposes that context as
 * Sa22Growth and is null if it is another DbContext type.
 */
using Common;
using Db_Growth;
using System.Data.Entity;

namespace ObneBex
{
    public class GrowthHandler : HandlerBase
    {
        public Sa22Growth Context => _context as Sa22Growth;
        /// <summary>
        /// Not assigned by the constructor; GrownSegments.SpeedReadSegmentsForStand reads through
        /// it, so it must be set first.
        /// </summary>
        public SpeedReader Speedy { get; set; }

        public LandadexStandsRepo LandadexStand { get; private set; }
        public Repository<StateCountyLocation> LandadexLocations { get; private set; }
        public LandadexVariantsRepo LandadexVariants { get; private set; }
        public LandadexTreesRepo LandadexTrees { get; private set; }
        public GrownTreesRepo GrownTrees { get; private set; }
        public GrownSegmentsRepo GrownSegments { get; private set; }
        public Repository<GroupSpeciesSiteIndex> SiSpeciesGroups { get; private set; }
        public Repository<MapSpeciesSiteIndexGroup> SiGroupMaps { get; private set; }
        public Repository<StaticsSpeciesSiteIndex> SpcsSiteIndices { get; private set; }

        /// <summary>
        /// RepoList is not built here, so the base class's cache lookups return null or false on
        /// this handler.
        /// </summary>
        public GrowthHandler(Sa22Growth context): base(Common.WhichDb.SuperAceGrowth, context)
        {
            LandadexStand = new LandadexStandsRepo(this);
            LandadexLocations = new Repository<StateCountyLocation>(this);
            LandadexVariants = new LandadexVariantsRepo(this);
            LandadexTrees = new LandadexTreesRepo( this );
            GrownTrees = new GrownTreesRepo(this );
            GrownSegments = new GrownSegmentsRepo(this);
            SiSpeciesGroups = new Repository<GroupSpeciesSiteIndex>(this);
            SiGroupMaps = new Repository<MapSpeciesSiteIndexGroup>(this);
            SpcsSiteIndices = new Repository<StaticsSpeciesSiteIndex>(this);

        }
    }
}
