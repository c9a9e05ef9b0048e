using System;
using System.Collections.Generic;
using System.Linq;

using BllCompute;
using BllComputeHelpers;
using BllEdit;
using DbAccess;
using DTOs;
using ObneBex;

using Common;
using Db_Two2;
using static Common.ParseCore;
using BllCrud;


namespace VmFalcon
{
    public class MetaTree : IMeta
    {
        #region properties

        #region - other managers (and IMeta) -

        public MetaStand _stand
        {
            get { return _mstand; }
        }
        public MetaPlot _plot
        {
            get { return _mplot; }
        }

        #region - - managers - -

        private VmfRead _rdr;
        private VmfEdit _edtr;
        private VmRefreshTreeInput _refresher;
        private MetaStand _mstand;
        private MetaPlot _mplot;
        private MetaSegment _mseg;
        private Crudder _crudder = new Crudder();

        #endregion
        #region - - options - -

        public Common.OptionsCompute _opt_c;
        public Common.OptionsUi _opt_ui;
        public List<Common.UserColumnSpecs> _opt_columns = new List<UserColumnSpecs>();

        /// <summary>
        /// Assign new option objects for compute, UI, and/or user column specs
        /// </summary>
        /// <param name="opt_c"></param>
        /// <param name="opt_ui"></param>
        /// <param name="opt_columns"></param>
        public void SetMetaOptions(OptionsCompute opt_c = null, OptionsUi opt_ui = null, List<UserColumnSpecs> opt_columns = null)
        {
            if (opt_c != null) { _opt_c = opt_c; }
            if (opt_ui != null) { _opt_ui = opt_ui; }
            if (opt_columns != null) { _opt_columns = opt_columns; }
        }

        #endregion
        #region - - IMeta - -

        public void SetMeta(int? id, DbHandler dbh)
        {
            SetTree(id, dbh);
        }
        /// <summary>
        /// Get the column name that should receive focus when rendering the Edit List datasource
        /// </summary>
        /// <returns></returns>
        public string getFocusColumn()
        {
            TreeInputStartColumn TIScol = _opt_ui.CursorStart;
            switch (TIScol)
            {
                case TreeInputStartColumn.PlotFactor:
                    return "tree.PlotFactor";

                case TreeInputStartColumn.Species:
                    // Any start column other than plot factor falls back to the plot factor column
                    // while the stand has no plot factor.
                    if (_data?.DataStandPlotFactor == null)
                    {
                        return "tree.PlotFactor";
                    }
                    else
                    {
                        return "tree.Species";
                    }

                case TreeInputStartColumn.TreeCount:
                    if (_data?.DataStandPlotFactor == null)
                    {
                        return "tree.PlotFactor";
                    }
                    else
                    {
                        return "tree.Count";
                    }

                case TreeInputStartColumn.Dbh:
                    if (_data?.DataStandPlotFactor == null)
                    {
                        return "tree.PlotFactor";
                    }
                    else
                    {
                        return "tree.Dbh";
                    }
            }
            // Start columns not listed above fall back to species even when the stand lacks a plot
            // factor.
            return "tree.Species";
        }

        #endregion

        #region - - data - -

        public int? _Id { get; private set; }
        public DataTreeMain _data { get; private set; }
        public List<DataTreeSegment> _segments { get; private set; }
        public IComputeTree _compute { get; set; }

        #endregion

        #region - - bools - -

        public bool IsGrown { get; private set; }
        public bool RegenPlot { get; set; }
        public bool AnyChanges { get; set; }
        public bool AddedNewTree { get; set; }
        public bool AddingNewTree { get; set; }

        #endregion

        #region - - wips - -

        public DataTreeMain _wipNewTree { get; set; }
        
        #endregion

        #endregion
        #endregion
        #region methods

        public MetaTree(
            MetaStand standmanager,
            MetaPlot plotmanager,
            VmfRead rdr,
            VmRefreshTreeInput refresher
            )
        {
            _mstand = standmanager;
            _mplot = plotmanager;
            _rdr = rdr;
            _refresher = refresher;
            _edtr = new VmfEdit();
        }

