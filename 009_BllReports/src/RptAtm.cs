/*
 * Builds the AdditionalTreeMeasurements report, which is always combined: ReadMultiAtms reads rows
 * for every id in _ids in one call. Assign casts data.Details back to List<ReadAtm>, so it depends
 * on buildDetails having returned that list type.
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
    public class RptAtm : ReportBase
    {
        public override bool AlwaysCombined => true;
  
        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ReadAtm> rptDetails = report as IReportDetails<ReadAtm>;
            if (rptDetails == null) return false;
            rptDetails.Details = (List<ReadAtm>)data.Details;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing) => db.Stands.ReadMultiAtms(db, _ids);
    }
}
