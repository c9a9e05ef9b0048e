/*
 * Builds a 50-year growth projection for the priority stand only, meaning the first stand and id
 * that prepReporting stores in _cpstand and _priorityId. TopmostOnly is true to match this. The
 * computation is awaited with the outer DbHandler and compute options rather than the One8Handler.
 * Assign reads the details from data.Details but the labels from the cached field.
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
    public class RptGrowth50Year : ReportBase
    {

        private System.Collections.Generic.List<ComputesSpeciesAgeClassRecord> _details = new System.Collections.Generic.List<ComputesSpeciesAgeClassRecord>();
        private System.Collections.Generic.List<string> _labels;
        /// <summary>
        /// Getter-only auto-property with no initializer, so CruisedOnly is false for this report.
        /// </summary>
        public override bool CruisedOnly { get; }
        public override bool TopmostOnly { get; } = true;

        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComputesSpeciesAgeClassRecord> rptDetails = report as IReportDetails<ComputesSpeciesAgeClassRecord>;
            IReportLabels<string> rptLabels = report as IReportLabels<string>;
            if (rptDetails == null || rptLabels == null) return false;
            rptDetails.Details = (System.Collections.Generic.List<ComputesSpeciesAgeClassRecord>)data.Details;
            rptLabels.Labels = _labels;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            if (!await compute(rptOptions)) return null;
            return _details;
        }

        private async Task<bool> compute(OptionsReport rptOptions)
        {
            _details.Clear();
            ComputeGrowth50Year computer = new ComputeGrowth50Year();
            // On failure buildDetails returns null, and _labels keeps whatever value it had
            // before.
            if(!await computer.Compute(_dbh, _project, _cpstand, _priorityId, _options)) return false;
            _details= computer.Results;
            _labels = computer.Labels;
            return true;
        }
    }
}