        /// <summary>
        /// Sets a short-ref to the sibling manager, for convenience
        /// </summary>
        /// <param name="segmanager"></param>
        public void SetSibling(MetaSegment segmanager)
        {
            _mseg = segmanager;
        }

        /// <summary>
        /// Sets the current metadata record to the data tree specified.
        ///     Returns true if the specified tree's Id differs from the Id previously set.
        /// </summary>
        /// <param name="tree"></param>
        public bool SetTree(DataTreeMain tree)
        {
            // The change test runs before assignment, so it compares the old Id with the new one;
            // null to null counts as unchanged.
            bool result = _Id != tree?.Id;
            _data = tree;
            _Id = tree?.Id;
            return result;
        }

        /// <summary>
        /// Sets the current metadata record whose id is specified, as a tree that has not been "grown".
        ///     Returns true if the manager is set as a result of this call. The manager does not reset if a tree with the 
        ///     specified Id has already been set.
        /// </summary>
        /// <param name="TreeId"></param>
        public bool SetTree(int? TreeId, DbHandler dbh)
        {
            // Loading the same Id again is skipped only while the current tree is not grown;
            // switching from the grown view to the plain view of one tree always reloads it.
            if (_Id == TreeId && !IsGrown)
            {
                return false;
            }

            Logger.add($"SET TREE. {TreeId}");
            DataTreeMain result = null;
            if (TreeId != null)
            {
                result = _rdr.GetTree(dbh._One8Handler, (int)TreeId);
                _segments = result.DataTreeSegments.ToList();
                _compute = _mstand.GetCompute(dbh).GetComputedTree((int)TreeId);
                if (_compute != null)
                {
                    ((ComputeTree)_compute).SetSegments(_segments);
                }
            }
            else
            {
                _segments = null;
                _compute = null;
            }

            // settree clears IsGrown's companion state and plot/segment managers; IsGrown is set
            // only after, so settree always runs against the old flag.
            settree(result); // for not-grown tree
            IsGrown = false;

            return true;
        }

        /// <summary>
        /// Manage a new tree
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="dbh"></param>
        /// <returns></returns>
        public bool SetNewTree(DataTreeMain tree, DbHandler dbh)
        {
            Logger.add($"SETTING NEW TREE. {tree.Id}");
            settree(tree);
            _segments = null;
            _compute = null;
            AddingNewTree = false;
            // A new tree is recorded as added-but-unsaved; AnyChanges makes the next Save run even
            // without field edits, while AddedNewTree makes Save remove it first unless an edit
            // succeeds.
            AddedNewTree = true;
            AnyChanges = true;

            return true;
        }

        /// <summary>
        /// Sets the current metadata record whose id is specified, as a tree that HAS been "grown".
        ///     Returns true if the manager is set as a result of this call. The manager does not reset if a tree with the 
        ///     specified Id has already been set.
        /// </summary>
        /// <param name="TreeId"></param>
        public bool SetGrownTree(int? TreeId, DbHandler dbh, GrowthHandler dg)
        {
            // The mirror of the not-grown check: a grown tree with the same Id is not reloaded,
            // but a plain tree with that Id is replaced by its grown copy.
            if (_Id == TreeId && IsGrown)
            {
                return false;
            }

            // ...set tree and record as grown
            var grown = _mstand.GetGrown(dbh);
            // TreeId is cast without a null check, so a null Id throws here unless GetGrown
            // returns null.
            _compute = grown?.GetComputedTree((int)TreeId);
            var tree = _compute?.DbData();
            if (tree != null)
            {
                // The computed grown tree is detached from the tree set so edits to it are not
                // written back when the main database saves.
                dbh._One8Handler.Trees.DetachEntity(tree);
            }
            else
            {
                // Without a grown compute, the stored tree is read as the fallback, and segments
                // come from the growth database below.
                tree = dbh._One8Handler.Trees.ReadOne((int)TreeId);
            }

            _segments = _compute?.DbSegments ?? dg.GrownSegments.GetFromParent((int)TreeId);
            settree(tree);
            IsGrown = true;

            return true;
        }

