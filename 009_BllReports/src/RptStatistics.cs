/*
 * Builds a statistics report from ComputeStatistics, using the report options for standard
 * deviations, CL, three ME percents and acre weighting. buildLabels lists those three percents.
 * buildDetails bundles the population, species and statistic results into one record, and
 * buildFooter attaches the species and metrics footers to that record. Assign then takes details
 * and labels from data.
 */
using System.Threading.Tasks;
using Common;
using DTOs;
using BllComputeReports;
using ObneBex;
using System.Collections.Generic;

namespace BllReports
{
    /// <summary>
    /// 
    /// </summary>
    public class RptStatistics : ReportBase
    {
        #region Members

        /// <summary>
        /// 
        /// </summary>
        private ComputeStatistics _stats = new ComputeStatistics();

        #endregion Members

        #region Section

        /// <summary>
        /// 
        /// </summary>
        public override bool CombineCapable => true;

        /// <summary>
        /// 
        /// </summary>
        public override bool Assign(object report, ReportData data)
        {
            IReportDetail<ComputesStatisticRecord> x =
                report as IReportDetail<ComputesStatisticRecord>;
            IReportLabels<float> x1 =
              report as IReportLabels<float>;
            // Both the details interface and the float-labels interface are required, or false
            // comes back with nothing set.
            if (x == null || x1 == null) return false;

            x.Details = (ComputesStatisticRecord)data.Details;
            x1.Labels = (List<float>)data.Labels;

            return base.Assign(report, data);
        }

        #endregion Section

        #region overrides

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Just use a List of 3 because they get names on the report
        /// </remarks>
        internal override object buildLabels(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // Order matters: the list holds ME_percent_1, 2 and 3 in the same order they are
            // passed as ME1, ME2 and ME3 to the compute, so index 0 holds the value given as ME1.
            return new List<float>
            {
              rptOptions.ME_percent_1,
              rptOptions.ME_percent_2,
              rptOptions.ME_percent_3
            };
        }

        /// <summary>
        /// 
        /// </summary>
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // A failed compute yields null details, which buildFooter then rejects with its type
            // check.
            return (!compute(db, rptOptions)) ? null : new ComputesStatisticRecord
            {
                Population = _stats.Populations,
                BySpecies = _stats.Species,
                Statistics = _stats.Results,
            };
        }

        /// <summary>
        /// 
        /// </summary>
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            ComputesStatisticRecord x;
            if ((x = ongoing.Details as ComputesStatisticRecord) == null) return null;

            // Footers are written onto the details record, so the returned object is the same
            // instance as ongoing.Details.
            x.SpeciesFooter = _stats.SpeciesFooter;
            x.StatisticsFooter = _stats.MetricsFooter;

            return x;
        }

        #endregion overrides

        #region privates

        /// <summary>
        /// 
        /// </summary>
        private bool compute(One8Handler db, OptionsReport rptOptions)
        {
            return _stats.Compute(db, _cpstands,
              nSD: rptOptions.nStandardDeviations,
              CL: rptOptions.CL,
              ME1: rptOptions.ME_percent_1,
              ME2: rptOptions.ME_percent_2,
              ME3: rptOptions.ME_percent_3,
              UseWeightage: rptOptions.StatisticsUseAcreWeighting);
        }

        #endregion privates
    }
}
