/*
 * Builds the data for all four age class chart types from a single ComputeSpeciesAgeClass run
 * without species breakouts. buildDetails runs the computation and caches the records in _details.
 * Assign then gives that field to the report, so it must be called on the instance that built the
 * data. The flags force one combined report over every selected stand, with ExcludeNtns and
 * CruisedOnly turned off.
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
    public class ChartAgeClass : ReportBase
    {
        private List<ComputesSpeciesAgeClassRecord> _details;

        public override bool AlwaysCombined => true;
        public override bool ExcludeNtns => false;
        public override bool CruisedOnly => false;
        public override bool AlwaysSelectAll => true;

        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComputesSpeciesAgeClassRecord> rptDetails = report as IReportDetails<ComputesSpeciesAgeClassRecord>;
            if (rptDetails == null) return false;
            rptDetails.Details = _details;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            if (!compute(db, rptOptions)) return null;
            return _details;
        }

        private bool compute(One8Handler db, OptionsReport rptOptions)
        {
            ComputeSpeciesAgeClass sums = new ComputeSpeciesAgeClass();
            // If the computation fails, buildDetails returns null while _details keeps its old
            // value.
            if (!sums.Compute(db, _project.DbData(), _cpstands, _ids, false)) return false;
            _details = sums.Results;
            return true;
        }
    }
}