        /// <summary>
        /// Refreshes the compute tree saved by the manager, if not null
        /// </summary>
        /// <param name="db"></param>
        public void Refresh(One8Handler db)
        {
            if (!IsGrown)
            {
                // The reread result is discarded; a null _Id on a not-grown tree throws on this
                // cast.
                _rdr.GetTree(db, (int)_Id);
            }

            _compute?.ReCompute(db, _opt_c);
        }

        /// <summary>
        /// Sets meta data for the specified tree, clearing segment-data
        /// </summary>
        /// <param name="tree"></param>
        private void settree(DataTreeMain tree)
        {
            _Id = tree?.Id;
            _data = tree;
            RegenPlot = false;
            var pf = _data?.PlotFactorInput;

            if (pf != null)
            {
                var pfType = _edtr.validTree.isValidSamplingType(pf);
                // Only Radius and Strip sampling types mark the plot as regenerated; an invalid
                // or unknown plot factor leaves RegenPlot false.
                RegenPlot = (pfType != null)
                    ? (((PfType)pfType).Equals(PfType.Radius) || ((PfType)pfType).Equals(PfType.Strip))
                    : false;
            }

            // A null tree passes a null plot to the plot manager.
            _mplot.SetPlot(_data?.DataPlotMain);
            _mseg.Clear();
        }

        /// <summary>
        /// Removes the fake Id record inserted during creation of new tree, then saves
        /// </summary>
        /// <param name="db"></param>
        public void RemoveGhostTree(One8Handler db)
        {
            Logger.add("REMOVING GHOST TREE.");
            removeGhostTree(db);
            Save(db);
        }

        /// <summary>
        /// Deletes the tree object from the db and cached lists all while removing it from the index
        /// </summary>
        /// <param name="db"></param>
        private void removeGhostTree(One8Handler db)
        {
            AddedNewTree = false;

            // With no Id there is nothing in the database or index to remove, but AddedNewTree is
            // still cleared above.
            if (_Id == null)
            {
                return;
            }

            // remove previous new tree from the index first: the focus that moves off its row
            // sets another tree, whose lookup a pending delete would refuse
            var ghost = _data;
            _refresher.RemoveGhostTree((int)_Id);

            // remove fake tree: deletes tree from db and removes segments from cached tables
            _crudder.DeleteTree(db, ghost, true);
        }

        /// <summary>
        /// Resets the current meta-data record
        /// </summary>
        public void Clear()
        {
            _Id = null;
            _data = null;
            _compute = null;
            _wipNewTree = null;
            _segments = null;
            AddingNewTree = false;
            AddedNewTree = false;
        }

        /// <summary>
        /// Deletes the specified tree from the db
        /// </summary>
        /// <param name="tree"></param>
        public void DeleteTree(One8Handler db, DataTreeMain tree)
        {
            Logger.add($"DELETING TREE. {tree.Id}");
            // remove from the grown DB if needed
            if (_stand.AnyGrowth)
            {
                // The growth database is opened only for stands with growth and closed at the end
                // of the block, before the main tree is deleted.
                using (GrowthHandler dg = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler)
                {
                    _crudder.DeleteGrownTree(dg, tree.Id, (int)_stand._Id);
                }
            }

            // can now DELETE FROM original tree table
            _crudder.DeleteTree(db, tree);
        }

        /// <summary>
        /// Removes a segment from the current tree data context
        /// </summary>
        /// <param name="seg"></param>
        public void RemoveSegment(DataTreeSegment seg)
        {
            Logger.add($"DELETING SEGMENT. {seg.Id}");
            _data.DataTreeSegments.Remove(seg);
            _segments.Remove(seg);
        }

