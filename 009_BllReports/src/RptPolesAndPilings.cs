/*
 * Produces a poles and pilings revenue report across the selected stands. buildDetails runs
 * ComputeRevenues with the pole and piling units and the reject option from the report options,
 * and packs the poles, pilings, logs and combined lists into one ComputesRevenueRecord.
 * buildFooter then adds grouped and ungrouped summaries to that same record, and Assign hands the
 * record to a report.
 */
using BllCompute;
using DTOs;
using BllComputeReports;
using ObneBex;
using Common;
using System.Threading.Tasks;

namespace BllReports
{
    /// <summary>
    /// 
    /// </summary>
    public class RptPolesAndPilings : ReportBase
    {
        #region Section

        /// <summary>
        /// 
        /// </summary>
        public override bool CombineCapable => true;

        /// <summary>
        /// 
        /// </summary>
        public override bool AlwaysOverridesAddendum => true;

        /// <summary>
        /// 
        /// </summary>
        public override bool Assign(object report, ReportData data)
        {
            IReportDetail<ComputesRevenueRecord> x = report as IReportDetail<ComputesRevenueRecord>;
            if (x == null) return false;

            // When the compute fails, buildDetails returns a boxed false instead of a record, so a
            // bool here marks a failed run and the report is refused.
            if (data.Details is bool) return false;
            x.Details = (ComputesRevenueRecord)data.Details;

            return base.Assign(report, data);
        }

        #endregion Section

        #region overrides

        /// <summary>
        /// 
        /// </summary>
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            BllComputeReports.ComputeRevenues z = new BllComputeReports.ComputeRevenues();
            // bTreatPnpAsLogs is fixed to false here rather than read from the report options.
            if (!z.ComputeStandsEx(db, _cpstands, _ids,
              Pole_units: rptOptions.Pole_Units,
              Piling_units: rptOptions.Piling_Units,
              bRunPnpRejectsAsLogs: rptOptions.RunPnpRejectsAsLogs,
              bTreatPnpAsLogs: false)) return false;

            return new ComputesRevenueRecord
            {
                Poles = z.Poles,
                Pilings = z.Pilings,
                Logs = z.Logs,
                Combined = z.Results,
            };
        }







        /// <summary>
        /// 
        /// </summary>
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            ComputesRevenueRecord x;
            // A bool left by a failed buildDetails fails this cast, so no footer is built.
            if ((x = ongoing.Details as ComputesRevenueRecord) == null) return null;

            BllSummarize.SummarizeFinances ccc =
              new BllSummarize.SummarizeFinances(null);

            // Each product group gets an inner summary with grouping and an outer one without; the
            // totals footer takes only the ungrouped summary of the combined list.
            x.PolesFooter = new ComboFooters<FinanceRevenueRecord>();
            x.PolesFooter.inner_sumry = ccc.SummarizeWithGrouping(x.Poles);
            x.PolesFooter.outer_sumry = ccc.SummarizeWithoutGrouping(x.Poles);

            x.PilingsFooter = new ComboFooters<FinanceRevenueRecord>();
            x.PilingsFooter.inner_sumry = ccc.SummarizeWithGrouping(x.Pilings);
            x.PilingsFooter.outer_sumry = ccc.SummarizeWithoutGrouping(x.Pilings);

            x.LogsFooter = new ComboFooters<FinanceRevenueRecord>();
            x.LogsFooter.inner_sumry = ccc.SummarizeWithGrouping(x.Logs);
            x.LogsFooter.outer_sumry = ccc.SummarizeWithoutGrouping(x.Logs);

            x.TotalFooter = ccc.SummarizeWithoutGrouping(x.Combined);

            // The footers are stored on the details record itself, so the returned object is the
            // same instance as ongoing.Details.
            return x;
        }
        #endregion overrides
    }
}
