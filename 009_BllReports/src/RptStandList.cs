/*
 * Lists stands with their merged metrics, ordered by the home-screen sort option, and adds
 * per-tract and overall totals. buildDetails reads the stand rows, merges metrics onto them and
 * sorts them. buildFooter summarizes the same rows, passed back through ongoing.Details, by tract
 * and keeps only each summary row's metrics. Assign binds both results to a report that accepts
 * stand rows and core-metric footers.
 */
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
    public class RptStandList : ReportBase
    {
        public override bool AlwaysCombined { get { return true; } }
        public override bool ExcludeNtns { get { return false; } }
        public override bool CruisedOnly { get; }
        protected override bool WaitTillAllComputed { get { return true; } }
        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ReadStandView> irpt1 = report as IReportDetails<ReadStandView>;
            IReportFooter<ComboFooters<CoreMetrics>> irpt2 = report as IReportFooter<ComboFooters<CoreMetrics>>;
            // Reports missing either interface get nothing assigned and false is returned.
            if (irpt1 == null || irpt2 == null)
                return false;

            irpt1.Details = (List<ReadStandView>)data.Details;
            irpt2.Footers = (ComboFooters<CoreMetrics>)data.Footer;

            return base.Assign(report, data);
        }
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            //get all stands
            List<ReadStandView> stands = db.Stands.ReadStandViewRows(db, _ids);
            // The growth-data option is passed through, so the merged metrics depend on it.
            MergeCalculatedData.MergeStandMetrics(_project, stands, rptOptions.ReportOnGrowthData);

            List<ReadStandView> sorted = null;
            // Both orders group by tract first; only the default puts TPA ahead of the legal
            // location.
            switch (rptOptions.HomeScreenSort)
            {
                case HomeScreenSortOption.TRSTS:
                    // A null stand list leaves the sorted result null.
                    sorted = stands?
                        .OrderBy(x => x.TractName)
                        .ThenBy(x => x.Township)
                        .ThenBy(x => x.Range)
                        .ThenBy(x => x.Section)
                        .ThenBy(x => x.StandName)
                        .ToList();
                    break;
                default:
                    // Within a tract, higher TPA comes first, e.g. 300 before 150. Stands without
                    // metrics count as 0 and sort after the rest.
                    sorted = stands?
                        .OrderBy(x => x.TractName)
                        .ThenByDescending(x => x.Metrics?.StandTpa ?? 0)
                        .ThenBy(x => x.Township)
                        .ThenBy(x => x.Range)
                        .ThenBy(x => x.Section)
                        .ThenBy(x => x.StandName)
                        .ToList();
                    break;
            }
            return sorted;
        }
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            ComboFooters<ReadStandView> tractSumry = new SummarizeTract<ReadStandView>().Summarize(ongoing.Details as List<ReadStandView>, null);

            // Only the Metrics of each tract row and of the overall row are kept, so the footer
            // carries no stand fields.
            ComboFooters<CoreMetrics> final = new ComboFooters<CoreMetrics>
            {
                inner_sumry = tractSumry.inner_sumry
                    .Select(x => x.Metrics)
                    .ToList(),
                outer_sumry = tractSumry.outer_sumry.Metrics,
            };

            return final;
        }
    }
}
