/*
 * Builds a species-by-percent chart report: buildDetails runs the held ComputeSpeciesByPercents
 * over the project, computed stands and selected ids, and Assign later hands that same compute's
 * Results to the report as its details.
 */
using System.Threading.Tasks;
using Common;
using DTOs;

namespace BllReports
{
    public class ChartSpecies:ReportBase
    {
        private BllComputeReports.ComputeSpeciesByPercents _compute = new BllComputeReports.ComputeSpeciesByPercents();
        public override bool AlwaysCombined => true;
        public override bool CruisedOnly { get; }
        public override bool AlwaysSelectAll => false;

        public override bool Assign(object report, ReportData data)
        {
            var r = report as IReportDetails<ComputesSpeciesPercents>;
            if (r == null) return false;

            // Results are whatever the last buildDetails computed; the ReportData passed in is not
            // used for details.
            r.Details = _compute.Results;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(ObneBex.One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            _compute.Compute(db, _project, _cpstands, _ids);
            return _compute.Results;
        }
    }
}
