/*
 * Keeps a banded tree grid, its BindingSource and the tree error panel in step after trees or
 * segments are edited, deleted or reloaded. Init must supply the grid, binding and error handler
 * before any other call. Each Resync method first updates the compute side: it deletes,
 * recalculates, recomputes or resyncs. It then has the error handler show errors for the rows in
 * the binding's List<ComboTree12Seg>. A plot number edit also replaces and re-sorts that list,
 * regroups the grid by plot number and moves to a chosen tree by id. It passes an id rather than
 * an index because row positions change in the new list.
 */
using BllCompute;
using Common;
using DbAccess;
using DevExpress.XtraGrid.Views.BandedGrid;
using DTOs;
using ObneBex;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VmFalcon
{
    public class VmRefreshTreeInput : BaseVmRefresh
    {
        /// <summary>
        /// The binding, error handler and grid are all set only by Init, and most methods read them
        /// without null checks.
        /// </summary>
        BindingSource _binding;
        VmMessageTree _vmErrorHandler;
        AdvBandedGridView _gv;

        VmfCompute _vmCompute = new VmfCompute();
        VmfSummarize _vmSummarize = new VmfSummarize();

        public void Init(VmMessageTree errorhandler, AdvBandedGridView gvTrees, BindingSource treebinding)
        {
            _vmErrorHandler= errorhandler;
            _gv = gvTrees;
            _binding = treebinding;
        }

        #region EditsPrep_Reframe
        /// <summary>
        /// Nothing is reframed while the binding sits on its first row.
        /// </summary>
        public void ReframeView()
        {
            if(_binding.Position == 0)
            {
                return;
            }
            base.ReframeView(_gv, true);
        }
        #endregion

        #region Deletes_Resync

        /// <summary>
        /// Finds the tree's first row in the bound list and converts its list index to a grid row
        /// handle before deleting. Nothing happens if the tree is not listed or the data source is
        /// not a List&lt;ComboTree12Seg&gt;.
        /// </summary>
        public void RemoveGhostTree(int treeId)
        {
            if(!(_binding.DataSource is List<ComboTree12Seg> underlying)) { return; }
            ComboTree12Seg row = underlying.FirstOrDefault(x => x.tree?.TreeId == treeId);
            if (row == null) { return; }
            int ourrow = underlying.IndexOf(row);
            if (ourrow >= underlying.Count) { return; }
            int currow = _gv.GetRowHandle(ourrow);
            _gv.DeleteRow(currow);
        }

        /// <summary>
        /// The tree is removed from the compute stand before errors are shown. Errors are then
        /// reshown for every distinct tree id still in the bound list.
        /// </summary>
        public void ResyncViewOnTreeDeletes(DbHandler dbh, ComputeStand cpstand, ComputeTree deletedtree)
        {
            cpstand.DeleteTree(dbh._One8Handler, deletedtree);

            if(!(_binding.DataSource is List<ComboTree12Seg> ogdata)) { return; }
            List<int> tids = ogdata.Select(x => x.tree.TreeId).Distinct().ToList();
            _vmErrorHandler.ShowErrors(cpstand, tids);
        }

        /// <summary>
        /// Same refresh as for tree deletes, but the tree is only recalculated.
        /// </summary>
        public void ResyncViewOnSegDeletes(One8Handler db, ComputeStand cpstand, ComputeTree tree)
        {
            tree.ReCalc(db);

            if (!(_binding.DataSource is List<ComboTree12Seg> ogdata)) { return; }
            List<int> tids = ogdata.Select(x => x.tree.TreeId).Distinct().ToList();
            _vmErrorHandler.ShowErrors(cpstand, tids);
        }

        #endregion

        #region Edits_Resync

        /// <summary>
        /// When edits are given, they are merged into the bound rows for the tree. The tree is then
        /// recomputed and errors are reshown. The grid is regrouped without moving the selection,
        /// because a null id skips the move.
        /// </summary>
        public void ReloadExternalEdits(DbHandler dbh, MetaTree mTree, FormsRdRecord edits)
        {
            if (!(_binding.DataSource is List<ComboTree12Seg> underlying)) { return; }

            if (mTree._Id == null) { return; }

            if(edits != null)
            {
                BllCompute.Refreshes.ReloadTree((int)mTree._Id, edits, underlying);
            }

            mTree.RecomputeIfReady(dbh, null);
            ComputeStand cpstand = mTree._stand.GetCompute(dbh);
            _vmErrorHandler.ShowErrors(cpstand, underlying);

            regroupView(null);
        }

        /// <summary>
        /// Returns null when the binding holds no List&lt;ComboTree12Seg&gt; or no current row.
        /// Otherwise the parsed field name decides which current-row values are copied. It also
        /// decides whether a plot change triggers a re-sort, before the updated values are
        /// reported.
        /// </summary>
        public object ResyncTreeEdits(DbHandler dbh, MetaTree mTree, MetaSegment mSegment, string rawdata, bool moveWithTree = false, string fieldname = null)
        {
            List<ComboTree12Seg> underlying = _binding.DataSource as List<ComboTree12Seg>;
            if (underlying == null) { return null; }
            ComboTree12Seg ogdata = _binding.Current as ComboTree12Seg;
            if (ogdata == null) { return null; }
            string strfield = ParseCore.ParseMemberName(fieldname);

            minorUnderlyingEdits(mTree, strfield);

            // A plot number edit can move the tree into another group, so the grid is regrouped
            // and moved to the tree chosen by syncOnPlotNumberEdit before the plot is set.
            if(strfield == "PlotNumber")
            {
                (bool, int?) edit = syncOnPlotNumberEdit(mTree, underlying, ogdata, moveWithTree);
                regroupView(edit.Item2);
                mTree._plot.SetPlot(mTree._data.DataPlotMain);
            }
            return informUpdatedValues(mTree, mSegment, fieldname, strfield, rawdata);
        }

        public object ResyncSegmentEdits(DbHandler dbh, MetaTree mTree, MetaSegment mSegment, string rawdata, string fieldname)
        {
            string strfield = ParseCore.ParseMemberName(fieldname);
            return informUpdatedValues(mTree, mSegment, fieldname, strfield, rawdata);
        }

        public void ResyncTreeErrors(DbHandler dbh, MetaTree mTree)
        {
            if (!(_binding.DataSource is List<ComboTree12Seg> underlying)) { return; }

            ComputeStand cpstand = mTree._stand.GetCompute(dbh);
            _vmErrorHandler.ShowErrors(cpstand, underlying);
        }

        public void ResyncStandErrors(DbHandler dbh, MetaStand stand)
        {
            if (!(_binding.DataSource is List<ComboTree12Seg> underlying)) { return; }

            stand.ResyncWithComputes(dbh);
            ComputeStand cpstand = stand.GetCompute(dbh);
            _vmErrorHandler.ShowErrors(cpstand, underlying);
        }
        #endregion

        #region EditsMinorSupports
        /// <summary>
        /// Copies only display values that the edit changes on the current row. A TDF or BoleHeight
        /// edit updates TotalHeight only when TopDiameterFractionCode is "0" or "00".
        /// </summary>
        private void minorUnderlyingEdits(MetaTree mtree, string field)
        {
            switch (field)
            {
                case "PlotFactor":
                    if(_binding.Current is ComboTree12Seg ogdata1)
                    {
                        ogdata1.tree.PlotFactor = mtree._data.PlotFactorInput;
                    }
                    break;

                case "Species":
                    if (_binding.Current is ComboTree12Seg ogdata2)
                    {
                        ogdata2.tree.Species = mtree._data.ClassesTreeSpecy.SpcsAbrv;
                    }
                    break;

                case "TDF":
                case "BoleHeight":
                    if (mtree._data.TopDiameterFractionCode == "0" || mtree._data.TopDiameterFractionCode == "00")
                    {
                        if (_binding.Current is ComboTree12Seg ogdata3)
                        {
                            ReadTreeDetails trow = ogdata3.tree;
                            trow.TotalHeight = (int?)mtree._data.TotalHeight;
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Returns (false, null) when the plot number is unchanged. Otherwise it updates the
        /// current row's plot number, plot id and tree number and binds a newly sorted list. It
        /// then returns the tree id to move to, which is either the edited tree's own start or its
        /// neighbour, depending on moveWithTree.
        /// </summary>
        private (bool, int?) syncOnPlotNumberEdit(MetaTree mtree, List<ComboTree12Seg> unlying, ComboTree12Seg origdata, bool moveWithTree)
        {
            string nooplotnum = mtree._data.DataPlotMain.PlotNumber;
            if (nooplotnum == origdata.tree.PlotNumber) { return (false, null); }//no change

            origdata.tree.PlotNumber = nooplotnum;
            origdata.tree.PlotId = mtree._data.DataPlotMain.Id;
            origdata.tree.TreeNumber = (short)mtree._data.TreeNumber;

            // In one-plot-at-a-time mode, only rows of the new plot are kept. The index from
            // GetTreeStartInDataSource or GetIndexOfNeighbourInDataSource is read against this
            // unsorted list and then turned into a tree id.
            var useroriginal = mtree._opt_ui.OnePlotAtTime ? unlying.Where(x => x.tree?.PlotNumber == nooplotnum)?.ToList() : unlying;
            var grid = useroriginal.OrderBy(x => x.tree.PlotNumber).ThenBy(y => y.tree.TreeNumber).ToList();
            _binding.DataSource = grid;
            int? thisid = moveWithTree ?
                mtree.GetTreeStartInDataSource(useroriginal, (int)mtree._Id) :
                mtree.GetIndexOfNeighbourInDataSource(useroriginal, (int)mtree._Id);
            int? nextid = thisid == null ? null : (int?)useroriginal[(int)thisid].tree.TreeId;
            return (true, nextid);
        }
        /// <summary>
        /// BeginSort and EndSort wrap the grouping reset so it is applied as one change, and then
        /// every group is expanded. The row is found again by tree id in the current data source,
        /// because the list may have just been replaced.
        /// </summary>
        private void regroupView(int? nextid)
        {
            _gv.BeginSort();
            _gv.ClearGrouping();
            _gv.Columns[BaseData.GetDataMemberName<ComboTree12Seg>(x => x.tree, x => x.PlotNumber)].GroupIndex = 0;
            _gv.EndSort();
            _gv.ExpandAllGroups();

            if (nextid == null) { return; }
            if (!(_binding.DataSource is List<ComboTree12Seg> datasource)) { return; }
            ComboTree12Seg nextRow = datasource.FirstOrDefault(x => x.tree.TreeId == nextid);
            int capRow = datasource.IndexOf(nextRow);
            moveLocationOnGrid(_gv, capRow);
        }
        #endregion

    }
}
