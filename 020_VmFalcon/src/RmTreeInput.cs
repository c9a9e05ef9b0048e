/*
 * Handles right-click Add Tree, Delete Tree and Clear Segment on a grid whose rows each combine a
 * tree with segment columns, working through the plot, tree and segment managers. prepDelete comes
 * first. It either drops an unfinished new tree, or works out the row markers for a tree delete or
 * the segment number from the focused column, then takes snapshots of the tree, segment and
 * compute objects that doDelete uses. Adds and segment clears save through doSave, and deletes ask
 * the refresher to resync the grid. doSort reorders rows by plot and tree number and refocuses on
 * the current tree.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Db_Two2;
using BllCompute;
using DbAccess;
using input = Db_Two2;

namespace VmFalcon
{
    public class RmTreeInput : RightMouseHandler
    {
        //managers 
        private MetaPlot _plotmanager;
        private MetaTree _treemanager;
        private MetaSegment _segmentmanager;

        //delete markers
        private int? _delstart;
        private int _delcount;
        private int? _delnext;
        /// <summary>
        /// Segment number parsed from the focused column name; only genDelSegMarkers assigns it.
        /// </summary>
        private int? _delsegnum;
        private input.DataTreeSegment _delseg;
        private input.DataTreeMain _deltree;
        private ComputeTree _delComputeTree;
        private VmRefreshTreeInput _refresher;
        /// <summary>
        /// The tree that was current when an add began; doAdd places the new tree in its plot.
        /// </summary>
        private input.DataTreeMain _old_Tree;


        public RmTreeInput(IDbHandler dbh, MetaStand standmanager, BindingSource binding,
            DevExpress.XtraGrid.Views.Grid.GridView gv,
            VmRefreshTreeInput refresher,
            MetaPlot plotmanager, MetaTree treemanager, MetaSegment segmentmanager
        ) : base(dbh,
            standmanager, binding, gv)
        {
            _plotmanager = plotmanager;
            _treemanager = treemanager;
            _segmentmanager = segmentmanager;
            _refresher = refresher;
        }


        public void Init()
        {
            AddMenuItem("Add Tree", RightMouseMenuAction.Add);
            AddMenuItem("Delete Tree", RightMouseMenuAction.Delete);
            AddMenuItem("Clear Segment", RightMouseMenuAction.Delete);
        }


        /// <summary>
        /// Used by doAdd and clearSegment; removeTree does not call it.
        /// </summary>
        protected override void doSave()
        {
            _standmanager.MarkEdited(_db);
            _treemanager.Save(_db);
            _standmanager.NeedsRecompute = true;
        }

        protected override void reframeView()
        {
            _refresher.ReframeView();
        }

        protected override bool? prepDelete(string caption)
        {
            var ds = _binding.DataSource as List<DTOs.ComboTree12Seg>;
            if (ds == null)
                return null;

            // An unfinished new tree is removed rather than deleted, and null is returned so none
            // of the delete markers below are stored for this click.
            if (_treemanager.AddedNewTree)
            {
                _treemanager.RemoveGhostTree(_db);
                return null;
            }


            // Any caption other than Delete Tree, including Clear Segment, takes the segment path.
            var result = caption == "Delete Tree" ? genDelTreeMarkers(ds) : genDelSegMarkers(ds);
            if (result == null)
                return null;


            //Possibly delete's _delsegnum marker kicks off a reset on the stand data
            //back to a prior state. And possibly switching modes, making edits possible. or unposs.
            if (_delsegnum != null && _segmentmanager.NeedSwitch(_delsegnum.Value))
                _segmentmanager.SwitchSegment(_dbh, (int) _delsegnum);
            // The segment switch above runs before these snapshots are taken, so _delseg and the
            // captured tree objects reflect the manager state after any switch.
            _delstart = result.Value.Item1;
            _delcount = result.Value.Item2;
            _delnext = result.Value.Item3;

            _deltree = _treemanager._data;
            _delseg = _segmentmanager?._data;
            _delComputeTree = (ComputeTree) _treemanager._compute;
            return true;
        }




        /// <summary>
        /// Finds the deleted tree's row, the first row of its plot and the plot's row count, then
        /// picks the row to focus next. Example: if a plot fills rows 3 to 5, deleting row 3 gives
        /// next 4, and deleting row 5 gives next 4. A one-tree plot at row 3 gives next 2. Row 0
        /// gives next 1 unless the list has a single row, which gives null.
        /// </summary>
        private (int?, int, int?)? genDelTreeMarkers(List<DTOs.ComboTree12Seg> ds)
        {
            var treeid = _treemanager._data.Id;
            var treerow = ds.FirstOrDefault(x => x.tree.TreeId == treeid);
            // The first row in list order with the same plot id is treated as the plot's start,
            // which depends on each plot's rows being contiguous as doSort keeps them.
            var plotrow = ds.FirstOrDefault(x => x?.tree?.PlotId == treerow?.tree?.PlotId);
            if (plotrow == null || treerow == null)
                return null;

            var dcount = 1;
            var pcount = ds.Count(x => x.tree.PlotId == plotrow.tree.PlotId);
            var delstart = ds.IndexOf(treerow);
            var plotstart = ds.IndexOf(plotrow);
            int? next =ds.Count == 1
                ? null :
                delstart == 0 ? delstart + dcount : 
                delstart == plotstart && dcount < pcount ? delstart + dcount : delstart - 1;
            return (delstart, dcount, next);
        }


        /// <summary>
        /// Clearing a segment keeps the row, so no row markers are returned and only _delsegnum is
        /// set. Null is returned when no column is focused or its name yields no segment number.
        /// </summary>
        private (int?, int, int?)? genDelSegMarkers(List<DTOs.ComboTree12Seg> list)
        {
            var sname = _gv.FocusedColumn?.FieldName;
            if (sname == null)
                return null;
            _delsegnum = MetaSegment.parseSegNum(sname);
            if (_delsegnum == null)
                return null;
            return (null, 0, null);
        }


        protected override (int, int)? getDeleteMarkers(string caption)
        {
            return _delstart == null ? null : (_delstart.Value, _delcount);
        }


        protected override int? getDeleteNext(string caption)
        {
            return _delnext;
        }

        /// <summary>
        /// Only the two named captions act; any other caption just sets AnyChanges.
        /// </summary>
        protected override void doDelete(string caption)
        {
            _treemanager.AnyChanges = true;

            switch (caption)
            {
                case "Delete Tree":
                    removeTree();
                    break;
                case "Clear Segment":
                    clearSegment();
                    break;
            }
        }

        private void clearSegment()
        {
            _segmentmanager.ClearSegmentDbData();
            // A segment number outside 1 to 12 leaves this bound row object unchanged.
            var dsplaced = _binding.Current as DTOs.ComboTree12Seg;
            switch (_delsegnum) //eg 1 for seg1--affects the object wrapped by _binding.Current
            {
                case 1:
                    dsplaced.seg1 = null;
                    break;
                case 2:
                    dsplaced.seg2 = null;
                    break;
                case 3:
                    dsplaced.seg3 = null;
                    break;
                case 4:
                    dsplaced.seg4 = null;
                    break;
                case 5:
                    dsplaced.seg5 = null;
                    break;
                case 6:
                    dsplaced.seg6 = null;
                    break;
                case 7:
                    dsplaced.seg7 = null;
                    break;
                case 8:
                    dsplaced.seg8 = null;
                    break;
                case 9:
                    dsplaced.seg9 = null;
                    break;
                case 10:
                    dsplaced.seg10 = null;
                    break;
                case 11:
                    dsplaced.seg11 = null;
                    break;
                case 12:
                    dsplaced.seg12 = null;
                    break;
            }

            // The database delete and the manager's removal both use the segment captured in
            // prepDelete, and the tree data is saved before the resync reads the stand compute.
            _crudder.DeleteSegment(_db, _delseg, false);
            _treemanager.RemoveSegment(_delseg);
            doSave();
            var compute = _standmanager.GetCompute(_dbh);
            _refresher.ResyncViewOnSegDeletes(_db, compute, _delComputeTree);
        }

        private void removeTree()
        {
            // The plot is read before DeleteTree, so the tree can then be removed from that plot's
            // DataTreeMains in memory.
            var p = _deltree.DataPlotMain;
            _treemanager.DeleteTree(_db, _deltree);
            p.DataTreeMains.Remove(_deltree);

            //resync view
            var compute = _standmanager.GetCompute(_dbh);
            _refresher.ResyncViewOnTreeDeletes(_dbh, compute, _delComputeTree);
        }

        protected override bool prepAdd(string caption)
        {
            if (_treemanager.AddedNewTree)
            {
                MessageBox.Show("Already editing a new tree.");
                return false;
            }
            _old_Tree = _treemanager._data;
            return true;
        }

        protected override string doAdd(string caption)
        {
            _treemanager.AnyChanges = true;
            _treemanager.AddingNewTree = true;
            // With no previous tree, the plot manager's current plot is used.
            var current = _old_Tree?.DataPlotMain ?? _plotmanager._data;
            var newtree = _treemanager.MakeNewDbTree(current, _old_Tree);
            // The new tree is saved before it is stored as _wipNewTree and written into the
            // current bound row.
            doSave();
            _treemanager._wipNewTree = newtree;
            var newtreedetails = MetaTree.MakeNewTreeDetails(newtree, current);
            var d = _binding.Current as DTOs.ComboTree12Seg;
            d.tree = newtreedetails;
            var method = _treemanager.getFocusColumn();
            // Returns the manager's focus column name, or tree.Species when it gives none.
            return method ?? "tree.Species";
        }

        protected override int? getRefreshStartIndex(string caption)
        {
            switch (caption)
            {
                case "Add Tree":
                    return null;
                case "Clear Segment":
                    // After a Clear Segment prep this is null, because genDelSegMarkers supplies
                    // no start index.
                    return _delstart;
                case "Delete Tree":
                    return getPlotStart();
                default:
                    return null;
            }
        }

        private int? getPlotStart()
        {
            var ds = _binding.DataSource as List<DTOs.ComboTree12Seg>;
            if (ds == null)
                return null;
            var id = _treemanager?._data?.DataPlotMain?.Id;
            return _treemanager?.getPlotStartInDataSource(ds, id);
        }

        protected override int getRefreshCount(string caption)
        {
            switch (caption)
            {
                case "Clear Segment":
                    return 1;
                case "Delete Tree":
                    // Counts every tree of the current tree's plot, matching the plot-wide start
                    // from getPlotStart; it is 0 when any link in the chain is null.
                    return _treemanager?._data?.DataPlotMain?.DataTreeMains?.Count() ?? 0;
                default:
                    return 0;
            }
        }


        protected override void doSort(string caption)
        {
            //specialized sorter to maintain the hierarchical style.
            var ds = _binding.DataSource as List<DTOs.ComboTree12Seg>;
            if (ds == null)
                return;
            // Sorting by plot and then tree number keeps each plot's trees contiguous, which the
            // plot-start index logic depends on. The focus goes to the new tree's row, which the
            // rebind leaves at the old row index.
            var temp = ds.OrderBy(x => x.tree?.PlotNumber)
                .ThenBy(y => y.tree?.TreeNumber)
                .ToList();
            _binding.DataSource = temp;
            // FindIndex gives -1 when no row holds the current tree id.
            _gv.FocusedRowHandle = _gv.GetRowHandle(temp.FindIndex(x => x.tree?.TreeId == _treemanager._Id));
        }
    }
}
