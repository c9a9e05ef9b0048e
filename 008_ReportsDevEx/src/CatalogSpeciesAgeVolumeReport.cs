using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Per stand and species its age, stocking and volumes, then the footers from the innermost to the outer one.</summary>
    public class CatalogSpeciesAgeVolumeReport : ColumnsReport, IReportDetails<ComputesSpeciesSummary>, IReportFooter<ComboQuadFooters<ComputesSpeciesSummary>>
    {
        public List<ComputesSpeciesSummary> Details { get; set; }
        public ComboQuadFooters<ComputesSpeciesSummary> Footers { get; set; }
        protected override IList Rows => Details;
        /// <summary>
        /// The age totals of each stand, the stand totals, the tract totals and the total. A stand of one
        /// age has its age total as its stand total, and one tract its tract total as the total: those
        /// are printed once.
        /// </summary>
        protected override IEnumerable FooterRows => Footers == null ? null
            : new[] {
                    Footers.inner_most_sumry?.GroupBy(x => x.StandId).Where(g => g.Count() > 1).SelectMany(g => g),
                    Footers.inner_sumry,
                    Footers.mid_sumry?.Count > 1 ? Footers.mid_sumry : null,
                    new[] { Footers.outer_sumry } }
                .Where(l => l != null).SelectMany(l => l).Where(x => x != null).ToList();

        bool IsIn(List<ComputesSpeciesSummary> rows, ComputesSpeciesSummary r) => rows?.Contains(r) == true;

        public CatalogSpeciesAgeVolumeReport() : this("Catalog Species Age Volume") { }

        protected CatalogSpeciesAgeVolumeReport(string title) : base(title)
        {
            // A total carries the stand and species of a row it summed: it is labelled by what it totals,
            // an age total by its age (its summary key).
            Listing.Column("Stand", 80, null, (ComputesSpeciesSummary r) => r == Footers?.outer_sumry ? "Total"
                        : IsIn(Footers?.mid_sumry, r) ? $"Tract {r.TractName}" : r.StandName ?? r.SummaryKey)
                .Column("Spc", 40, null, (ComputesSpeciesSummary r) => r == Footers?.outer_sumry ? null
                        : IsIn(Footers?.inner_sumry, r) || IsIn(Footers?.mid_sumry, r) ? "Total" : IsIn(Footers?.inner_most_sumry, r) ? "Age" : r.SpeciesCode)
                .Column("Age", 40, "{0:#,##0}", (ComputesSpeciesSummary r) => IsIn(Footers?.inner_most_sumry, r) && r.Age == null && int.TryParse(r.SummaryKey, out var age) ? age : r.Age)
                .Column("Stock", 50, "{0:0.0}", (ComputesSpeciesSummary r) => r.Metrics?.Stocking ?? r.Metrics?.Misc1)
                .Column("BAPA", 50, "{0:0.00}", (ComputesSpeciesSummary r) => r.Metrics?.Bapa)
                .Column("TPA", 60, "{0:#,##0.000}", (ComputesSpeciesSummary r) => r.Metrics?.StandTpa)
                .Column("LPA", 60, "{0:#,##0.000}", (ComputesSpeciesSummary r) => r.Metrics?.MeasuredLpa)
                .Column("BdFt/Lg", 50, "{0:#}", (ComputesSpeciesSummary r) => r.Metrics?.BdFtPlog)
                .Column("CuFt/Lg", 50, "{0:#}", (ComputesSpeciesSummary r) => r.Metrics?.CuFtPlog)
                .Column("BdFt/Ac", 60, "{0:#,###}", (ComputesSpeciesSummary r) => r.Metrics?.BdFtPa)
                .Column("CuFt/Ac", 60, "{0:#,###}", (ComputesSpeciesSummary r) => r.Metrics?.CuFtPa)
                .Column("Ccf", 60, "{0:#,###}", (ComputesSpeciesSummary r) => r.Metrics?.TotalCcf)
                .Column("Mbf", 60, "{0:#,###}", (ComputesSpeciesSummary r) => r.Metrics?.TotalMbf);
        }
    }

    /// <summary>The project's species addendum to the catalog, printed by its sub-report with the project totals (Footers).</summary>
    public class CatalogSpeciesAddendumReport : ColumnsReport, IReportDetails<ComputesSpeciesSummary>, IReportFooter<ComputesSpeciesSummary>
    {
        public List<ComputesSpeciesSummary> Details { get; set; }
        public ComputesSpeciesSummary Footers { get; set; }
        protected override IList Rows => Details;

        public CatalogSpeciesAddendumReport() : base("Catalog Species Addendum")
        {
            var addendum = new CatalogSpeciesAddendumSubReport();
            ListingHost.ReportSource = addendum;
            ListingHost.BeforePrint += (s, e) => { addendum.Header = Header; addendum.Footers = Footers; };
        }
    }
}
