/*
 * Carries computed and grown stand results from ComputeProject into the read-model rows shown in
 * grids, and builds footer summaries for them. Each merge method first gets a computed or grown
 * stand, then hands it with the rows to MergeCalculatedData. The segment variants return a new
 * list that the merge fills. The footer methods wrap BllSummarize summarizers and place their
 * results in ComboFooters.
 */
using System;
using System.Collections.Generic;
using Db_Growth;
using BllCompute;
using input = Db_Two2;
using read = DTOs;
using Common;
using DbAccess;

namespace VmFalcon
{
    public class VmfCompute
    {
        /// <summary>
        /// Always returns true; an empty list merges nothing.
        /// </summary>
        public bool UpdateWithComputedStands(ComputeProject compute, List<read.ReadStandView> svs)
        {
            foreach (var sv in svs)
            {
                MergeCalculatedData.MergeComputedStandMetrics(compute, sv.StandId, sv);
            }

            return true;
        }


        public void UpdateWithComputedPlots(ComputeProject compute, DbHandler dbh, OptionsCompute options, int id,
            List<read.ComboPlot> plots)
        {
            // A grown stand is used when the project reports the stand as grown; otherwise the
            // computed stand is used.
            var stand = compute.IsGrown(id)
                ? compute.GetGrown(dbh, options, id)
                : compute.GetComputed(dbh, options, id);
            // With no stand, this method leaves the plot rows untouched.
            if (stand == null)
                return;
            MergeCalculatedData.MergePlotMetrics(stand, plots);
        }

        public void UpdateWithComputedTrees(DbHandler dbh,
            ComputeProject project, OptionsCompute options, int? id,
            List<read.ComboTree12Seg> trees)
        {
            var stand = getComputedStand(dbh, project, options, id);
            if (stand == null)
                return;
            MergeCalculatedData.MergeTreeMetrics<read.ComboTree12Seg>(stand, trees);
        }

        public List<read.ComboTreeForEdits> UpdateWithComputedSegments(DbHandler dbh, ComputeProject project,
            OptionsCompute options, int? id,
            List<read.ComboTreeComputed> tree_segs)
        {
            var stand = getComputedStand(dbh, project, options, id);
            // The list starts empty and is filled by the merge call before it is returned.
            var merged = new List<read.ComboTreeForEdits>();
            MergeCalculatedData.MergeTreeAndSegmentMetrics<read.ComboTreeForEdits>(stand, tree_segs, merged);
            return merged;
        }

        public List<read.ComboTreeForEdits> UpdateWithGrownSegments(DbHandler dbh, ComputeProject project, 
            OptionsCompute options, int? id,
            List<read.ComboTreeComputed> trees, List<DataTreeGrown> grown, List<input.DataTreeSegment> g_segs)
        {
            var stand = getGrownStand(dbh, project, options, id);
            // Returns null, not an empty list, when there is no grown stand, so callers must check
            // for null.
            if (stand == null)
                return null;
            var merged = new List<read.ComboTreeForEdits>();
            MergeCalculatedData.MergeTreeAndGrownMetrics<read.ComboTreeForEdits>(stand, trees, grown, g_segs, merged);
            return merged;
        }

        /// <summary>
        /// Returns null only for a missing id or project; a failed computation throws
        /// ApplicationException instead, so callers can tell the two cases apart.
        /// </summary>
        private ComputeStand getComputedStand(DbHandler dbh, ComputeProject project, OptionsCompute options,
            int? id)
        {
            if (id == null || project == null)
                return null;
            var save = (int) id;
            var stand = project.GetComputed(dbh, options, save);
            if (stand == null)
                throw new ApplicationException("Could not compute stand.");
            return stand;
        }


        /// <summary>
        /// Unlike getComputedStand, this never throws on a missing result; a null from GetGrown is
        /// passed back.
        /// </summary>
        private ComputeStand getGrownStand(DbHandler dbh, ComputeProject project, OptionsCompute options,
            int? id)
        {
            if (id == null || project == null)
                return null;
            var save = (int) id;
            return project.GetGrown(dbh, options, save);
        }


        /// <summary>
        /// Only inner_sumry is filled, with the grouped summaries of the segment rows.
        /// </summary>
        public DTOs.ComboFooters<read.ComboTreeForEdits> GetSegmentFooters(List<read.ComboTreeForEdits> list)
        {
            var result = new DTOs.ComboFooters<read.ComboTreeForEdits>();

            var sumr = new BllSummarize.SummarizeTreeSegments<read.ComboTreeForEdits>();
            result.inner_sumry = sumr.SummarizeWithGrouping(list);
            return result;
        }


        public DTOs.ComboFooters<read.ReadStandView> GetTractSummaries(List<read.ReadStandView> stands)
        {
            var sumr = new BllSummarize.SummarizeTractPlusAcres();
            return sumr.Summarize(stands);
        }

        /// <summary>
        /// Summarizes all species without grouping, using Domination.Tpa, and sets only
        /// outer_sumry. A null summary leaves it null, while a result of another type makes the
        /// cast throw.
        /// </summary>
        public DTOs.ComboFooters<read.CoreMetrics> GetSpeciesFootersForStand(List<read.ComputesSpeciesSummary> list)
        {
            var result = new DTOs.ComboFooters<read.CoreMetrics>();
            var sumr = new BllSummarize.SummarizeSpeciesByAge();
            var temp = sumr.SummarizeWithoutGrouping(list, Common.Domination.Tpa);
            result.outer_sumry = ((read.ComputesSpeciesLogRecord) temp)?.Metrics;
            return result;
        }
    }
}
