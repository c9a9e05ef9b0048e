/*
 * Builds a species percents report. buildDetails runs ComputeSpeciesByPercents over the project,
 * stands and ids and returns its Results. buildFooter returns the compute's Footer, and Assign
 * copies both from that same compute instance onto the report.
 */
using System.Threading.Tasks;
using BllCompute;
using BllComputeHelpers;
using DTOs;
using BllComputeReports;
using ObneBex;
using Common;

namespace BllReports
{
    /// <summary>
    /// 
    /// </summary>
    public class RptSpeciesPercents : ReportBase
    {
        #region Members

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// This one has Compute and Finance data goes to Footer Property
        /// </remarks>
        private ComputeSpeciesByPercents _compute = new ComputeSpeciesByPercents();

        #endregion Members

        #region Section

        /// <summary>
        /// 
        /// </summary>
        public override bool CombineCapable => true;

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Finance Data goes to Footer
        /// </remarks>
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {

            _compute.Compute(db, _project, _cpstands, _ids);
            return _compute.Results;
        }

        /// <summary>
        /// 
        /// </summary>
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            // The footer is whatever the last Compute left on the compute object; nothing is
            // summarized here.
            return _compute.Footer;
        }





        /// <summary>
        /// 
        /// </summary>
        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComputesSpeciesPercents> x =
                report as IReportDetails<ComputesSpeciesPercents>;
            IReportFooters<ComputesSpeciesPercents> x2 =
                report as IReportFooters<ComputesSpeciesPercents>;
            // Both interfaces are needed; otherwise false is returned before anything is assigned.
            if (x == null || x2 == null) return false;

            // Like the footer, details are read from the compute object and not from data.Details.
            x.Details = _compute.Results;
            x2.Footers = _compute.Footer;


            return base.Assign(report, data);

        }
        #endregion Section





    }
}
