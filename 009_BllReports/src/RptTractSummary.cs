/*
 * Builds a per-tract acreage and volume summary. compute reads tract acreage and stand rows for
 * the selected ids and merges calculated stand metrics into the stand rows. It then groups the
 * stands into tract summaries, left-joins them onto the acreage rows by tract name, and totals
 * acres and volume into a footer. buildFooter returns the footer that buildDetails stored, so it
 * depends on buildDetails running first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BllSummarize;
using Common;
using DTOs;
using ObneBex;

namespace BllReports
{
    public class RptTractSummary:ReportBase
    {
        private List<ReadTract> _details;
        private ReadTract _footer;

        public override bool AlwaysCombined => true;
        public override bool ExcludeNtns => false;
        public override bool CruisedOnly => false;
        public override bool AlwaysSelectAll => true;
        protected override bool WaitTillAllComputed => true;

        public override bool Assign(object report, ReportData data)
        {
            var r = report as IReportDetails<ReadTract>;
            var h = report as IReportFooter<ReadTract>;
            if (r == null || h == null) return false;

            r.Details = _details;
            h.Footers = _footer;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(ObneBex.One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            compute(db, rptOptions);
            return _details;
        }

        internal override object buildFooter(ObneBex.One8Handler db, ReportData ongoing)
        {
            return _footer;
        }

        private void compute(ObneBex.One8Handler db, OptionsReport options)
        {
            var strata = db.Stands.ReadTractAcreage(db, _ids);
            var stands = db.Stands.ReadStandViewRows(db, _ids);

            BllCompute.MergeCalculatedData.MergeStandMetrics(_project, stands, options.ReportOnGrowthData);

            var sorted = stands.OrderBy(x => x.SummaryKey).ToList();
            var dataset = new SummarizeTract<ReadStandView>().SummarizeWithGrouping(sorted);
            // This is a left join, so every acreage row is kept; a tract whose name matches no
            // group's SummaryKey gets null Metrics.
            var computed =
                from d in strata
                join t in dataset on d.TractName equals t.Metrics.SummaryKey into both
                from t in both.DefaultIfEmpty()
                select d.Update(x =>
                {
                    x.Metrics = t?.Metrics != null ? t.Metrics : null;
                });

            _details = computed.ToList();
            _footer = new ReadTract();
            _footer.Metrics = new CoreMetrics(true);

            // Acres start at 0 and each missing row value adds 0; for example, rows of 10, null
            // and 5 timbered acres give 15.
            _footer.TotalAcres = _footer.TimberedAcres = _footer.NonStockedAcres = _footer.NonTimberedAcres = 0;
            foreach (var row in _details)
            {
                _footer.TimberedAcres += row.TimberedAcres ?? 0;
                _footer.NonStockedAcres += row.NonStockedAcres ?? 0;
                _footer.NonTimberedAcres += row.NonTimberedAcres ?? 0;
                _footer.TotalAcres += row.TotalAcres ?? 0;
                if (_footer.Metrics == null) continue;

                // MBF and CCF totals accumulate through the setters, with missing row metrics or a
                // null volume counted as 0.
                _footer.Metrics.SetTotalMbf((_footer.Metrics.TotalMbf ?? 0) + (row?.Metrics?.TotalMbf ?? 0));
                _footer.Metrics.SetTotalCcf((_footer.Metrics.TotalCcf ?? 0) + (row?.Metrics?.TotalCcf ?? 0));
            }
        }
    }
}