        /// <summary>
        /// Adds a <see cref="DataTreeSegment"/> to the segment list
        /// </summary>
        /// <param name="seg"></param>
        /// <param name="dbh"></param>
        public void AddCruisedSegment(DataTreeSegment seg, DbHandler dbh)
        {
            // Adding a segment first tries to build the compute tree; if required columns are
            // still missing it stays null and the segment goes only to the tree data and segment
            // list.
            if (_compute == null)
            {
                RecomputeIfReady(dbh);
            }
            if (_compute == null)
            {
                ErrorHandler.LogError("Compute Tree is still null!");
            }

            // The compare is against false so a null compute or null segment list skips the add
            // rather than throwing.
            if (_compute?.DbSegments?.Contains(seg) == false)
            {
                _compute.DbSegments.Add(seg);
            }
            if (!_data.DataTreeSegments.Contains(seg))
            {
                _data.DataTreeSegments.Add(seg);
            }

            // When _segments was null it takes the compute's list itself, so the later add to
            // _segments can be a no-op after the compute add above.
            if (_segments == null)
            {
                _segments = _compute?.DbSegments ?? new List<DataTreeSegment>();
            }

            if (!_segments.Contains(seg))
            {
                _segments.Add(seg);
            }
        }

        /// <summary>
        /// Makes new db record and prepopulates with most recent input row (this is the old one, which must be assigned the percent value)
        /// </summary>
        /// <param name="plot"></param>
        /// <param name="oldtree"></param>
        /// <returns></returns>
        public DataTreeMain MakeNewDbTree (DataPlotMain plot, DataTreeMain oldtree)
        {
            DataTreeMain newtree =_edtr.edit.addTree(plot);
            // Every tree made here is flagged as a count tree before values are copied down from
            // the previous row.
            newtree.IsCountTree = true;
            DragDown.PrePopulate(_edtr.edit, newtree, oldtree, _stand._data, _opt_columns);

            return newtree;
        }

        /// <summary>
        /// Constructs a ReadTreeDetails DTO from the data tree argued
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static ReadTreeDetails MakeNewTreeDetails(DataTreeMain tree, DataPlotMain plot)
        {

            return new ReadTreeDetails()
            {
                TreeId = tree.Id,
                TreeNumber = tree.TreeNumber,

                PlotFactor = tree.PlotFactorInput,
                Age = (int?)tree.DataStandTreeAge?.Age,
                AgeCode = tree.DataStandTreeAge?.AgeCode,
                Species = tree.SpcsAbrv,
                Count = (int?)tree.TreeCount,
                Dbh = tree.Dbh,
                FormPoint = tree.FormPoint,
                FormFactor = (int?)tree.FormFactor,

                TDF = tree.TopDiameterFractionCode,
                CP = tree.T1CrownPos,
                CR = tree.T2CrownRatio,
                VI = tree.T3Vigor,
                DA = tree.T4Damage,
                UD = tree.T5UserDefined,

                PlotId = plot.Id,
                PlotNumber = plot.PlotNumber,
                StandId = plot.DataStandMainId
            };
        }

        /// <summary>
        /// Copies the values set in the form record into the current tree, then saves
        /// </summary>
        /// <param name="data"></param>
        public void UpdateCurrentTree(One8Handler db, FormsRdRecord data)
        {
            if (data == null) { return; }

            // Save copied calculated data into boxes
            _data.BoleHeight = data.BoleHeight != null ? (double?)data.BoleHeight : _data.BoleHeight;
            _data.Dbh = data.Dbh != null ? (double?)data.Dbh : _data.Dbh;
            _data.FormFactor = data.FF != null ? data.FF : _data.FormFactor;
            _data.FormPoint = data.Fp != null ? (double?)data.Fp : _data.FormPoint;
            _data.TotalHeight = data.TotalHeight != null ? (double?)data.TotalHeight : _data.TotalHeight;
            _data.TopDiameterFractionCode = data.TDF != null ? data.TDF : _data.TopDiameterFractionCode;
            _data.T2CrownRatio = data.CrownRatio != null ? data.CrownRatio.ToString() : _data.T2CrownRatio;

            AnyChanges = true;
            Save(db);
        }

        /// <summary>
        /// Returns the index of of the first row containing the plot (the current tree's plot by default)
        /// </summary>
        /// <returns></returns>
        public int? getPlotStartInDataSource(List<ComboTree12Seg> ds, int? pid = null)
        {
            var list = ds.Select(x => x.tree.PlotId).ToList();
            int id = pid == null
                ? _data.DataPlotMainId
                : (int)pid;

            return getStart(list, id);
        }

