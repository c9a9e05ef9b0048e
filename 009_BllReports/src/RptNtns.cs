/*
 * Builds an always-combined acreage breakdown across all selected stands. It reads acreage rows,
 * gives each row a rounded percent of the total, and builds a two-level footer: a grouped summary
 * of the rows and a grand total pinned at 100 percent. compute runs from buildDetails and caches
 * details and footer. buildFooter and Assign read these fields, so the order and the instance
 * matter.
 */
using Common;
using BllCompute;
using DbAccess;
using ObneBex;
using DTOs;
using System.Linq;
using BllSummarize;
using System.Threading.Tasks;

namespace BllReports
{
    public class RptNtns : ReportBase
    {
        private System.Collections.Generic.List<ReadNtns> _details;
        private ComboFooters<ReadNtns> _footer;

        public override bool AlwaysCombined => true;
        public override bool ExcludeNtns => false;
        public override bool CruisedOnly => false;
        public override bool AlwaysSelectAll => true;

        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ReadNtns> rptDetails = report as IReportDetails<ReadNtns>;
            IReportFooter<ComboFooters<ReadNtns>> rptFooter = report as IReportFooter<ComboFooters<ReadNtns>>;
            if (rptDetails == null || rptFooter == null) return false;
            rptDetails.Details = _details;
            rptFooter.Footers = _footer;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // compute returns no status, so unlike the other builders this path never turns a
            // failure into null details.
            compute(db, rptOptions);
            return _details;
        }

        internal override object buildFooter(One8Handler db, ReportData ongoing) => _footer;

        private void compute(One8Handler db, OptionsReport options)
        {
            _details = db.Stands.ReadNtnsAcreage(db, _ids);
            // The total acres is the denominator for every row. Example: rows of 1, 1 and 1 acres
            // give 33.33 each, which rounds to 33, so the row percents total 99 while the footer
            // shows 100. A total of 0 makes each percent NaN.
            double acres = _details.Sum(x => x.Acres);
            foreach (ReadNtns x in _details) x.Percent = System.Math.Round((x.Acres / acres) * 100);
            SummarizeNtns innerSummarizer = new SummarizeNtns();
            _footer = new ComboFooters<ReadNtns>();
            _footer.inner_sumry = innerSummarizer.SummarizeWithGrouping(_details,null);
            // The outer summary is the grand total: summed acres with Percent fixed at 100.
            _footer.outer_sumry = new ReadNtns { Acres = acres, Percent = 100 };
        }
    }
}
