/*
 * Serves DataTreeMain rows, whose parent is the plot they reference through DataPlotMainId, on top
 * of the generic Repository base built from a One8Handler. It adds plot-filtered queries and eager
 * loads of a tree with its stand age and segments. It also returns a stand's trees for
 * adjustments, a hand-written SQL load that flattens a tree with its plot, plot factor, species
 * and age, id links for a whole project, and the highest-id tree in a stand. Some methods use
 * getSet, while others cast _context to SuperAceDb to reach DataTreeMains.
 */
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data;
using Common;


namespace ObneBex {
    public class TreesRepo : Repository<DataTreeMain> {
        public TreesRepo(One8Handler one8) : base(one8) {}

        /// <summary>
        /// PlotId is the base contract's ParentId, because a tree's parent is its plot.
        /// </summary>
        public override IEnumerable<DataTreeMain> GetFromParent(int PlotId) {
            return GetMany(x => x.DataPlotMainId == PlotId);
        }
        public override IEnumerable<DataTreeMain> ReadFromParent(int PlotId) {
            return ReadMany(x => x.DataPlotMainId == PlotId);
        }

        public IQueryable<DataTreeMain> QueryTrees(int PlotId) { return QueryGet().Where(x => x.DataPlotMainId == PlotId); }



        /// <summary>
        /// The graph includes each segment's log sort and grade classes. AsNoTracking leaves it
        /// detached from the context, so edits to it are not picked up on save. It returns null
        /// when no tree has TreeId.
        /// </summary>
        public DataTreeMain ComputeLoad(One8Handler db, int TreeId) {
            return getSet<DataTreeMain>()
                .Include(x => x.DataStandTreeAge)
                .Include(x => x.DataTreeSegments)
                .Include(x => x.DataTreeSegments.Select(y => y.ClassesLogSort))
                .Include(x => x.DataTreeSegments.Select(y => y.ClassesLogGrade))
                .Where(x => x.Id == TreeId).AsNoTracking().FirstOrDefault();
        }

        /// <summary>
        /// Unlike ComputeLoad, results are tracked and segments come without their sort and grade
        /// classes. Stand membership is reached through each tree's plot.
        /// </summary>
        public List<DataTreeMain> GetTreesForAdjustments( int StandId) {
            return ((SuperAceDb)_context).DataTreeMains
                .Include(x => x.DataStandTreeAge)
                .Include(x => x.DataTreeSegments)
                .Where(x => x.DataPlotMain.DataStandMainId == StandId)
                .ToList();
        }

                public DataTreeMain RawSqlLoadTree(One8Handler db, int TreeId) {
                    SqlParameter[] Params = new SqlParameter[]{new SqlParameter("@TreeId", SqlDbType.Int){ Value = TreeId }};
                    return db.Speedy.Trees_Alternate.ReadSql(@"
select 
	-- Ids
	  t.Id as TreeId
	, p.Id as PlotId
	, pf.Id as pfid
    , t.DataStandTreeAgeId
    , t.ClassesTreeSpeciesId
    , spc.StaticsSpeciesId

	-- bool
	, t.IsCountTree
	-- shorts
	, t.TreeNumber, t.TreeCount, t.FormFactor
	-- strings
	, t.SpcsAbrv, t.DamageCode, t.PlotFactorInput, t.TopDiameterFractionCode, t.TreeType
    , t.T1CrownPos, t.T2CrownRatio, t.T3Vigor, t.T4Damage, t.T5UserDefined
	-- floats
	, t.Dbh, t.FormPoint, t.BoleHeight, t.TotalHeight

    -- specific sub-struct values
    -- plot
	, p.PlotNumber, p.BafInAt
	-- StandPlotFactor
	, pf.InputCode, pf.PfType, pf.PfValue
    -- age
	, age.Age

from DataTreeMain t
inner join DataPlotMain p on p.Id = t.DataPlotMainId
left outer join ClassesTreeSpecies spc on t.ClassesTreeSpeciesId = spc.Id
left outer join DataStandTreeAge age on t.DataStandTreeAgeId = age.Id
left outer join DataStandPlotFactor pf on t.DataStandPlotFactorId = pf.Id
where t.Id = @TreeId
", Params).FirstOrDefault();
                }

        //-- link -- 
        public IEnumerable<IdLink> GetLinks(int ProjectId) {
            // The projection fetches only id, tree number and plot id, and ToList runs the query
            // at once instead of deferring it.
            return ((SuperAceDb)_context).DataTreeMains
                .Where(x => x.DataPlotMain.DataStandMain.DataProjectMainId == ProjectId)
                .Select(x =>
                    new IdLink {Id = x.Id, Number = (int?)x.TreeNumber, Parent = x.DataPlotMainId})
                .ToList();
        }

        /// <summary>
        /// Recency is judged by the highest Id, and the result is null for a stand with no trees.
        /// </summary>
        public DataTreeMain ReadMostRecentTree(int StandId) {
            return getSet<DataTreeMain>()
                .Where(x => x.DataPlotMain.DataStandMainId == StandId)
                .OrderByDescending(x => x.Id)
                .Select(x => x)
                .FirstOrDefault();
        }
        /// <summary>
        /// Same as ReadMostRecentTree, but only trees whose plot factor has PfType 1 or 2 match.
        /// </summary>
        public DataTreeMain ReadMostRecentBafTree(int StandId) {
            return getSet<DataTreeMain>()
                .Where(x => x.DataPlotMain.DataStandMainId == StandId && (x.DataStandPlotFactor.PfType == 2 || x.DataStandPlotFactor.PfType == 1))
                .OrderByDescending(x => x.Id)
                .Select(x => x)
                .FirstOrDefault();
        }


    }
}