        /// <summary>
        /// Returns the index of of the last row containing the plot (the current tree's plot by default)
        /// </summary>
        /// <returns></returns>
        public int? getPlotEndInDataSource(List<ComboTree12Seg> ds, int? pid = null)
        {
            var list = ds.Select(x => x.tree.PlotId).ToList();
            int id = pid == null
                ? _data.DataPlotMainId
                : (int)pid;

            return getEnd(list, id);
        }

        /// <summary>
        /// Returns the index of of the first row containing the plot (the current tree's plot by default)
        /// </summary>
        /// <returns></returns>
        public int? getPlotStartInDataSource(List<ComboTreeForEdits> ds, int? pid = null)
        {
            var list = ds.Select(x => x.tree.PlotId).ToList();
            int id = pid == null
                ? _data.DataPlotMainId
                : (int)pid;

            return getStart(list, id);
        }

        /// <summary>
        /// Returns the index of of the last row containing the plot (the current tree's plot by default)
        /// </summary>
        /// <returns></returns>
        public int? getPlotEndInDataSource(List<ComboTreeForEdits> ds, int? pid = null)
        {
            var list = ds.Select(x => x.tree.PlotId).ToList();
            int id = pid == null
                ? _data.DataPlotMainId
                : (int)pid;

            return getEnd(list, id);
        }

        /// <summary>
        /// Returns the index of the first row in the datasource, from the start of the plot group, whose TreeNumberGroup matches the one specified
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public int? getTreeStartInDataSource(List<ComboTreeForEdits> ds, string PlotNumberGroup, string TreeNumberGroup)
        {
            List<string> list1 = ds?.Select(x => x.PlotNumberGroup).ToList();
            var PlotStart = list1?.IndexOf(PlotNumberGroup);

            // A missing plot gives -1 and returns null; when ds is null, PlotStart is null, both
            // compares are false, and the null list is handled below.
            if (PlotStart < 0 || PlotStart >= list1.Count())
            {
                return null;
            }

            List<string> list = ds?.Select(x => x.TreeNumberGroup).ToList();

            if (list == null)
            {
                return default;
            }

            // The tree group is searched only from the plot's first row onward, so a matching tree
            // group in an earlier plot is ignored.
            return list.IndexOf(TreeNumberGroup, (int)PlotStart);
        }

        public int? getTreeCountInDataSource(List<ComboTreeForEdits> ds, int TreeId)
        {
            if (ds == null)
            {
                return default;
            }

            return ds.Count(x => x.tree.TreeId == TreeId);
        }

        /// <summary>
        /// Returns the index of the first row in the datasource whose TreeId matches the one specified
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public int? GetTreeStartInDataSource(List<ComboTreeForEdits> ds, int TreeId)
        {
            var val = ds != null
                ? ds.FirstOrDefault(x => x.tree.TreeId == TreeId)
                : default;

            // With no match, IndexOf(null) on rows that are never null returns -1, not null.
            return ds?.IndexOf(val);
        }

        /// <summary>
        /// Returns the index of the first row in the datasource whose SegId matches the one specified
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public int? GetSegmentStartInDataSource(List<ComboTreeForEdits> ds, int SegId)
        {
            var val = ds != null
                ? ds.FirstOrDefault(x => x.seg?.Id == SegId)
                : default;

            return ds?.IndexOf(val);
        }

        public int? GetTreeStartInDataSource(List<ComboTree12Seg> ds, int TreeId)
        {
            var val = ds != null
                ? ds.FirstOrDefault(x => x.tree.TreeId == TreeId)
                : default;

            return ds?.IndexOf(val);
        }

