/*
 * Builds a species, sort, grade and length report from a generic compute type, with one compute
 * instance per report object. buildDetails runs the compute over the project's database data and
 * the stands, and yields its Results, or null if Compute returns false. buildFooter and Assign
 * read Footers, Labels and Results back from that same instance, so they depend on a prior
 * buildDetails.
 */
using System.Threading.Tasks;
using Common;
using DTOs;
using BllComputeReports;
using ObneBex;
namespace BllReports
{
    /// <summary>
    /// 
    /// </summary>
    /// <remarks>
    /// UserLogScaleSum Calls here as well
    /// </remarks>
    public class RptSpeciesSortGradeLen<TCompute> : ReportBase where TCompute : ComputeSpeciesSortGradeLenBase<SpeciesLogRecord>, new()
    {
        #region Members

        /// <summary>
        /// 
        /// </summary>
        private TCompute _compute = new TCompute();

        #endregion Members

        #region Section

        /// <summary>
        /// 
        /// </summary>
        public override bool CombineCapable => true;

        /// <summary>
        /// 
        /// </summary>
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // A failed compute gives null rather than whatever Results holds.
            return (compute(db, rptOptions)) ? _compute.Results : null;
        }

        /// <summary>
        /// Needs to override as Footers is a property on ComputeSpeciesSortGradeLen and not a method
        /// </summary>
        /// <returns></returns>
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            return _compute.Footers;
        }


        /// <summary>
        /// 
        /// </summary>
        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<SpeciesLogRecord> x = report as IReportDetails<SpeciesLogRecord>;
            IReportFooter<ComboFooters<SpeciesLogRecord>> x1 =
              report as IReportFooter<ComboFooters<SpeciesLogRecord>>;
            IReportLabels<Db_Two2.ClassesLogDia> x2 =
              report as IReportLabels<Db_Two2.ClassesLogDia>;
            // The report must implement the details, footer and labels interfaces; if any is
            // missing, nothing is set.
            if (x == null || x2 == null || x1 == null) return false;

            // These values come from the compute object, so the data argument is used only by the
            // base call.
            x.Details = _compute.Results;
            x2.Labels = _compute.Labels;
            x1.Footers = _compute.Footers;

            return base.Assign(report, data);
        }

        #endregion Section

        #region privates

        /// <summary>
        /// 
        /// </summary>
        private bool compute(One8Handler db, OptionsReport rptOptions)
        {
            return _compute.Compute(db, _project.DbData(), _cpstands);
        }

        #endregion privates
    }
}
