/*
 * Builds a timber value analysis for one stand, combining revenues with project costs. compute
 * runs ComputeRevenues on the current stand and priority id and summarizes poles, pilings, logs
 * and the combined results into footer fields. It then runs ComputeProjectCosts for a one-stand
 * list, using the total revenue summary. buildDetails packages revenues, costs, hauling costs and
 * PnL into a ComputesTimberValueRecord, and buildFooter later hangs the stored revenue footers on
 * it, so footer data exists only after buildDetails has run.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BllCompute;
using DTOs;
using BllComputeReports;
using ObneBex;
using Common;
using BllSummarize;

namespace BllReports
{
    /// <summary>
    /// 
    /// </summary>
    public class RptTimberValueAnalysis : ReportBase
    {
        #region Members

        /// <summary>
        /// 
        /// </summary>
        private ComputeRevenues _revnoos = new ComputeRevenues();
        /// <summary>
        /// Cost results, cost footer, hauling costs, hauling footer and PnL are all read from this
        /// object in buildDetails.
        /// </summary>
        private ComputeProjectCosts _cp_costs = new ComputeProjectCosts();

        /// <summary>
        /// 
        /// </summary>
        private ComboFooters<FinanceRevenueRecord> _polesFooter
                      = new ComboFooters<FinanceRevenueRecord>();
        /// <summary>
        /// These footer instances are made once per report object, and each compute overwrites
        /// their summaries; buildFooter attaches them by reference.
        /// </summary>
        private ComboFooters<FinanceRevenueRecord> _pilingFooter
                      = new ComboFooters<FinanceRevenueRecord>();
        private ComboFooters<FinanceRevenueRecord> _logsFooter
                      = new ComboFooters<FinanceRevenueRecord>();
        /// <summary>
        /// Stays null until compute summarizes the combined revenues; it is also the revenue input
        /// to the cost computation.
        /// </summary>
        private FinanceRevenueRecord _totalFooter;

        #endregion Members

        #region Section

        /// <summary>
        /// 
        /// </summary>
        public override bool Assign(object report, ReportData data)
        {
            IReportDetail<ComputesTimberValueRecord> x = report as IReportDetail<ComputesTimberValueRecord>;
            if (x == null) return false;

            x.Details = (ComputesTimberValueRecord)data.Details;

            return base.Assign(report, data);
        }

        #endregion Section

        #region overrides

        /// <summary>
        /// 
        /// </summary>
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // If either revenues or costs fail, no record is built and the details are null.
            if (!compute(db, rptOptions)) return null;

            // The revenue lists are gathered into a ComputesRevenueRecord so they can sit under
            // RevenuesEx next to the cost data.
            ComputesRevenueRecord x = new ComputesRevenueRecord();
            x.Poles = _revnoos.Poles;
            x.Pilings = _revnoos.Pilings;
            x.Logs = _revnoos.Logs;
            x.Combined = _revnoos.Results;

            return new ComputesTimberValueRecord
            {
                RevenuesEx = x,
                Costs = _cp_costs.Results,
                CostFooter = _cp_costs.Footer,
                HaulingCosts = _cp_costs.HaulingCosts,
                HaulingFooter = _cp_costs.HaulingFooter,
                PnL = _cp_costs.PnL,
            };
        }

        /// <summary>
        /// 
        /// </summary>
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            ComputesTimberValueRecord x;
            // Null or differently typed details stop here, so RevenuesEx is not touched in that
            // case.
            if ((x = ongoing.Details as ComputesTimberValueRecord) == null) return null;

            // RevenueFooters
            x.RevenuesEx.PolesFooter = _polesFooter;
            x.RevenuesEx.PilingsFooter = _pilingFooter;
            x.RevenuesEx.LogsFooter = _logsFooter;
            x.RevenuesEx.TotalFooter = _totalFooter;

            // CostsFooter and HaulingFooter handled in compute class
            // PnLFooter handled in compute class

            return x;
        }
        #endregion overrides

        #region privates

        /// <summary>
        /// 
        /// </summary>
        private bool compute(One8Handler db, OptionsReport rptOptions)
        {
            // Revenues
            if (!_revnoos.ComputeStand(db, _cpstand, _priorityId,
              Pole_units: rptOptions.Pole_Units,
              Piling_units: rptOptions.Piling_Units,
              bRunPnpRejectsAsLogs: rptOptions.RunPnpRejectsAsLogs,
              bTreatPnpAsLogs: rptOptions.ReportPnpAsLogs)) return false;


            // Grouped summaries fill each product footer's inner part and ungrouped ones its outer
            // part; the total uses only the ungrouped summary of all results.
            SummarizeFinances ccc = new SummarizeFinances(null);

            _polesFooter.inner_sumry = ccc.SummarizeWithGrouping(_revnoos.Poles);
            _polesFooter.outer_sumry = ccc.SummarizeWithoutGrouping(_revnoos.Poles);

            _pilingFooter.inner_sumry = ccc.SummarizeWithGrouping(_revnoos.Pilings);
            _pilingFooter.outer_sumry = ccc.SummarizeWithoutGrouping(_revnoos.Pilings);

            _logsFooter.inner_sumry = ccc.SummarizeWithGrouping(_revnoos.Logs);
            _logsFooter.outer_sumry = ccc.SummarizeWithoutGrouping(_revnoos.Logs);

            _totalFooter = ccc.SummarizeWithoutGrouping(_revnoos.Results);

            // 2 Project Costs
            var stands = new List<ComputeStand>() { _cpstand };

            // _totalFooter must be built before this call, since the costs take it as the revenue
            // total; the stand list holds only the single current stand.
            return _cp_costs.ComputeCosts(db, _project, stands, _totalFooter,
              rptOptions.AddProjectCosts, rptOptions.ProjectCostStartYear, rptOptions.ProjectCostEndYear,
              Pole_units: rptOptions.Pole_Units,
              Piling_units: rptOptions.Piling_Units,
              bRunPnpRejectsAsLogs: rptOptions.RunPnpRejectsAsLogs,
              bTreatPnpAsLogs: rptOptions.ReportPnpAsLogs);
        }

        #endregion privates
    }
}