        /// <summary>
        /// Returns index of neighbouring tree in plot
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="TreeId"></param>
        /// <returns></returns>
        public int? GetIndexOfNeighbourInDataSource(List<ComboTree12Seg> ds, int TreeId)
        {
            // A list of one row has no neighbour; a null list passes this check and returns null
            // at the row lookup below.
            if (ds?.Count <= 1)
            {
                return null;
            }

            var row = ds != null
                ? ds.FirstOrDefault(x => x.tree.TreeId == TreeId)
                : default;

            if (row == null)
            {
                return null;
            }

            var idx = getIndexNextTreeInPlot(ds, row);

            return idx ?? getIndexNextPlot(ds, row);
        }

        ///<inheritdoc cref="GetIndexOfNeighbourInDataSource"/>
        private int? getIndexNextTreeInPlot(List<ComboTree12Seg> ds, ComboTree12Seg row)
        {
            int pid = row.tree.PlotId;
            int? tnum = row.tree.TreeNumber;
            int idx = ds.IndexOf(row);

            // The row above is preferred, then the row below, and only rows of the same plot
            // count.
            if (idx > 0 && ds[idx - 1].tree.PlotId == pid)
            {
                return idx - 1;
            }
            else if  (idx + 1 < ds.Count && ds[idx + 1].tree.PlotId == pid)
            {
                return idx + 1;
            }

            return default;
        }

        ///<inheritdoc cref="GetIndexOfNeighbourInDataSource"/>
        private int? getIndexNextPlot(List<ComboTree12Seg> ds, ComboTree12Seg row)
        {
            int k = ds.IndexOf(row);

            // No same-plot neighbour: take the row above, or row 1 when the tree is first. For a
            // one-plot-one-row list of two rows, k=0 gives 1.
            return k > 0 ? (k - 1) : (k + 1);
        }

        /// <summary>
        /// Returns index of neighbouring tree in plot
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="TreeId"></param>
        /// <returns></returns>
        public int? GetIndexOfNeighbourInDataSource(List<ComboTreeForEdits> ds, int TreeId)
        {
            // Returns null when every row belongs to this tree. A null ds throws here before the
            // later null checks.
            if (!ds.Any(x => x.tree.TreeId != TreeId))
            {
                return null;
            }

            var row = ds != null
                ? ds.FirstOrDefault(x => x.tree.TreeId == TreeId)
                : default;

            if (row == null)
            {
                return null;
            }

            var idx = getIndexNextTreeInPlot(ds, row);

            return idx ?? getIndexNextPlot(ds, row);
        }

        ///<inheritdoc cref="GetIndexOfNeighbourInDataSource"/>
        private int? getIndexNextTreeInPlot(List<ComboTreeForEdits> ds, ComboTreeForEdits row)
        {
            int pid = row.tree.PlotId;
            int? tnum = row.tree.TreeNumber;
            int idx = ds.IndexOf(row);

            if (idx > 0 && ds[idx - 1].tree.PlotId == pid)
            {
                return idx - 1;
            }
            
            // see if it's not the last element...
            var tid = row.tree.TreeId;
            // One tree can span several rows (one per segment), so the row after its block is idx
            // + count; e.g. idx 4 with 3 rows gives 7. This assumes the tree's rows are
            // contiguous.
            var count = ds.Count(x => x.tree.TreeId == tid);
            if (idx + count < ds.Count && ds[idx + count].tree.PlotId == pid)
            {
                return idx + count;
            }

            return default;
        }

        ///<inheritdoc cref="GetIndexOfNeighbourInDataSource"/>
        private int? getIndexNextPlot(List<ComboTreeForEdits> ds, ComboTreeForEdits row)
        {
            int pid = row.tree.PlotId;

            // it's the first element, get the next
            var oldrow = ds.FirstOrDefault(x => x.tree.PlotId == pid);
            int k = ds.IndexOf(oldrow);

            // Falls back to the row before the plot's first row, or, when the plot starts the
            // list, the first row of any other plot.
            return k > 0 
                ? (k - 1) 
                : ds.IndexOf(ds.FirstOrDefault(x => x.tree.PlotId != pid));
        }

        /// <summary>
        /// Gets the start of the plot by index
        /// </summary>
        /// <param name="list"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private int? getStart(List<int> list, int id)
        {
            return list?.IndexOf(id);
        }

