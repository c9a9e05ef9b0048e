/*
 * Builds the age class table from ComputeSpeciesAgeClass. The constructor flag decides whether the
 * rows are broken out by species. One compute call fills _details, _footer and _labels together.
 * buildDetails starts that call, and buildFooter only returns the cached footer, so it relies on
 * ReportBase.Build calling buildDetails first. Assign takes all three from these fields rather
 * than from ReportData, so it must run on the instance that built the data.
 */
using Common;
using BllCompute;
using DbAccess;
using ObneBex;
using DTOs;
using System.Collections.Generic;
using BllSummarize;
using BllComputeReports;
using System.Threading.Tasks;

namespace BllReports
{
    public class RptAgeClass : ReportBase
    {
        private List<string> _labels;
        private List<ComputesSpeciesAgeClassRecord> _details;
        private ComputesSpeciesAgeClassFooter _footer;
        private bool _optionIncludeSpecies;

        public override bool AlwaysCombined => true; 
        public override bool ExcludeNtns => false;
        public override bool CruisedOnly => false;
        public override bool AlwaysSelectAll => true;

        public RptAgeClass(bool WithSpeciesBreakOuts)
        {
            _optionIncludeSpecies = WithSpeciesBreakOuts;
        }

        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComputesSpeciesAgeClassRecord> rptDetails = report as IReportDetails<ComputesSpeciesAgeClassRecord>;
            IReportFooter<ComputesSpeciesAgeClassFooter> rptFooters = report as IReportFooter<ComputesSpeciesAgeClassFooter>;
            IReportLabels<string> rptLabels = report as IReportLabels<string>;
            // All three interfaces are required; if any is missing, the method returns false
            // before setting anything on the report.
            if (rptDetails == null || rptLabels == null || rptFooters == null) return false;
            rptDetails.Details = _details;
            rptLabels.Labels = _labels;
            rptFooters.Footers = _footer;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            if (!compute(db, rptOptions)) return null;
            return _details;
        }

        /// <summary>
        /// Returns null on a fresh instance if compute failed, because _footer is only set after a
        /// successful Compute.
        /// </summary>
        internal override object buildFooter(One8Handler db,ReportData ongoing) => _footer;

        private bool compute(One8Handler db, OptionsReport rptOptions)
        {
            ComputeSpeciesAgeClass sums = new ComputeSpeciesAgeClass();
            if (!sums.Compute(db, _project.DbData(), _cpstands, _ids, _optionIncludeSpecies)) return false;
            _details = sums.Results;
            _footer = sums.Footer;
            _labels = sums.Labels;

            return true;
        }
    }
}
