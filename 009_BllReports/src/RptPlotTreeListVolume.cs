/*
 * Produces a per-tree volume list for one stand. buildDetails loads the stand's computed trees,
 * merges calculated metrics onto them and post-processes them. buildFooter summarizes those same
 * rows by plot and pairs the result with the stand's own totals.
 */
using BllComputeReports;
using BllCompute;
using BllReports;
using BllSummarize;
using Common;
using DTOs;
using ObneBex;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BllReports
{
    public class RptPlotTreeListVolume : ReportBase
    {
        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComboTreeComputed> irpt1 = report as IReportDetails<ComboTreeComputed>;
            IReportFooter<ComboFooters<CoreMetrics>> irpt2 = report as IReportFooter<ComboFooters<CoreMetrics>>;
            // Without both interfaces the report is not filled and false is returned.
            if (irpt1 == null || irpt2 == null)
                return false;

            irpt1.Details = (List<ComboTreeComputed>)data.Details;
            irpt2.Footers = (ComboFooters<CoreMetrics>)data.Footer;

            return base.Assign(report, data);
        }
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            //get the trees
            List<ComboTreeComputed> trees = db.Stands.PrepComputedTrees(_priorityId);

            //merge metrics
            MergeCalculatedData.MergeTreeMetrics(_cpstand, trees);
            // Post-processing runs after the merge, so it works on trees that already carry their
            // merged metrics.
            PostProcessReportData.PostProcessTreeMetrics(db, _cpstand, trees);
            return trees;
        }
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            ComboFooters<CoreMetrics> final = new ComboFooters<CoreMetrics>();

            var dom = _cpstand.DominantPriority;

            // The footer summarizes the rows that buildDetails returned, passed back through
            // ongoing.Details.
            var trees = new SummarizePlots<ComboTreeComputed>()
                .SummarizeWithGrouping(ongoing.Details as List<ComboTreeComputed>, dom);

            // When the plot summary is null, inner_sumry stays null instead of becoming an empty
            // list.
            final.inner_sumry = trees?.Select(x => x.Metrics).ToList();

            //unit totals
            CoreMetrics totals = _cpstand.StandMetrics;
            // Stand totals come from the computed stand rather than from summing the listed trees.
            final.outer_sumry = totals;
            return final;
        }
    }
}
