/*
 * Produces a tract-level species summary addendum from species summaries that other reports have
 * already built. compute takes each ongoing entry's outer summary out of its ComboFooters footer,
 * fills acres and a tract sort key from extended stand records, then summarizes by tract. The
 * inner rows become the details, and the outer row is kept in _footer for buildFooter, so
 * buildDetails must run first. Assign reads details and footer from the ReportData it is given
 * rather than from fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Common;
using DTOs;
using ObneBex;

namespace BllReports
{
    public class RptCatalogSpeciesAddendum:ReportBase
    {
        /// <summary>
        /// Set only as a side effect of compute, so it stays null until buildDetails has run.
        /// </summary>
        private ComputesSpeciesSummary _footer;

        public override bool SpecialCombine => true;

        public override bool Assign(object report, ReportData data)
        {
            var r = report as IReportDetails<ComputesSpeciesSummary>;
            var h = report as IReportFooter<ComputesSpeciesSummary>;
            if (r == null || h == null) return false;

            r.Details = (List<ComputesSpeciesSummary>)data.Details;
            h.Footers = (ComputesSpeciesSummary)data.Footer;
            return base.Assign(report, data);
        }

        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            return compute(db);
        }

        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            return _footer;
        }

        private List<ComputesSpeciesSummary> compute(One8Handler db)
        {
            // Select never returns null, so the null check never fires; entries whose footer is
            // not a ComboFooters are skipped.
            var dataset = _data.Select(x => (x.Footer as ComboFooters<ComputesSpeciesSummary>)?.outer_sumry).Where(x => x != null).ToList();
            if (dataset == null) return null;

            var detail = db.Stands.ReadStandExtended(_ids);
            foreach (var row in dataset)
            {
                var stand = detail.FirstOrDefault(x => x.Id == row.Id);
                if (stand == null) continue;

                // Acres fall back from gross to net to legal geographic acres, then to 0; for
                // example, gross null and net 40 gives 40.
                row.Metrics.ProofedAcres = (float?) (stand.GrossGeographicAcres ?? stand.NetGeographicAcres ?? stand.LegalAcres ?? 0);
                row.SortKey = stand.TractName;
            }

            dataset = dataset.OrderBy(x => x.SummaryKey).ToList(); //label is sort key
            var data = new BllSummarize.SummarizeSpeciesByTract().Summarize(dataset);
            _footer = data.outer_sumry;
            // Inner rows get the tract name, township, range and section of the stand with the
            // matching Id; rows with no matching stand keep their own values.
            foreach (var row in data.inner_sumry)
            {
                var stand = detail.FirstOrDefault(x => x.Id == row.Id);
                if (stand == null) continue;

                row.TractName = stand.TractName;
                row.Township = stand.Township;
                row.Range = stand.Range;
                row.Section = stand.Section;
            }

            return data.inner_sumry;
        }
    }
}