        ///<inheritdoc cref="getPlotEndInDataSource"/>
        private int? getEnd(List<int> list, int id)
        {
            var start = getStart(list, id);
            // The end is start plus count, one past the last row: a plot at rows 2..4 gives 2+3=5.
            // Rows of the plot must be contiguous for this to hold, and a missing plot gives
            // -1+0=-1.
            var count = list?.Where(x => x == id)?.Count();

            if (start == null || count == null)
            {
                return default;
            }

            return ((int)start + (int)count);
        }

        #region - - save - -

        /// <summary>
        /// Saves any dirty current tree
        /// </summary>
        public int? Save(One8Handler db)
        {
            // A placeholder tree is always deleted and saved before pending edits are flushed;
            // AnyChanges is cleared here, so edits flagged before the removal are dropped and only
            // later edits reach finalizeTree.
            if (AddedNewTree)
            {
                removeGhostTree(db);
                db.TrySave();
                AnyChanges = false;
            }

            // finalizeTree runs before TrySave so the stored row holds finalized values, and the
            // stand is flagged for recompute before MarkEdited records the edit.
            if (AnyChanges)
            {
                _edtr.edit.finalizeTree(_data);
                if (_mstand != null) { _mstand.NeedsRecompute = true; }

                db.TrySave();
                _mstand?.MarkEdited(db);
                AnyChanges = false;
            }

            return _data?.Id;
        }

        #endregion

        /// <summary>
        /// Calls IsMyEdit for the current TreeEditManager, parsing the fieldname given
        /// </summary>
        /// <param name="fieldname"></param>
        /// <returns></returns>
        public bool IsMyEdit(string fieldname)
        {
            var field = ParseCore.ParseMemberName(fieldname);
            return _edtr.validTree.IsMyEdit(field);
        }

        /// <summary>
        /// Attempts to save a valid edit to the specified tree. Sets AnyChanges, and AddedNewTree if needed.
        /// 
        /// Returns:
        /// true (value edited) 
        /// false (value set to invalid)
        /// null (value unset error)
        /// </summary>
        /// <param name="fieldname"></param>
        /// <param name="val"></param>
        /// <param name="db"></param>
        /// <param name="errors"></param>
        /// <param name="SkipErrors"></param>
        /// <returns></returns>
        public bool? ValidatedEdits(One8Handler db, string fieldname, object val, Errors errors = null, bool SkipErrors = false)
        {
            // A tree with at least one segment must keep one segment during validation; SkipErrors
            // turns this rule off. A null segment list counts as zero segments.
            bool needsOneSegment = SkipErrors ? false : _segments?.Count > 0;

            bool? validateResult = _edtr.validTree.ValidateEdits (_data, _stand._data, db, AddedNewTree, fieldname, val, errors, needsOneSegment);

            // Both false (invalid value) and null (unset error) return unchanged, and AnyChanges
            // is left as it was.
            if (validateResult != true)
            {
                return validateResult;
            }

            AnyChanges = true;
            // A successful edit turns the placeholder into a real tree, so clearing AddedNewTree
            // here stops Save from deleting it as a ghost.
            AddedNewTree = false;
            return true;
        }

        /// <summary>
        /// Either continues compute on plot, if compute exists, or creates new one
        /// </summary>
        /// <returns></returns>
        public IComputeTree RecomputeIfReady(DbHandler dbh, Errors errors = null)
        {
            if (_compute == null)
            {
                // A compute tree is created only once all required columns are filled; until then
                // null is returned and callers keep working without computed values.
                if (_edtr.validTree.anyMissingColumns(_data, _segments, false))
                {
                    return null;
                }

                // AddTree may also return null, in which case nothing is recomputed and _compute
                // stays null.
                _compute = _stand.GetCompute(dbh).AddTree(dbh._One8Handler, _opt_c, _data);
                if (_compute == null)
                {
                    return null;
                }
            }

            _compute.ReCompute(dbh._One8Handler, _opt_c, _data);

            return _compute;
        }

        public bool? ValidateBeforeSave(Errors errors = null)
        {
            return true;
        }

        #endregion
    }
}
