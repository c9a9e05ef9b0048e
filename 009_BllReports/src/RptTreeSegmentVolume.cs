/*
 * Lists individual tree segments with their volume metrics for one stand and adds segment-group
 * summaries and the stand's totals. buildDetails loads the computed segments and merges metrics
 * into a new list: either computed metrics or grown-tree metrics, depending on ReportOnGrowthData.
 * It then post-processes that list. buildFooter summarizes the returned rows, passed back through
 * ongoing.Details.
 */
using BllComputeReports;
using BllCompute;
using BllSummarize;
using Common;
using DTOs;
using ObneBex;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BllReports
{
    public class RptTreeSegmentVolume : ReportBase
    {
        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComboTreeComputed> irpt1 = report as IReportDetails<ComboTreeComputed>;
            IReportFooter<ComboFooters<CoreMetrics>> irpt2 = report as IReportFooter<ComboFooters<CoreMetrics>>;
            // A report missing either interface is left unfilled and false is returned.
            if (irpt1 == null || irpt2 == null)
                return false;

            irpt1.Details = (List<ComboTreeComputed>)data.Details;
            irpt2.Footers = (ComboFooters<CoreMetrics>)data.Footer;

            return base.Assign(report, data);
        }
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            //get the individual segments
            var segs = db.Stands.PrepComputedSegments(_priorityId, false, true);
            // The merge methods write their output into this list, and it is what the report
            // returns, not the raw segments.
            var tmp = new List<ComboTreeComputed>();

            //merge metrics onto segments
            if (!rptOptions.ReportOnGrowthData)
                MergeCalculatedData.MergeTreeAndSegmentMetrics(_cpstand, segs, tmp);
            else
            {
                // The growth path reads grown trees and grown segments for the same stand priority
                // and merges them alongside the computed segments.
                var trees = _reader.GetStandGrownTrees(_priorityId);
                var gSegs = _reader.GetGrownTreeSegmentsForStand(_priorityId);
                MergeCalculatedData.MergeTreeAndGrownMetrics(_cpstand, segs, trees, gSegs, tmp);
            }
            // Post-processing runs on the merged rows, after either merge path has filled them.
            PostProcessReportData.PostProcessTreeMetrics(db, _cpstand, tmp);
            return tmp;
        }
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            ComboFooters<CoreMetrics> final = new ComboFooters<CoreMetrics>();

            var dom = _cpstand.DominantPriority;

            var trees = new SummarizeTreeSegments<ComboTreeComputed>()
                .SummarizeWithGrouping(ongoing.Details as List<ComboTreeComputed>, dom);

            // A null summary leaves inner_sumry null.
            final.inner_sumry = trees?.Select(x => x.Metrics).ToList();

            //unit totals
            CoreMetrics totals = _cpstand.StandMetrics;
            // Stand totals come from the computed stand, not from adding up the listed segments.
            final.outer_sumry = totals;
            return final;
        }
    }
}
