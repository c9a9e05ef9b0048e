/*
 * Generic species, sort and grade report whose computation comes from the TCompute type parameter.
 * buildDetails runs the compute over the project data and computed stands and returns null when
 * the compute reports failure. buildFooter and Assign then expose that same compute's Results,
 * Footers and label sets.
 */
using System.Linq;
using System.Threading.Tasks;
using BllComputeHelpers;
using Common;
using DTOs;
using ObneBex;

namespace BllReports
{
    public class RptSpeciesSortGrade<TCompute>:ReportBase where TCompute: BllComputeReports.ComputeSpeciesSortGradeBase<SpeciesLogRecord>, new()
    {
        private TCompute _compute = new TCompute();

        public override bool CombineCapable => true;

        public override bool Assign(object report, ReportData data)
        {
            var r = report as IReportDetails<SpeciesLogRecord>;
            var h = report as IReportFooter<ComboFooters<SpeciesLogRecord>>;
            var l = report as IReportLabelsMulti;
            if (r == null || l == null || h == null) return false;

            r.Details = _compute.Results;
            h.Footers = _compute.Footers;
            // LabelSets holds two entries in fixed order, the labels and then the length labels;
            // either entry is null if the compute has no labels of that kind.
            l.LabelSets = new object[] {_compute.Labels?.ToArray(), _compute.LenLabels?.ToArray()};
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(ObneBex.One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            if (!compute(db, rptOptions)) return null;

            return _compute.Results;
        }

        internal override object buildFooter(ObneBex.One8Handler db, ReportData ongoing)
        {
            return _compute.Footers;
        }

        private bool compute(ObneBex.One8Handler db, OptionsReport rptOptions)
        {
            return _compute.Compute(db, _project.DbData(), _cpstands);
        }
    }
}
