/*
 * Reports species summaries by size class by delegating all computation to one compute object held
 * on the instance. buildDetails runs it over the project data and the computed stands and returns
 * its results. buildFooter returns the footers from that same run, so it depends on buildDetails
 * having run first.
 */
using BllComputeReports;
using BllReports;
using BllSummarize;
using Common;
using DTOs;
using ObneBex;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BllReports
{
    public class RptStandSummarySizeClass : ReportBase
    {
        /// <summary>
        /// Shared between the two build methods; its Results and Footers reflect the most recent
        /// Compute call.
        /// </summary>
        private ComputeSpeciesStandSummarySizeClass _compute = new ComputeSpeciesStandSummarySizeClass();
        public override bool CombineCapable { get { return true; } }
        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComputesSpeciesSummary> irpt1 = report as IReportDetails<ComputesSpeciesSummary>;
            IReportFooter<ComboFooters<ComputesSpeciesSummary>> irpt2 = report as IReportFooter<ComboFooters<ComputesSpeciesSummary>>;
            // Either interface missing means the report is not filled and false is returned.
            if (irpt1 == null || irpt2 == null)
                return false;

            irpt1.Details = (List<ComputesSpeciesSummary>)data.Details;
            irpt2.Footers = (ComboFooters<ComputesSpeciesSummary>)data.Footer;
            return base.Assign(report, data);
        }
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // A failed compute yields null details rather than partial results.
            return _compute.Compute(db, _project.DbData(), _cpstands) ? _compute.Results : null;
        }
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            return _compute.Footers;
        }
    }
}
