using System.Collections.Generic;
using System.Threading.Tasks;
using Common;
using DTOs;
using BllComputeReports;
using BllCompute;
using ObneBex;

namespace BllReports
{
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// No Grouping by Plot either.
    /// </remarks>
    public class RptPlotTreeListDetails : ReportBase
    {
        #region Members

        // There's no compute that builds labels and their data lists

        #endregion Members

        #region Section
        
        /// <summary>
        /// 
        /// </summary>
        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComboTree3Seg> x =
                report as IReportDetails<ComboTree3Seg>;
            if (x == null) return false;

            // The cast assumes data.Details holds the List<ComboTree3Seg> built by buildDetails;
            // any other type throws here.
            x.Details = (List<ComboTree3Seg>)data.Details;

            return base.Assign(report, data);
        }

        /// <summary>
        /// 
        /// </summary>
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // Only the priority stand's trees are read, with no grouping by plot.
            List<ComboTree3Seg> list = db.Stands.ReadTreeDetailsForStand(_priorityId);

            // Needs Stand data so must have Sniff called to get Plot Factors
            MergeCalculatedData.MergeTreeMetrics(_cpstand, list);
            // TSV and other data for Tree Metrics 
            PostProcessReportData.PostProcessTreeMetrics<ComboTree3Seg>(db, _cpstand, list);

            // The list returned has been changed in place by the merge and post-process steps
            // above, so their order matters.
            return list;
        }

        #endregion Section
    }
}
