using BllComputeHelpers;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using static BllCompute.MergeCalculatedData;

namespace BllCompute
{
    /// <summary>
    /// Keeps grid datasource rows for a tree in step with tree edits and with compute output,
    /// either updating rows in place or rebuilding them.
    /// </summary>
    public class Refreshes
    {
        /// <summary>
        /// update datasource rows with revised tree level edits
        /// we don't care that the revisions don't reflect segments/sortiments/defects etc that don't yet exist.
        /// </summary>
        public static bool ReloadTree(int tid, FormsRdRecord edits, List<ComboTree12Seg> deets)
        {
            // Every row of the tree carries its own tree object, so each matching row is updated;
            // a tree with no rows leaves the list untouched and still returns true.
            foreach (var d in deets.Where(x => x.tree.TreeId == tid))
            {
                updateTree(d.tree, edits);
            }
            return true;
        }
        /// <summary>
        /// update datasource rows with revised tree level edits
        /// we don't care that the revisions don't reflect segments/sortiments/defects etc that don't yet exist.
        /// </summary>
        public static bool ReloadTree(int tid, FormsRdRecord edits, List<ComboTreeForEdits> deets)
        {
            foreach (var d in deets.Where(x => x.tree.TreeId == tid))
            {
                updateTree(d.tree, edits);
            }
            return true;
        }
        static void updateTree(ReadTreeDetails tt, FormsRdRecord edits)
        {
            // A null edit field means "not edited", so the row keeps its current value rather than
            // being cleared.
            tt.BoleHeight = edits.BoleHeight != null ? (int?)edits.BoleHeight : tt.BoleHeight;
            tt.Dbh = edits.Dbh != null ? (double?)edits.Dbh : tt.Dbh;
            tt.FormFactor = edits.FF != null ? (int?)edits.FF : tt.FormFactor;
            tt.FormPoint = edits.Fp != null ? (double?)edits.Fp : tt.FormPoint;
            tt.TotalHeight = edits.TotalHeight != null ? (int?)edits.TotalHeight : tt.TotalHeight;
            tt.TDF = edits.TDF != null ? edits.TDF : tt.TDF;
            // Crown ratio is held as text on the row, so the edited value is converted with
            // ToString.
            tt.CR = edits.CrownRatio != null ? edits.CrownRatio.ToString() : tt.CR;
        }

        /// <summary>
        /// updates tree edits with revised computeTreeResults
        /// we need to make sure this reflects actual db content - brand new segs for example have garbage in the length column.
        /// </summary>
        /// <param name="tid">selected tree</param>
        /// <param name="segid">current segment. Only used by Growth. Passed in by ChnageProject functions to select approprite scenarioid</param>
        /// <param name="cptree">output from computeTree</param>
        /// <param name="deets">the datasource exposed by BolelineGrid</param>
        /// <param name="bForceReconstruct">default False - die in place logic is called when number of edit rows matches output from compute tree</param>
        /// <returns>revised segment index if the datasource was reconstructed and a segment was given</returns>
        public static (bool GrowthOnly, int? segindex) RefreshRecomputedMetrics(int tid, int? segid, 
        ComputeTree cptree, List<DataTreeSegment> dbsegs, List<ComboTreeForEdits> deets, bool bForceReconstruct = false, bool bGrownTree = false, One8Handler db = null)
        {
            // Returns (false, null) whenever nothing in the datasource is changed.
            if (cptree == null) return (false, null); // nothing to do
            if (!(deets?.Count > 0)) return (false, null);

            // Origin and grown rows of the same tree share a TreeId; bGrownTree picks which set is
            // refreshed.
            var firstRow = deets.FirstOrDefault(x => x.tree?.TreeId == tid && x.GrownTree == bGrownTree); // selected tree. Origin or Grown. Use bGrownTree to select.
            if (firstRow == null) return (false, null);

            // The tree's rows are taken to be contiguous from this index, since dstcount rows from
            // here are updated or replaced.
            var j = deets.IndexOf(firstRow); // index of selected tree.
            var dstcount = deets.Count(x => x.tree?.TreeId == tid && x.GrownTree == bGrownTree);

            var t_c = cptree?.Results;
            if (t_c == null)
            {
                firstRow.DisplayTreeHeight = (float?)firstRow.tree?.TotalHeight;
                return (false, null);
            }

            if ((dbsegs?.Count ?? 0) == 0) // clearcut tree wo segments nothng to compute
            {
                firstRow.t_computes = t_c.Metrics;
                // An entered total height wins; the computed height is shown only when no positive
                // height was entered and the compute gives a positive one.
                firstRow.DisplayTreeHeight = (firstRow.tree?.TotalHeight > 0 || !(t_c?.Metrics.ComputedHeight > 0f)) ? (float?)firstRow.tree?.TotalHeight : t_c?.Metrics.ComputedHeight;
                return (false, null);
            }

            var s_c = cptree?.GetComputeSegments();
            var cpcount = s_c != null ? s_c.Length : 0;

            var cpaccsegsCount = MergeCalculatedData.CountRowsWillGenerate(dbsegs, s_c); // count how many dataordables.

            // In-place update is only valid when the rows that would be generated match the
            // existing row count, as it indexes rows and segments one to one.
            if ((!bForceReconstruct) && (cpaccsegsCount == dstcount))
            {
                refreshInPlace(deets, j, dstcount, cpcount, t_c, s_c);
                return (false, null);
            }
            else
            {
                reconstruct(deets, j, dstcount, t_c, dbsegs, s_c, bGrownTree);
                if (!segid.HasValue) return (true, null);

                // Looked up before the old rows' indices are lost, because reconstruct has already
                // replaced the rows and the segment index must be found again.
                var segrow = deets.FirstOrDefault(x => x.seg.Id == segid);
                var plotNumberGroup = firstRow.PlotNumberGroup;
                // Tree numbers are grouped as three-digit zero-padded text, e.g. 7 becomes "007",
                // to match TreeNumberGroup.
                var treeNumberGroup = firstRow.TreeNum.ToString().PadLeft(3, '0');
                var newindex = getSegmentIndexInDataSource(deets, plotNumberGroup, treeNumberGroup, segrow?.seg?.SegmentNumber);
                return (true, newindex);
            }

        }


