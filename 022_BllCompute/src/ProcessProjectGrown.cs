/*
 * Computes the stands of a project whose stands are flagged as grown, handing the stand loop to
 * the base ProcessProject and building one ComputeStandGrown per stand. RawLoadAll loads keyboard
 * stand rows, clears computed results and then refreshes the grown stand id list; the
 * ReloadStandData overloads do the same for selected stands. When a stand is built, its keyboard
 * rows take precedence, and trees are read from the growth database only when it has none. Each
 * instance opens its own growth handler and releases it in Dispose.
 */
#region using
using BllComputeHelpers;
using Common;
using DbAccess;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
#endregion

namespace BllCompute
{
    public class ProcessProjectGrown : ProcessProject, IDisposable
    {
        #region ctor, Dispose
        public GrowthHandler Gdb
        {
            get { return _gdb; }
        }
        protected override void Dispose(bool disposing)
        {
            if (_gdb != null)
            {
                _gdb.Dispose();
                _gdb = null;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Per instance, so keyboard stand data belongs to this project and a RawLoadAll on one
        /// instance replaces it only for that instance.
        /// </summary>
        protected List<StandKeyboardInput> _rawGrownKbdStands;
        /// <summary>
        /// Created at field initialization, so every instance holds its own handler; Dispose
        /// disposes it and sets it to null, so a second Dispose skips it.
        /// </summary>
        protected GrowthHandler _gdb = new DbHandler(WhichDb.SuperAceGrowth)?._GrowthHandler;

        #endregion
        #region Data

        public List<int> DbGrownStandIds = new List<int>();
        #endregion
        #region Constructor

        public ProcessProjectGrown(ComputeProject parent) : base(parent)
        {
        }

        #endregion ctor, Dispose
        #region Public/Protected Interface, overrides

        public override bool AllComputed
        {
            // Counts are compared, not ids: three grown ids and three entries in _computed give
            // true.
            get { return _computed.Count == DbGrownStandIds.Count; }
        }

        public override async Task<bool> ComputeAll(DbHandler dbh, OptionsCompute options)
        {
            // A repeat call returns at once; otherwise only the ids in DbGrownStandIds go to the
            // base stand computation, with null as the third argument.
            if (AllComputed) { return true; }
        
            return await ComputeStandsAsync(dbh, options, null, DbGrownStandIds);
        }


        // ======= ALWAYS RE-LOADERS
        public void RawLoadCheckIsGrownForProject(One8Handler db, int projectId)
        {
            // The list is replaced rather than merged, so a stand that is no longer grown drops
            // out of AllComputed and ComputeAll.
            DbGrownStandIds = db.Stands.GetGrownStandIdsForProject(projectId);
        }

        protected override ComputeStand buildComputedStand(DbHandler dbh, OptionsCompute options, Db_Two2.DataStandMain stand, List<CoreMetrics> kbdInput)
        {
            #region grown logic
            // If keyboard rows exist for the stand, trees stays null and the stand is computed
            // from those rows. If _rawGrownKbdStands was never loaded, kbdData is null, null > 0
            // is false, and trees are read from the growth database instead.
            var kbdData = _rawGrownKbdStands?.Where(x => x.StandId == stand.Id).ToList();
            var trees = kbdData?.Count > 0  ? null : getTrees(stand.Id, kbdInput);
            var cs = new ComputeStandGrown(this, trees, kbdData);
            #endregion grown logic
            // SetStand must run before Compute so the stand, its input and the parent project are
            // in place.
            cs.SetStand(dbh._One8Handler, stand, kbdInput, _parent);
            cs.Compute(dbh._One8Handler, options);
            return cs;

        }

        private List<Db_Growth.DataTreeGrown> getTrees(int StandId, List<CoreMetrics> kbdInput)
        {
            // Reads grown trees for the stand from the growth database by stand id alone.
            return _gdb.GrownTrees.SpeedReadTreesForStand(StandId);
        }

        public override void RawLoadAll(One8Handler db, int projectId)
        {
            // Keyboard rows are loaded first, then computed results are cleared, then the grown id
            // list is refreshed.
            _rawGrownKbdStands = rawLoadKbdDataForProject(db, projectId, true);
            resetComputes();
            RawLoadCheckIsGrownForProject(db, projectId);
        }

        public override void ReloadStandData(One8Handler db, int[] StandIds)
        {
            // Requires a prior RawLoadAll, because RemoveAll on an unset list throws. Old rows and
            // results for every listed stand are dropped before anything is reloaded.
            _rawGrownKbdStands.RemoveAll(x => StandIds.Contains(x.StandId));
            foreach (var sid in StandIds) { resetComputes(sid); }
            RawLoadCheckIsGrownForProject(db, _parent._DbData.Id);
            // Stops after clearing if none of the listed stands is grown. With StandIds {5, 6} and
            // grown ids {6}, it continues and reloads keyboard rows for both 5 and 6.
            if (DbGrownStandIds.Intersect(StandIds).Count() <= 0) { return; }
            var kbdList = rawLoadKbdDataForStands(db, StandIds, true);
            if (kbdList?.Count > 0) { _rawGrownKbdStands.AddRange(kbdList); }
        }
        public override void ReloadStandData(One8Handler db, int StandId)
        {
            _rawGrownKbdStands.RemoveAll(x => x.StandId == StandId);
            resetComputes(StandId);
            RawLoadCheckIsGrownForProject(db, _parent._DbData.Id);
            // The single-stand form reloads keyboard rows only when that stand is grown.
            if (!DbGrownStandIds.Contains(StandId)) { return; }
            var kbdList = rawLoadKbdDataForStand(db, StandId, true);
            if (kbdList?.Count > 0) { _rawGrownKbdStands.AddRange(kbdList); }
        }

        #endregion

    }
}
