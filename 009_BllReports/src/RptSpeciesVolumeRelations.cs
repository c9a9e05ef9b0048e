/*
 * Builds a species volume relations report whose compute runs during preparation rather than in
 * buildDetails. prepReporting first runs the base preparation and computes only if that succeeds.
 * buildLabels and buildDetails then return the stored Labels and Results, and Assign reads them
 * back from data.
 */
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
    /// No Grouping by Plot too
    /// </remarks>
    public class RptSpeciesVolumeRelations : ReportBase
    {
        #region Members

        /// <summary>
        /// 
        /// </summary>
        private ComputeSpeciesVolumeRelations _compute = new ComputeSpeciesVolumeRelations();

        #endregion Members

        #region Section

        /// <summary>
        /// 
        /// </summary>
        public override bool CombineCapable => true;

        /// <summary>
        /// 
        /// </summary>
        protected override async Task<bool> prepReporting(One8Handler db, OptionsReport rptOptions, int[] ids, List<ComputeStand> stands)
        {
            var x = await base.prepReporting(db, rptOptions, ids, stands);
            // The && short-circuits, so a failed base preparation skips the compute and returns
            // false.
            return (x && compute(db, rptOptions));
        }


        /// <summary>
        /// 
        /// </summary>
        internal override object buildLabels(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            return _compute.Labels;
        }

        /// <summary>
        /// 
        /// </summary>
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // Nothing is computed here; Results reflect the compute run in prepReporting.
            return _compute.Results;
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool Assign(object report, ReportData data)
        {
            IReportLabels<string> x1 = report as IReportLabels<string>;
            IReportDetails<ComputesSpeciesVolumes> x2 =
                report as IReportDetails<ComputesSpeciesVolumes>;
            if (x2 == null || x1 == null) return false;

            // Unlike the compute-backed reports, values are cast from data, so Details must be a
            // List<ComputesSpeciesVolumes> and Labels a List<string>, or the cast throws; a null
            // passes through as null.
            x2.Details = (List<ComputesSpeciesVolumes>)data.Details;
            x1.Labels = (List<string>)data.Labels;

            return base.Assign(report, data);
        }

        #endregion Section

        #region privates

        /// <summary>
        /// 
        /// </summary>
        private bool compute(One8Handler db, OptionsReport rptOptions)
        {
            return _compute.Compute(db, _project, _cpstands);
        }



        #endregion privates
    }
}