        /// <summary>
        /// update metrics when the number of edit rows match number of ouput segments.
        /// We let mergecalculateddata.BuildEditRows re-use segments as it builds the new datasource
        /// </summary>
        static void refreshInPlace(List<ComboTreeForEdits> deets, int start, int dstcount, int cpcount, ComputeTreeResults t_c, IComputeSegment[] s_c)
        {
            var treeheight = (deets?[start].tree?.TotalHeight > 0 || !(t_c?.Metrics.ComputedHeight > 0f)) ? (float?)deets?[start].tree?.TotalHeight : t_c?.Metrics.ComputedHeight;
            // Clears every row's segment result first so rows beyond the compute output keep no
            // stale segment data.
            for (int k = 0; k < dstcount; k++) deets[start + k].s_computes = null; // no harm nulling each segments copy of the g_computes
            for (int k = 0; k < cpcount; k++)
            {
                var _seg = s_c != null ? s_c[k] : null;
                var treeseg = deets[start + k];
                // Only rows whose compute segment has no segment number take length, sort, grade
                // and board feet from the compute output.
                if (_seg._SG.SegmentNumber == null)
                {
                    var pg = _seg.DbData();
                    treeseg.seg.Length = pg.IsLengthDashDash ? "--" : pg.Length?.ToString();
                    treeseg.seg.SortCode = pg.SortCode;
                    treeseg.seg.GradeCode = pg.GradeCode;
                    treeseg.seg.BdFtPD = pg.BdFtPD;
                }
                treeseg.DisplayTreeHeight = treeheight;
                treeseg.t_computes = t_c.Metrics;
                treeseg.TreeRevenue = (double?)t_c.Revenues.PerPiece;
                treeseg.AccumulatedLen = t_c.AccumulatedLen;
                treeseg.s_computes = _seg?._SG;

            }
        }

        /// <summary>
        /// rebuild the datasource around the just edited tree
        /// </summary>
        static void reconstruct(List<ComboTreeForEdits> deets, int start, int beforecount, ComputeTreeResults t_c, List<DataTreeSegment> dbsegs, IComputeSegment[] s_c, bool bGrownTree)
        {
            var firstRow = (ComboTreeComputed)deets[start];
            var PlotNumberGroup = firstRow.PlotNumberGroup;
            var TreeNum = firstRow.TreeNum;
            var tree = firstRow.tree;
            // The shown height is carried over to the rebuilt rows, truncated to a whole number.
            var origin_tree_height = firstRow.DisplayTreeHeight != null ? (int?)firstRow.DisplayTreeHeight : null;

            // The old rows are removed before the new ones are inserted at the same position, so
            // neighbouring trees keep their order.
            deets.RemoveRange(start, beforecount);
            var list = new List<ComboTreeForEdits>();
            buildEditRows(PlotNumberGroup, TreeNum, tree, t_c, dbsegs, s_c, list, null, origin_tree_height, bGrownTree);

            deets.InsertRange(start, list);

        }

        /// <summary>
        /// match to display segment index to datasource segment index
        /// </summary>
        static int? getSegmentIndexInDataSource(List<ComboTreeForEdits> ds, string PlotNumberGroup, string TreeNumberGroup, byte? segnum)
        {   // this probably wont work as intended with stems with real segs and display/new segs
            // Searches plot first, then tree from that plot's first row, then segment number from
            // that tree's first row, so a match in an earlier plot or tree is skipped.
            var pnos = ds?.Select(x => x.PlotNumberGroup)?.ToList();
            var PlotIndexOfTree = pnos?.IndexOf(PlotNumberGroup); // first segplot matching plot of interest
            if (PlotIndexOfTree < 0 || PlotIndexOfTree >= pnos.Count()) return null;

            var tnos = ds?.Select(x => x.TreeNumberGroup)?.ToList();
            var TreeIndexInPlot = tnos?.IndexOf(TreeNumberGroup, (int)PlotIndexOfTree); //start searching at first treegroup matching plot  of interest
            if (TreeIndexInPlot < 0 || TreeIndexInPlot >= tnos.Count()) return null;

            return ds?.Select(x => x.seg.SegmentNumber)?.ToList()?.IndexOf(segnum, (int)TreeIndexInPlot);
        }


    }
}
