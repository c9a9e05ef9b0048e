/*
 * Builds reforestation results for the selected stands through one ComputeReforestation instance.
 * The instance is held in a field because Assign reads its Labels after the build. CombineCapable
 * allows one combined report. Details here is a single ComputesReforestRecord, not a list, so
 * Assign casts data.Details directly to that type.
 */
using Common;
using BllCompute;
using DbAccess;
using ObneBex;
using DTOs;
using BllSummarize;
using BllComputeReports;
using System.Threading.Tasks;

namespace BllReports
{
    public class RptReforest : ReportBase
    {
        ComputeReforestation _computer = new ComputeReforestation();

        public override bool CombineCapable { get => true; }

        public override bool Assign(object report, ReportData data)
        {
            IReportDetail<ComputesReforestRecord> rptDetails = report as IReportDetail<ComputesReforestRecord>;
            IReportLabels<Db_Two2.ClassesReforestGrade> rptLabels = report as IReportLabels<Db_Two2.ClassesReforestGrade>;
            if (rptDetails == null || rptLabels == null) return false;
            rptDetails.Details = (ComputesReforestRecord)data.Details;
            rptLabels.Labels = _computer.Labels;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // A false result from Compute leaves the details null; Assign then passes null to the
            // report while still reading Labels from the same computer.
            if (!_computer.Compute(db, _project.DbData(), _cpstands)) return null;
            return _computer.Results;
        }
    }
}
