/*
 * Species stand summary report: buildDetails runs ComputeSpeciesStandSummary over the project data
 * and computed stands and returns its Results, and buildFooter returns its combined Footers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BllComputeHelpers;
using Common;
using DTOs;

namespace BllReports
{
    public class RptStandSummary:ReportBase
    {
        private BllComputeReports.ComputeSpeciesStandSummary _compute = new BllComputeReports.ComputeSpeciesStandSummary();

        public override bool CombineCapable => true;

        public override bool Assign(object report, ReportData data)
        {
            var r = report as IReportDetails<ComputesSpeciesSummary>;
            var h = report as IReportFooter<ComboFooters<ComputesSpeciesSummary>>;
            if (r == null || h == null) return false;

            // Details and footer come from the ReportData passed in, not from _compute; a non-null
            // value of any other type makes these casts throw.
            r.Details = (List<ComputesSpeciesSummary>)data.Details;
            h.Footers = (ComboFooters<ComputesSpeciesSummary>)data.Footer;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(ObneBex.One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            _compute.Compute(db, _project.DbData(), _cpstands);
            return _compute.Results;
        }

        internal override object buildFooter(ObneBex.One8Handler db, ReportData ongoing)
        {
            return _compute.Footers;
        }
    }
}
