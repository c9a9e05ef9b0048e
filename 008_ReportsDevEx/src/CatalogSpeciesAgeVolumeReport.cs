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
        protected override IEnumerable FooterRows => Footers == null ? null
            : new[] { Footers.inner_most_sumry, Footers.inner_sumry, Footers.mid_sumry, new List<ComputesSpeciesSummary> { Footers.outer_sumry } }
                .Where(l => l != null).SelectMany(l => l).Where(x => x != null).ToList();

        public CatalogSpeciesAgeVolumeReport() : this("Catalog Species Age Volume") { }

        protected CatalogSpeciesAgeVolumeReport(string title) : base(title)
        {
            Listing.Column("Stand", 80, null, (ComputesSpeciesSummary r) => r.StandName ?? r.SummaryKey)
                .Column("Spc", 40, null, (ComputesSpeciesSummary r) => r.SpeciesCode)
                .Column("Age", 40, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Age)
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
