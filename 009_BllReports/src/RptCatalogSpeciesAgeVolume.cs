/*
 * Builds a species-by-age catalog that always spans every computed stand. buildDetails computes
 * each stand's species rows, ranks them by TPA, and collects that stand's age summaries into the
 * shared _footer. buildFooter then rolls the per-stand summaries up by tract. buildFooter reads
 * what buildDetails leaves in _footer, so it relies on buildDetails having run first. Assign hands
 * both results to a report that accepts species detail rows and a four-level footer.
 */
using BllCompute;
using BllReports;
using BllSummarize;
using Common;
using Db_Two2;
using DbAccess;
using DTOs;
using ObneBex;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BllReports
{
    public class RptCatalogSpeciesAgeVolume : ReportBase
    {
        //list of all computed stands along with their metrics
        private List<ComputesSpeciesSummary> _details = new List<ComputesSpeciesSummary>();
        /// <summary>
        /// inner_most_sumry holds each stand's age rows and inner_sumry holds one total row per
        /// stand; buildFooter fills mid_sumry and outer_sumry from the tract roll-up.
        /// </summary>
        private ComboQuadFooters<ComputesSpeciesSummary> _footer = new ComboQuadFooters<ComputesSpeciesSummary>();
    
        public override bool AlwaysCombined { get { return true; } }
        public override bool CruisedOnly { get; }
        public override bool Assign(object report, ReportData data)
        {
            IReportDetails<ComputesSpeciesSummary> irpt1 = report as IReportDetails<ComputesSpeciesSummary>;
            IReportFooter<ComboQuadFooters<ComputesSpeciesSummary>> irpt2 = report as IReportFooter<ComboQuadFooters<ComputesSpeciesSummary>>;
            // A report lacking either interface is left untouched and the method reports failure.
            if (irpt1 == null || irpt2 == null)
                return false;

            // The casts expect the types that buildDetails and buildFooter return; any other type
            // throws InvalidCastException.
            irpt1.Details = (List<ComputesSpeciesSummary>)data.Details;
            irpt2.Footers = (ComboQuadFooters<ComputesSpeciesSummary>)data.Footer;

            return base.Assign(report, data);
        }
        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            // Both fields live on the instance, so they are reset here; otherwise a second run
            // would append to the previous run's rows.
            _details.Clear();
            _footer.inner_most_sumry = new List<ComputesSpeciesSummary>();
            _footer.inner_sumry = new List<ComputesSpeciesSummary>();
            _footer.mid_sumry = new List<ComputesSpeciesSummary>();

            // Stand records are read once and searched per stand, only to fill in acres and tract
            // names on the summary rows.
            List<Db_Two2.DataStandMain> lstStands = db.Stands.ReadStandExtended(_ids);

            foreach (var s in _cpstands)
            {
                var x = compute(db, s);

                // Stands with no computed input contribute neither detail rows nor footer rows.
                if (x != null)
                {
                    _details.AddRange(x);
                    var smry = summarizeStand(x, s);
                    _footer.inner_most_sumry.AddRange(smry.inner_sumry);
                    _footer.inner_sumry.Add(smry.outer_sumry);

                    var row = smry.outer_sumry;
                    var filled = lstStands.FirstOrDefault(f => f.Id == row.StandId);
                    if (filled != null)
                    {
                        // Acres fall back from gross to net to legal to zero, e.g. gross null and
                        // net 40.5 gives 40.5.
                        row.Metrics.ProofedAcres = (float)(filled.GrossGeographicAcres ?? filled.NetGeographicAcres ?? filled.LegalAcres ?? 0);
                        row.SortKey = (filled.TractName);
                        row.TractName = (filled.TractName);
                    }
                }
            }
            return _details;
        }
        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            // Per-stand total rows are ordered by summary key before the tract summarizer groups
            // them.
            var sorted = (_footer.inner_sumry as List<ComputesSpeciesSummary>)
                .OrderBy(x => x.SummaryKey)
                .ToList();
            var agg = new SummarizeSpeciesByTract()
                .Summarize(sorted, null);

            // The tract summarizer's inner rows become the footer's middle level and its outer row
            // becomes the top level.
            _footer.mid_sumry = agg.inner_sumry;
            _footer.outer_sumry = agg.outer_sumry;

            return _footer;
        }
        private ComboFooters<ComputesSpeciesSummary> summarizeStand(List<ComputesSpeciesSummary> data, ComputeStand stand)
        {
            // The stand's dominant priority steers how the age summarizer groups rows.
            Domination dom = stand.DominantPriority;

            return new SummarizeSpeciesByAge()
                .Summarize(data, dom);
        }
        private List<ComputesSpeciesSummary> compute(One8Handler db, ComputeStand stand)
        {
            List<ComputesSpeciesSummary> data = stand.GetComputedStandInput(db, false)?.ToList();
            if (data == null)
                return null;
            //determine ordinal ordering for each species, by tpa
            var tpaOrdinal = data
                .GroupBy(x => x.SummaryKey + ":" + x.SpeciesCode)
                .Select(r => new { k = r.Key, tpa = r.Sum(x => x.Metrics?.StandTpa ?? 0) })
                .OrderByDescending(o => o.tpa)
                .Select((x, i) => new { key = x.k, i })
                .ToDictionary(t => t.key, t => t.i);
            // Ranks span the whole stand, not each summary key: keys A:DF at 120 TPA, B:WH at 90
            // and A:WH at 80 rank 0, 1 and 2. Ties keep the order in which the groups first
            // appeared.
            foreach (var z in data)
            {
                string key = z.SummaryKey + ":" + z.SpeciesCode;
                int ordinal = tpaOrdinal[key];
                z.Metrics.MiscObject = ordinal;
            }
            // Sorting by summary key and then by rank lists species within each key from highest
            // to lowest TPA.
            var lst = data
                .OrderBy(x => x.SummaryKey)
                .ThenBy(x => x.Metrics.MiscObject)
                .ToList();
            return lst;
        }
    }
}
