/*
 * Builds growth results summarized by species. CombineCapable lets several selected stands produce
 * one combined report. Compute passes all of _cpstands and _ids to ComputeGrowthBySpecies and
 * stores its Results and Footer. buildFooter returns that cached footer, so it must run after
 * buildDetails, as ReportBase.Build does. Assign reads both details and footer back from
 * ReportData.
 */
using Common;
using BllCompute;
using DbAccess;
using ObneBex;
using DTOs;
using System.Threading.Tasks;
using BllComputeReports;

namespace BllReports
{
    public class RptGrowthBySpecies : ReportBase
    {
        private System.Collections.Generic.List<ComputesSpeciesSummary> _details = new System.Collections.Generic.List<ComputesSpeciesSummary>();
        private ComputesSpeciesSummary _footer=new ComputesSpeciesSummary();

        public override bool CruisedOnly { get; }
        public override bool CombineCapable { get; } = true;

        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComputesSpeciesSummary> rptDetails = report as IReportDetails<ComputesSpeciesSummary>;
            IReportFooter<ComputesSpeciesSummary> rptFooter = report as IReportFooter<ComputesSpeciesSummary>;
            if (rptDetails == null || rptFooter == null) return false;
            rptDetails.Details = (System.Collections.Generic.List<ComputesSpeciesSummary>)data.Details;
            rptFooter.Footers = (ComputesSpeciesSummary)data.Footer;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            if(!await compute(db,rptOptions))return null;
            return _details;
        }

        internal override object buildFooter(One8Handler db , ReportData ongoing) => _footer;

        private async Task<bool> compute(One8Handler db, OptionsReport rptOptions)
        {
            _details.Clear();
            // Resets the footer before computing. If Compute fails, buildDetails returns null and
            // buildFooter returns this empty summary instead of a footer from an earlier run.
            _footer = new ComputesSpeciesSummary();
            ComputeGrowthBySpecies computer = new ComputeGrowthBySpecies();
            if(!await computer.Compute(_dbh,_project,_options,_cpstands,_ids))return false;
            _details= computer.Results;
            _footer = computer.Footer;
            return true;
        }
    }
}
