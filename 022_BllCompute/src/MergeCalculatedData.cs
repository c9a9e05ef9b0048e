/*
 * Copies computed stand, plot, tree and segment results from the compute layer onto the view rows
 * used for reporting and editing. Stand rows take cruised or keyboard metrics from computed
 * stands, or stand metrics from grown ones. Plot rows take per-plot totals summarized from the
 * stand's computed trees and matched by plot number. Tree rows are joined to computed trees by
 * tree id, and buildEditRows expands each tree into one row per stored segment plus "virtual" rows
 * for computed segments that don't match a stored segment one-to-one. Grown-tree rows are built
 * the same way, tagged "-G", and JoinEditAndGrownRows can slot them in after the matching original
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BllComputeHelpers;
using BllSummarize;

using Db_Two2;
using Db_Growth;

using CC = Common.ComputeCore;

using DTOs;
using Common;

namespace BllCompute
    {
    public class MergeCalculatedData
        {
        /// <summary>
        /// Fills each stand row from either the grown or the computed stand, so exactly one of
        /// CruisedMetrics and GrownMetrics is set and the other is null. A stand missing from the
        /// project leaves both null. The result is always true.
        /// </summary>
        public static bool MergeStandMetrics(ComputeProject cpproj, List<ReadStandView> deets,
                                                                    bool ReportOnGrownData = false)
        {
            foreach (ReadStandView row in deets)
                {
                row.ReportOnGrownData = ReportOnGrownData;

                ComputeStand std = ReportOnGrownData ? cpproj.GetWhenGrown(row.StandId)
                                                     : cpproj.GetWhenComputed(row.StandId);

                // Stands that were cruised report their computed StandMetrics; other stands fall
                // back to the keyboard-entered metrics.
                CoreMetrics cruised = std?.WasCruised == true ? std.StandMetrics : std?.KeyboardMetrics;

                row.CruisedMetrics = ReportOnGrownData ? null : cruised;
                row.GrownMetrics = ReportOnGrownData ? std?.StandMetrics : null;
                }

            return true;
        }

        /// <summary>
        /// Puts metrics for one stand onto a single view. A grown stand's StandMetrics go into
        /// CruisedMetrics; otherwise cruised or keyboard metrics are chosen as in
        /// MergeStandMetrics, and GrownDate is cleared.
        /// </summary>
        public static void MergeComputedStandMetrics(ComputeProject compute, int id, ReadStandView sv)
        {
            if (compute.IsGrown(id)) 
                {
                sv.CruisedMetrics = compute.GetWhenGrown(id)?.StandMetrics;
                }
            else {
                ComputeStand std = compute.GetWhenComputed(id);
                CoreMetrics cruised = std?.WasCruised == true
                                                ? std?.StandMetrics
                                                : std?.KeyboardMetrics;
                sv.CruisedMetrics = cruised;
                sv.GrownDate = null;
                }
        }

        /// <summary>
        /// True only when the plot has computes and a PlotTpa value. After MergePlotMetrics, that
        /// means a summary matched the plot and carried a TPA.
        /// </summary>
        public static bool HasCruisedTrees(ComboPlot plot)
        {
            return plot != null && plot.p_computes != null && plot.p_computes.PlotTpa.HasValue;
        }

        /// <summary>
        /// Summarizes every computed tree's results into per-plot groups, then copies BA,
        /// board-foot, cubic-foot and TPA per acre onto each plot row. The result is always true.
        /// </summary>
        public static bool MergePlotMetrics(ComputeStand cpstand, List<ComboPlot> plots)
            {
            List<IComputeTree> preTreeOutput = cpstand.ComputedTrees;
            List<ComputeTreeResults> renameStuff = new List<ComputeTreeResults>();
            foreach (IComputeTree row in preTreeOutput)
                {
                renameStuff.safeAddEntry(row.Results);
                }
            List<ComputeTreeResults> plotSummary = new SummarizeTreePlots().SummarizeWithGrouping(renameStuff);

            foreach (ComboPlot row in plots)
                {
                // Summary keys are compared as text against the stored plot number. A plot with no
                // matching summary gets null in all four values.
                CoreMetrics plotMetrics = plotSummary.FirstOrDefault(x => x.Metrics?.SummaryKey?.ToString() == row.dbplot?.PlotNumber)?.Metrics;
                row.p_computes.Bapa = plotMetrics?.Bapa;
                row.p_computes.BdFtPa = plotMetrics?.BdFtPa;
                row.p_computes.CuFtPa = plotMetrics?.CuFtPa;
                row.p_computes.PlotTpa = plotMetrics?.PlotTpa;

                // This check must follow the PlotTpa assignment above, because it reads the value
                // just written. A plot without tree totals shows the stored BAF instead.
                if (!HasCruisedTrees(row))
                    {
                    row.rdplot.BafInAt = row.dbplot.BafInAt;
                    }
                }

            return true;
            }

        /// <summary>
        /// Puts each row's computed tree metrics on the row and its computed details on the read
        /// tree; rows without a computed tree are left as read.
        /// </summary>
        public static void MergeTreeMetrics<T>(ComputeStand cpstand, List<T> rows) where T : ITreeDetails, ITreeCompute
            {
            // A null list is treated as empty. Rows are matched to computed trees by the stored
            // tree id, and unmatched rows are skipped.
            foreach (T row in rows ?? new List<T>())
                {
                ComputeTreeResults t_c = cpstand?.ComputedTrees?.FirstOrDefault(x => x.DbData().Id == row.tree?.TreeId)?.Results;
                if (t_c == null) continue;
                row.t_computes = t_c.Metrics;
                // T satisfies ITreeDetails rather than ComboTreeComputed, so this binds to the
                // overload that writes dTotalHeight on the read tree.
                overlayGrownTree(row, t_c);
                }
            }

        /// <summary>
        /// Appends edit rows for every input tree to result, using the tree's temporary segments as
        /// the stored segments. Computed values stay null when the stand has no computed tree with
        /// that id. Nothing happens for a null or empty input list.
        /// </summary>
        public static void MergeTreeAndSegmentMetrics<T>(ComputeStand cpstand, List<ComboTreeComputed> inputs, List<T> result)
                                                                           where T : ComboTreeComputed, new()
            {
            if (inputs?.Count > 0)
                {
                ICollection<IComputeTree> computedTrees = cpstand?.ComputedTrees;
                foreach (ComboTreeComputed row in inputs)
                    {
                    // Looks up the computed tree by stored id so its results and segments can be
                    // passed to buildEditRows.
                    IComputeTree ct_data = computedTrees?.FirstOrDefault(x => x.DbData().Id == row.tree.TreeId);
                    ComputeTreeResults t_c = ct_data?.Results;
                    IComputeSegment[] ss = ct_data?.GetComputeSegments();

                    buildEditRows<T>(row.PlotNumberGroup, row.TreeNum, row.tree, t_c,
                                                          row.tempsegs, ss, result);
                    }
                }
            }

        /// <summary>
        /// Builds grown edit rows for each tree from the grown stand, using the grown tree record
        /// and grown segments that share the tree's id.
        /// </summary>
        public static void MergeTreeAndGrownMetrics<T>(ComputeStand gstand,
                                                       List<ComboTreeComputed> trees,
                                                       List<DataTreeGrown> grown,
                                                       List<DataTreeSegment> g_segs,
                                                       List<T> result)
                                                                       where T : ComboTreeComputed, new()
            {
            if (trees?.Count > 0)
                {
                ICollection<IComputeTree> computedTrees = gstand.ComputedTrees;
                foreach (ComboTreeComputed row in trees)
                    {
                    var g_grown = grown.FirstOrDefault(x => x.DataTreeMainId == row.tree.TreeId);

                    // A tree counts as dead when it has no grown record or its grown total height
                    // is not above zero.
                    bool mortality = !(g_grown?.TotalHeight > 0.0);

                    var plot_segs = g_segs.Where(x => x.DataTreeMainId == row.tree.TreeId).ToList();

                    IComputeTree c_tree = computedTrees.FirstOrDefault(x => x.DbData().Id == row.tree.TreeId);
                    ComputeTreeResults t_c = c_tree?.Results;
                    IComputeSegment[] s_c = c_tree?.GetComputeSegments();


                    // This must run before buildEditRows, because it sets row.DisplayTreeHeight,
                    // which is passed below as TotalHeight. A float height of 87.6 is cast to 87.
                    overlayGrownTree(row, t_c);

                    buildEditRows<T>(row.PlotNumberGroup, row.TreeNum, row.tree, t_c,
                                                          plot_segs, s_c, result, mortality,
                                                          TotalHeight: (int?)row.DisplayTreeHeight,
                                                          isGrownTree: true);
                    }
                }
            }


        #region low difficulty
        /// <summary>
        /// Inserts each run of grown rows directly after the last result row with the same tree id.
        /// Both lists must be grouped by tree and in the same tree order, because k only moves
        /// forward. Example: result [A,A,B] and grown [A',B'] give [A,A,A',B,B']. If a grown tree
        /// id isn't found from k on, the remaining grown rows are not inserted.
        /// </summary>
        public static void JoinEditAndGrownRows<T>(List<T>
                                                            result, List<T> grown)
                                                                       where T : ComboTreeComputed
            {
            if (grown?.Count > 0)
                {
                int max = grown.Count;

                int i = 0, k = 0;

                while (i < max)
                    {
                    int? TreeId = grown[i].tree?.TreeId;
                    // n is re-read on every pass because the inserts below grow result.
                    int n = result.Count;

                    while (k < n && result[k].tree?.TreeId != TreeId)
                        k++;

                    if (k >= n)
                        return;

                    while (k < n && result[k].tree?.TreeId == TreeId)
                        k++;

                    while (i < max && grown[i].tree?.TreeId == TreeId)
                        result.Insert(k++, grown[i++]);
                    }
                }
            }

        /// <summary>
        /// Predicts the row count buildEditRows produces for one tree. No stored segments give one
        /// row, and no computed segments give one row per stored segment. Otherwise each computed
        /// segment judged virtual adds one row; for example, 3 stored segments and 2 virtual
        /// computed segments give 5.
        /// </summary>
        public static int CountRowsWillGenerate(List<DataTreeSegment> dbsegs, IComputeSegment[] cpsegs)
            {
            if (dbsegs == null || dbsegs.Count() <= 0 )
                {
                    return 1;
                }

            if (cpsegs == null || cpsegs.Length == 0)
                {
                return dbsegs.Count();
                }

            int csMax = cpsegs.Length;
            int extra = 0;
            bool wasGrowthSeg = false;
            for (int i = 0; i < csMax; i++)
                {
                ComputeSegmentResults csegment = cpsegs[i]._SG;
                DataTreeSegment dbsegment = cpsegs[i].DbData();
                if (isVirtualSegment(csegment.SegmentNumber, dbsegment.SegmentNumber, wasGrowthSeg))
                    extra++;

                // Tracks whether the previous computed segment came from the growth segment, which
                // isVirtualSegment needs for the next one.
                wasGrowthSeg = (dbsegment.SegmentNumber == Constants.GROWTH_SEGMENT_NUMBER);
                }
            return dbsegs.Count() + extra;
            }

        #endregion
        #region drudgery

        /// <summary>
        /// Writes a computed tree's DBH, age, bole height and crown ratio onto the row's read tree.
        /// It copies crown ratio and cruiser height onto the row's metrics, and sets the displayed
        /// height to the cruiser height. A null result leaves the row unchanged.
        /// </summary>
        internal static void overlayGrownTree(ComboTreeComputed row, ComputeTreeResults t_c)
            {
            if (t_c == null)
                return;

            CoreMetrics tCS = t_c.Metrics;
            CoreMetrics rCS = row.Metrics;
            ReadTreeDetails rTree = row.tree;

            rTree.Dbh = tCS.Dbh;
            rTree.Age = tCS.Age;
            rTree.dBoleHeight = t_c.BoleHeight;
            rTree.CR = tCS.CR.ToString();

            rCS.CR = tCS.CR;
            rCS.CruiserTotalHeight = tCS.CruiserTotalHeight;

            row.DisplayTreeHeight = tCS.CruiserTotalHeight;

            // The form factor is held as a fraction and shown as a percent: 0.78 becomes 78 before
            // rounding.
            rTree.FormFactor = CC.Round(t_c.FormFactor * 100d);
            }


        /// <summary>
        /// Same overlay for rows that are only ITreeDetails. The cruiser height goes to the read
        /// tree's dTotalHeight here, because this row type has no DisplayTreeHeight.
        /// </summary>
        internal static void overlayGrownTree(ITreeDetails row, ComputeTreeResults t_c)
            {
            ReadTreeDetails rTree = row.tree;
            CoreMetrics tCS = t_c?.Metrics;

            if (tCS == null) return;

            rTree.Dbh = tCS.Dbh;
            rTree.Age = tCS.Age;
            rTree.CR = tCS.CR.ToString();
            rTree.dTotalHeight = tCS.CruiserTotalHeight;
            rTree.dBoleHeight = t_c.BoleHeight;
            // As in the other overload, the computed fraction is shown as the percent entered.
            rTree.FormFactor = CC.Round(t_c.FormFactor * 100d);
            }


        /// <summary>
        /// Adds one row per stored segment to result, then walks the computed segments. Each
        /// computed segment is attached to its stored-segment row, or, when virtual, becomes an
        /// extra row inserted after that row. A tree with no stored segments yields a single
        /// tree-level row.
        /// </summary>
        internal static void buildEditRows<T>(string png, short? tng,
                                              ReadTreeDetails tree, ComputeTreeResults t_c,
                                              List<DataTreeSegment> dbsegs, IComputeSegment[] cpsegs,
                                              List<T> result,
                                              bool? mortality = null,
                                              int?  TotalHeight = null,
                                              bool isGrownTree = false )
                                                   where T : ComboTreeComputed, new()
            {
            int? mytotalheight = TotalHeight ?? tree?.TotalHeight;
            float? modelheight = t_c?.Metrics?.ComputedHeight;

            // Prefers the entered height and uses the model height only when the entered one is
            // not positive and the model one is. Entered 0 with model 95.5 gives 95.5; entered 80
            // with model 95 gives 80; both null gives null.
            float? height = mytotalheight > 0 || !(modelheight > 0) ? mytotalheight : modelheight;
            if (dbsegs == null || dbsegs.Count() <= 0)
                {
                T result_item = new T();
                // For grown trees, we could check t_c for valid metrics
                populateMain(png, tng, tree, height, t_c?.Metrics, result_item);
                result_item.TreeRevenue = t_c?.Revenues?.PerPiece;
                result_item.AccumulatedLen = t_c?.AccumulatedLen;

                if (isGrownTree)
                    markGrownTree(result_item, mortality);

                result.Add(result_item);
                return;
                }

            foreach (DataTreeSegment dbseg in dbsegs)
                {
                // Edit-screen rows use the extended builder with VSN 0, which marks them as real
                // segments.
                ComboTreeComputed brow = typeof(T) == typeof(ComboTreeForEdits)
                                            ? buildEditRowEx(png, tng, tree,
                                                            height, t_c,
                                                            0,
                                                            dbseg)
                                            : buildEditRow(png, tng, tree,
                                                            height, t_c,
                                                            dbseg);

                if (isGrownTree)
                    markGrownTree(brow, mortality);

                // tempSegId lets the computed-segment pass below find this row again.
                brow.tempSegId = dbseg.Id;
                result.Add((T)brow);
                }

            if (cpsegs == null || cpsegs.Length == 0)
                {
                // nn is the index of this tree's first segment row, since result may already hold
                // rows for earlier trees.
                int nn = result.Count - dbsegs.Count;
                for (int i = 0; i < dbsegs.Count; i++)
                    {
                    byte? v = dbsegs[i].SegmentNumber;
                    int? val = v != null ? v.Value : (int?)null;
                    if (val == Constants.GROWTH_SEGMENT_NUMBER)
                        {
                        // Without computed segments, growth segments are renumbered to 1 and
                        // flagged as grown.
                        markGrownSegment(result[nn + i], null);
                        }
                    }

                return;
                }

            {
            int csMax = cpsegs.Length;
            // vsn numbers consecutive virtual segments 1, 2, 3… and restarts at 1 after each real
            // segment.
            short vsn = 1;
            bool wasGrowthSeg = false;
            for (int i = 0; i < csMax; i++)
                {
                ComboTreeComputed brow = null;
                ComputeSegmentResults  csegment =       cpsegs[i]._SG;
                    DataTreeSegment    dbsegment =       cpsegs[i].DbData();


                // Uses the previous segment's growth flag; wasGrowthSeg is updated only after this
                // call.
                bool isvseg = isVirtualSegment(csegment.SegmentNumber, dbsegment.SegmentNumber,
                                               wasGrowthSeg);

                var sn  = dbsegment.SegmentNumber;
                var val = sn != null ? sn.Value : (int?)null;
                var isGrowthSeg = val == Constants.GROWTH_SEGMENT_NUMBER;

                wasGrowthSeg = val == Constants.GROWTH_SEGMENT_NUMBER;

                if (isvseg)
                    {
                    brow = typeof(T) == typeof(ComboTreeForEdits)
                                        ? buildEditRowEx(png, tng, tree,
                                                         height, t_c,
                                                         vsn,
                                                         dbsegment)
                                        : buildEditRow(png, tng, tree,
                                                         height, t_c,
                                                         dbsegment);

                    if (isGrownTree)
                        markGrownTree(brow, mortality);

                    // Virtual rows are built from the stored segment the computed segment points
                    // to, then positioned relative to that segment's real row.
                    insertVirtualSegment(result, (T)brow, dbsegment.Id, dbsegment.DataTreeMainId, vsn);
                    vsn++;
                    }
                else
                    {
                    // Real segments reuse the row added above for the same stored segment id.
                    brow = (ComboTreeComputed)result.FirstOrDefault(x => x.tempSegId == dbsegment.Id);
                    vsn = 1;
                    }

                brow.s_computes = csegment;

                if (isGrowthSeg)
                    markGrownSegment(brow, csegment);
                }

            // Stores the last computed segment's accumulated length on the tree results. The rows
            // built above have already copied t_c.AccumulatedLen, so only later readers of t_c see
            // this value.
            t_c.AccumulatedLen = cpsegs[csMax - 1]._SG?.AccLen;
            }
            } // buildEditRows

        /// <summary>
        /// Appends "-G" to the tree number so grown rows display apart from the originals. A null
        /// mortality counts as alive.
        /// </summary>
        static void markGrownTree<T>(T row, bool? mortality)  where T : ComboTreeComputed
            {
            row.GrownTree = true;
            row.TreeNumberGroup += "-G";
            row.Mortality = mortality == true;
            }

        static void markGrownSegment<T>(T row, ComputeSegmentResults cseg)  where T : ComboTreeComputed
            {
            // Growth segments, and segments with no computed number, are shown as segment 1; other
            // computed segment numbers are kept.
            byte? segnum = cseg?.SegmentNumber == null || (int)cseg.SegmentNumber == Constants.GROWTH_SEGMENT_NUMBER ? (byte)1
                                                                                         :  cseg.SegmentNumber;
            // The cast lets an edit row write through the seg member as declared on
            // ComboTreeForEdits, the object buildEditRowEx creates.
            if (row as ComboTreeForEdits is ComboTreeForEdits noWorries)
                {
                noWorries.seg.SegmentNumber = segnum;
                }
            else
                {
                row.seg.SegmentNumber = segnum;
                }
            row.GrownSegment = true;
            }


        /// <summary>
        /// A computed segment is virtual when it has no number, or when its number differs from its
        /// stored segment's number. Example: stored 2 with computed 3 is virtual, while stored 2
        /// with computed 2 is real. Under the growth segment, only the first computed segment in a
        /// run is real and each one after it is virtual.
        /// </summary>
        static bool isVirtualSegment(byte? sgSegnum, byte? dbSegnum, bool wasGrowthSeg)
            {
            if (sgSegnum == null)
                return true;

            int? dbSegnum_int = dbSegnum == null ? (int?)null : (int)dbSegnum;

            if (dbSegnum_int != Constants.GROWTH_SEGMENT_NUMBER)
                {
                int? sgSegnum_int = sgSegnum == null ? (int?)null : (int)sgSegnum;

                return (dbSegnum_int != sgSegnum_int);
                }

            return wasGrowthSeg;
            }

        /// <summary>
        /// Finds the real row for this tree and stored segment and inserts the virtual row vsn
        /// places after it. A real row at index 4 with vsn 2 gives index 6, so successive virtual
        /// rows keep their order. With no match, or past the end, the row is appended.
        /// </summary>
        static void insertVirtualSegment<T>(List<T> result, T r_seg, int segId, int treeId,
                                                            short vsn) where T : ComboTreeComputed, new()
        {
            r_seg.VirtualSegmentNumber = vsn;

            var pos = result.Select((x, n) => new { x.tree.TreeId,
                                                  x.tempSegId, n }).FirstOrDefault(y => y.TreeId     == treeId &&
                                                                                        y.tempSegId == segId    );

            int k = pos == null ? result.Count : pos.n + vsn;

            k = k > result.Count ? result.Count : k;

            result.Insert(k, r_seg);
        }

        internal static ComboTreeComputed buildEditRowEx(string pnum, short? tnum,
                                                         ReadTreeDetails tree, float? height,
                                                         ComputeTreeResults tr,
                                                         short VSN, DataTreeSegment dbseg)
            {
            // Each segmented tree can have multiple rows
            ComboTreeForEdits r = new ComboTreeForEdits();
            r.seg = new ReadSegDetails();

            populateMain(pnum, tnum, tree, height, tr?.Metrics, r);
            r.TreeRevenue = tr?.Revenues?.PerPiece;
            r.AccumulatedLen = tr?.AccumulatedLen;

            populateSeg(dbseg, r.seg);
            // A length flagged dash-dash is shown as "--"; otherwise the stored length is shown as
            // text.
            r.seg.Length = dbseg.IsLengthDashDash ? "--" : dbseg.Length?.ToString();
            // Real rows pass VSN 0, and virtual rows pass 1 or more.
            r.seg.VirtualSegment = VSN > 0;

            return r;
            }

        internal static ComboTreeComputed buildEditRow(string pnum, short? tnum,
                                                       ReadTreeDetails tree, float? height,
                                                       ComputeTreeResults tr,
                                                       DataTreeSegment dbseg)
        {
            // The non-edit row keeps a plain DataTreeSegment copy of the stored segment.
            ComboTreeComputed r = new ComboTreeComputed();
            r.seg = new DataTreeSegment();

            // A missing tr, tr.Metrics or tr.Revenues leaves the matching values null.
            populateMain(pnum, tnum, tree, height, tr?.Metrics, r);
            r.TreeRevenue = tr?.Revenues?.PerPiece;
            r.AccumulatedLen = tr?.AccumulatedLen;

            populateSeg(dbseg, r.seg);

            return r;
        }

        static void populateMain(string pnum, short? tnum,
                                        ReadTreeDetails tree, float? height, CoreMetrics cm,
                                        ComboTreeComputed result)
        {
            result.PlotNumberGroup = pnum;
            result.TreeNum = tnum;
            result.tree = tree;
            result.DisplayTreeHeight = height;
            result.t_computes = cm;
            // Segment computes start null; buildEditRows sets them only for segments that have a
            // computed result.
            result.s_computes = null;
        }

        /// <summary>
        /// Copies id, number, grade and sort codes, length, and the board- and cubic-foot fields
        /// from the stored segment into the row's segment.
        /// </summary>
        static void populateSeg(DataTreeSegment dbseg, DataTreeSegment result)
        {
            result.Id = dbseg.Id;
            result.SegmentNumber = dbseg.SegmentNumber;

            result.GradeCode = dbseg.GradeCode;
            result.SortCode = dbseg.SortCode;

            result.Length = dbseg.Length;
            result.BdFtLD = dbseg.BdFtLD;
            result.BdFtDD = dbseg.BdFtDD;
            result.CuFtLD = dbseg.CuFtLD;
            result.CuFtDD = dbseg.CuFtDD;
            result.BdFtPD = dbseg.BdFtPD;
        }

        #endregion

    }
}
