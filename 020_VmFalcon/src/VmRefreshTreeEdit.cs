/*
 * Keeps a DevExpress segment grid and its BindingSource in step with tree and segment edits, where
 * the bound list holds one ComboTreeForEdits row per segment, grouped by plot and tree. Init must
 * run first, since every other method reads the stored binding, grid view and error handler. Edit
 * and delete handlers recompute the affected tree, write the results back into the rows, run the
 * error checks, and then either fully regroup the grid or refresh only that tree's rows.
 * ResyncEdits also returns the value the grid cell should show after the edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BllCompute;
using Common;
using DbAccess;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Db_Two2;
using DTOs;

namespace VmFalcon
{
    public class VmRefreshTreeEdit:BaseVmRefresh
    {
        #region fields
        /// <summary>
        /// Its GetSegmentFooters builds the footer totals each time reloadView runs.
        /// </summary>
        VmfCompute _vmCompute = new VmfCompute();
        /// <summary>
        /// Receives those footer totals through EditSummaries on every reloadView.
        /// </summary>
        VmfSummarize _vmSummarize = new VmfSummarize();
        #endregion

        #region gui refresh

        BindingSource _binding;
        VmMessageSegment _vmErrorHandler;
        CustomGridView _gv;
        /// <summary>
        /// Stores the shared references; until this runs, _binding and _gv are null and every other
        /// method would fail on them.
        /// </summary>
        public void Init(VmMessageSegment errorhandler, CustomGridView gvSegments, BindingSource segbinding)
        {
            _vmErrorHandler = errorhandler;
            _gv = gvSegments;
            _binding = segbinding;
        }

        public void ReframeView()
        {
            // Position 0 means the first row is current, and the view is then left as it is.
            if (_binding.Position == 0)
            {
                return;
            }
           ReframeView(_gv, false);
        }
        /// <summary>
        /// Removes the first row whose segment id and GrownSegment flag both match, so a grown and
        /// a non-grown row for the same segment id are told apart.
        /// </summary>
        public void RemoveGhostSegment(int segId, bool IsGrown)
        {
            if (!(_binding.DataSource is List<ComboTreeForEdits> children))
            {
                return;
            }

            var foundSegVm = children.FirstOrDefault(x => x.seg?.Id == segId && x.GrownSegment == IsGrown);
            if (foundSegVm == null)
            {
                return;
            }

            var ind = children.IndexOf(foundSegVm);
            if (ind<0 || ind>=children.Count)
            {
                return;
            }
            //remove the ghost seg
            var ind2 = _gv.GetRowHandle(ind);
            _gv.DeleteRow(ind2);
            // The footer totals are recalculated after the row is gone.
            _gv.UpdateSummary();
        }
        public void RemoveGhostTree(int treeId)
        {
            if (!(_binding.DataSource is List<ComboTreeForEdits> children))
            {
                return;
            }

            // Collects the list index of every row that belongs to the tree, keeping its position
            // through the indexed Select.
            var rowsToDelete = children
                .Select((x, index) =>
                    new { treeid = x.tree?.TreeId, rowIndex = index })
                .Where(x => x.treeid == treeId)
                .Select(x => x.rowIndex)
                .ToList();

            if (rowsToDelete == null || rowsToDelete.Count() <= 0)
            {
                return;
            }

            //remove the ghost tree, one child segment row at a time
            foreach (var rowIndex in rowsToDelete.OrderByDescending(x => x))
            {
                // Skips any index that lies past the end of the list once earlier rows have been
                // removed.
                if (rowIndex >= children.Count)
                {
                    continue;
                }

                var ind2 = _gv.GetRowHandle(rowIndex);
                _gv.DeleteRow(ind2);
            }

            _gv.UpdateSummary();
        }

        /// <summary>
        /// When a tree is given, it is deleted through the stand's compute object before the error
        /// checks and the full view reload run on the remaining rows.
        /// </summary>
        public void ResyncViewOnTreeDeletes(DbHandler db,MetaStand metastand,
            ComputeTree deletedtree)
        {
            if (deletedtree != null)
            {
                metastand.GetCompute(db).DeleteTree(db._One8Handler, deletedtree);
            }

            if (!(_binding.DataSource is List<ComboTreeForEdits> children))
            {
                return;
            }

            _vmErrorHandler.ShowErrors(children,db,metastand);

            //redo scrolling, grouping, whatnot
            reloadView();
        }
        public void ResyncViewOnSegmentDeletes(DbHandler dbh,
            ComputeTree deletingFromTree, MetaTree mtree,bool bForceReconstruct )
        {
            // A binding that does not hold a list of ComboTreeForEdits means there are no rows to
            // resync.
            if (!(_binding.DataSource is List<ComboTreeForEdits> children))
            {
                return;
            }
           
            //refresh summarize:
            if (mtree._Id == null)
            {
                return;
            }
            var segs = deletingFromTree.DbSegments;

            // Passes no segment id and the caller's force flag, so the metrics are refreshed for
            // the whole tree.
            Refreshes.RefreshRecomputedMetrics(mtree._Id.Value, null,
                deletingFromTree, segs, children, bForceReconstruct);

            _vmErrorHandler.ShowErrors(children,dbh,mtree);

            //redo scrolling, grouping, whatnot
            reloadView();
        }
        public void ReloadExternalEdits(DbHandler dbh, MetaTree mTree, MetaSegment mSegment,
            FormsRdRecord edits)
        {
            if (!(_binding.DataSource is List<ComboTreeForEdits> children))
            {
                return;
            }

            if (mTree._Id == null)
            {
                return;
            }

            var db = dbh._One8Handler;
            //reload the tree GUI fields one last time
           if (edits!=null)
            {
                Refreshes.ReloadTree(mTree._Id.Value, edits, children);
            }

            var cpt = mTree.RecomputeIfReady(dbh) as ComputeTree;
            // cpt is null when the tree is not ready to recompute, and dbseg is then null too.
            var dbseg = cpt?.DbSegments?.ToList();
            
            Refreshes.RefreshRecomputedMetrics(mTree._Id.Value, null,
                cpt, dbseg, children);
            _vmErrorHandler.ShowErrors(children, dbh, mTree);

            //redo scrolling, grouping, whatnot
            reloadView();
        }
        /// <summary>
        /// Order matters here: minor row edits, then the recompute, then either the plot-number
        /// resort or the metric refresh, then the error checks, then the view update. The last step
        /// returns the value for the edited cell.
        /// </summary>
        public Object ResyncEdits(DbHandler dbh,
            MetaTree mTree, MetaSegment mSegment,
            string rawdata, bool moveWithTree, string fieldname)
        {
            //synch the edits across underlying data
            if (!(_binding.DataSource is List<ComboTreeForEdits> children))
            {
                return null;
            }

            if (!(_binding.Current is ComboTreeForEdits origdata))
            {
                return null;
            }

            if (mTree._Id == null)
            {
                return null;
            }

            //ok field has been edited, this may affect the display, or computed fields etc.
            var field = ParseCore.ParseMemberName(fieldname);

            //there are a few edits that don't have a getter in VmGlobalEdits:
            minorUnderlyingEdits(mTree, field);

            var wasDashDashTree = mTree._compute?._IsDashDashTree == true;

            //must recompute children now
            var cpt = mTree.RecomputeIfReady(dbh) as ComputeTree;
            // Uses the computed segments when a compute object exists, and otherwise the tree's
            // stored segments.
            var dbseg = mTree._compute?.DbSegments ?? mTree._segments;

            //we have reconstructed the tree due to a major edit
            int? indOut = null;
            bool bReload = false;
            // A plot number edit moves the tree to another group, so it takes its own path that
            // re-sorts the list instead of refreshing metrics.
            if (field == "PlotNumber")
            {
                var (bregen, findNew) = syncOnPlotNumberEdit(mTree, children, origdata,
                    moveWithTree);
                bReload = bregen;
                indOut = findNew;

                //and since there are getters here (DbData) that are updated before tendering to Vm,
                //i simply read plot number that way
                mTree._plot.SetPlot(mTree._data.DataPlotMain);
            }
            else
            {
                (bReload,indOut) =
                    Refreshes.RefreshRecomputedMetrics(mTree._Id.Value, mSegment?._Id,
                        cpt, dbseg, children, false, mTree.IsGrown,dbh._One8Handler);
            }

            //underlying gui fields that need updating, not recomputed
            if (bReload)
            {
                // Copies the recomputed values of the edited field into the tree's row, but only
                // on a reload.
                manuallyUpdateUnderlying(field, mTree._Id.Value,
                    mTree.IsGrown, cpt, children);
            }

            //any last checks need to be done
            _vmErrorHandler.ShowErrors(children,dbh,mTree);

            //the gui grid scrolling, expansion, color issues, other preparations may be performed here
            if (bReload)
            {
                // Full regroup, scrolled to indOut when it falls inside the list.
                reloadView(indOut);
            }
            else
            {
                // Only the rows of the current plot and tree are repainted.
                refreshInPlace(mTree,children);
            }

            //inform the latest numerical edits on the mGui level, then on the grid level
            //it does need to know what kind of tree we have, for what to return
            return informUpdatedValues(mTree, mSegment, fieldname, field, rawdata);
        }

        /// <summary>
        /// Finds the first row for the tree id with a matching GrownTree flag and copies one
        /// recomputed value into it. A field not in the switch changes nothing, and a null cptree
        /// writes nulls.
        /// </summary>
        private void manuallyUpdateUnderlying(string field, int tid,
            bool bGrown,
            ComputeTree cptree,
            List<ComboTreeForEdits> deets)
        {
            var deet = deets.FirstOrDefault(x => x.tree?.TreeId == tid && x.GrownTree == bGrown);
            if (deet == null)
            {
                return;
            }

            if (deet.tree == null)
            {
                return;
            }

            var dat = cptree?._DbData;
            switch (field)
            {
                case "BoleHeight":
                    deet.tree.BoleHeight = (int?) dat?.BoleHeight;
                    break;
                case "FormFactor":
                    deet.tree.FormFactor = (int?) dat?.FormFactor;
                    break;
                case "Age":
                    deet.tree.Age = (int?) dat?.DataStandTreeAge?.Age;
                    break;
                case "Species":
                    deet.tree.Species = dat?.SpcsAbrv;
                    break;
                case "TDF":
                    deet.tree.TDF = dat?.TopDiameterFractionCode;
                    break;
                case "Dbh":
                    deet.tree.Dbh = dat?.Dbh;
                    break;
                case "FormPoint":
                    deet.tree.FormPoint = dat?.FormPoint;
                    break;
            }
        }
        /// <summary>
        /// Covers the fields whose new values are read straight from the tree's data rather than
        /// from a recompute, and writes them into the current row.
        /// </summary>
        private void minorUnderlyingEdits(MetaTree mtree, string field)
        {
            switch (field)
            {
                case "DisplayTreeHeight":
                    if (_binding.Current is ComboTreeForEdits comboD)
                    {
                        comboD.tree.TotalHeight = (int?) mtree._data.TotalHeight;
                    }
                    break;
                case "Species":
                    if (_binding.Current is ComboTreeForEdits comboS)
                    {
                        comboS.tree.Species = mtree._data.ClassesTreeSpecy.SpcsAbrv;
                    }
                    break;
                case "TDF":
                case "BoleHeight":
                    // Total height is copied into the row only when the top diameter fraction code
                    // is "0" or "00".
                    if (mtree._data.TopDiameterFractionCode == "0" ||
                        mtree._data.TopDiameterFractionCode == "00")
                    {
                        if (_binding.Current is ComboTreeForEdits comboB)
                        {
                            comboB.tree.TotalHeight = (int?) mtree._data.TotalHeight;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Example: in the trees-as-segments format with no change to that format, fieldname
        /// "segLength" with field "Length" gives true, while a seg-prefixed field such as
        /// "Diameter" gives false. Any field name that is not seg-prefixed gives true.
        /// </summary>
        bool needsReload(string fieldname, string field, ComputeTree cpt,bool wasDashDashTree)
        {
            //perform a view reload 
            //(resorting rows on group vals, rows or grouped rows appearing or deinto "billing view")
            if (field == "PlotNumber")
            {
                return true;
            }

            if (cpt==null)
            {
                return false;
            }

            // A switch into or out of the trees-as-segments format always needs a reload.
            if (cpt._IsDashDashTree != wasDashDashTree)
            {
                return true;
            }

            // Outside the trees-as-segments format, only a plot number edit gives a reload.
            if (!cpt._IsDashDashTree)
            {
                return false;
            }
            //if we are in the "trees as segs" format, differentiate which fields probably cause reload.
            if (fieldname==null || field ==null)
            {
                return true;
            }

            return (!fieldname.StartsWith("seg") || field.Equals("Length"));
        }
        (bool,int?) syncOnPlotNumberEdit(
            MetaTree mtree, List<ComboTreeForEdits> unlying,
            ComboTreeForEdits? origdata, bool doMove)
        {
            //update general ids, not section specific ones
            //and move view to new position i.e. where it authentically ranks
            var plotstr = mtree._data.DataPlotMain.PlotNumber;
            // An unchanged plot number gives (false, null), and the caller then refreshes the rows
            // in place.
            if (origdata?.tree.PlotNumber == plotstr)
            {
                return(false,null);
            }

            //the most general one, used by plot group IDs and fields
            int? ind = doMove ? 
                    mtree.GetTreeStartInDataSource(unlying, mtree._Id.Value)
                    : mtree.GetIndexOfNeighbourInDataSource(unlying, mtree._Id.Value);

            // Every row carrying this tree id is rewritten below, so all of its segments move
            // together.
            var tid = origdata.tree.TreeId; //the main field that matters here

            //don't replace the plot number group, store for later
            var tn = mtree._data.TreeNumber.Value;

            var pid = mtree._data.DataPlotMain.Id;
            foreach (var combo in unlying.Where(x => x.tree.TreeId == tid))
            {
                combo.PlotNumberGroup = plotstr;
                combo.TreeNum = tn;
                combo.tree.TreeNumber = tn;
                combo.tree.PlotNumber = plotstr;
                combo.tree.PlotId = pid;
            }
            // Assigns a new sorted list rather than sorting in place, ordered by plot group, tree
            // number, segment number and then virtual segment number, which keeps each tree's rows
            // next to each other.
            _binding.DataSource = unlying.OrderBy(x => x.PlotNumberGroup)
                .ThenBy(y => y.TreeNum)
                .ThenBy(z => z.seg?.SegmentNumber)
                .ThenBy(q => q.VirtualSegmentNumber)
                .ToList();

            return (true,ind);
        }

        void refreshInPlace(MetaTree mtree,List<ComboTreeForEdits> unlying)
        {
            if (!(_binding.Current is ComboTreeForEdits origdata))
            {
                return;
            }

            var plot = origdata.PlotNumberGroup;
            var tree =origdata.TreeNumberGroup;
            // Falls back to index 0 when the group start is not found.
            var ind = mtree.getTreeStartInDataSource(unlying, plot, tree)??0;
            var row = _gv.GetRowHandle(ind);

            // Counts the tree's rows and refreshes that many consecutive handles, which relies on
            // those rows being contiguous in the grid.
            var ct = unlying.Count(x => x.PlotNumberGroup == plot && x.TreeNumberGroup == tree);
            for (var i = 0; i < ct; i++)
            {
                _gv.RefreshRow(row + i);
            }
            _gv.ExpandAllGroups();
        }

        /// <summary>
        /// Rebuilds the footers, scrolls to nextindex when it is inside the list, and then regroups
        /// by plot and then tree.
        /// </summary>
        void reloadView(int? nextindex = null)
        {
            if (!(_binding.DataSource is List<ComboTreeForEdits> children))
            {
                return;
            }

            //reload the summary footers
            var footers = _vmCompute.GetSegmentFooters(children);
            _vmSummarize.EditSummaries = footers;

            //change the scroll position to the first of this new plot-tree pair
            if (nextindex != null && nextindex>=0 && nextindex<children.Count)
            {
                moveLocationOnGrid(_gv, nextindex.Value);
            }

            // BeginSort and EndSort wrap the grouping changes so they are applied together when
            // EndSort runs.
            _gv.BeginSort();
            _gv.ClearGrouping();
            _gv.Columns[nameof(ComboTreeForEdits.PlotNumberGroup)].GroupIndex = 0;
            _gv.Columns[nameof(ComboTreeForEdits.TreeNumberGroup)].GroupIndex = 1;
            _gv.EndSort();

            _gv.ExpandAllGroups();
        }

        /// <summary>
        /// For DisplayTreeHeight the cell value comes from the current row; any other field is left
        /// to the base class.
        /// </summary>
        protected override object? informUpdatedValues(MetaTree mtree, MetaSegment? mseg, string fieldname,string field,string rawdata)
        {
            //treat display tree ht special
            if (field == "DisplayTreeHeight")
            {
                if (_binding.Current is ComboTreeForEdits comboD)
                {
                    return comboD.DisplayTreeHeight;
                }

                return null;
            }

            return base.informUpdatedValues(mtree, mseg, fieldname,field, rawdata);
        }
        #endregion

        
    }
}
