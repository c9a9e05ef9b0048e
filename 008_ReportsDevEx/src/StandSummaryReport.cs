using System.Collections;
using System.Collections.Generic;
using Common;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Per species (and status) the stand's per-acre metrics and totals, then the species and stand totals.</summary>
    public class StandSummaryReport : ColumnsReport, IReportDetails<ComputesSpeciesSummary>, IReportFooter<ComboFooters<ComputesSpeciesSummary>>
    {
        public List<ComputesSpeciesSummary> Details { get; set; }
        public ComboFooters<ComputesSpeciesSummary> Footers { get; set; }
        protected override IList Rows => Details;
        protected override IEnumerable FooterRows => ColumnsSubReport.Footers(Footers);

        public StandSummaryReport() : this("Stand Summary", false) { }

        protected StandSummaryReport(string title, bool bySizeClass) : base(title)
        {
            // The stand total carries the species code of a row it summed; it is labelled as the total.
            Listing.Column("Spc", 50, null, (ComputesSpeciesSummary r) => r == Footers?.outer_sumry ? "Total" : r.SpeciesCode ?? r.SummaryKey)
                .Column("St", 30, null, (ComputesSpeciesSummary r) => r.StatusCode);
            if (bySizeClass) Listing.Column("Dbh Class", 70, null, (ComputesSpeciesSummary r) => r.DiaClassName ?? r.DiaClassRange);
            Listing.Column("Trees", 50, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Metrics?.nTreesSampled)
                .Column("TPA", 60, "{0:#,##0.0}", (ComputesSpeciesSummary r) => r.Metrics?.StandTpa)
                .Column("BAPA", 60, "{0:#,##0.0}", (ComputesSpeciesSummary r) => r.Metrics?.Bapa)
                // The species and stand totals carry no quadratic mean diameter: it is the one of their basal area and trees.
                .Column("QM DBH", 50, "{0:0.0}", (ComputesSpeciesSummary r) => r.Metrics?.QMDbh > 0 ? r.Metrics.QMDbh : ComputeCore.ComputeDbhFromPerAcreMetrics(r.Metrics?.Bapa, r.Metrics?.StandTpa))
                .Column("Ht", 40, "{0:#}", (ComputesSpeciesSummary r) => r.Metrics?.ComputedHeight)
                .Column("BdFt/Ac", 70, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Metrics?.BdFtPa)
                .Column("CuFt/Ac", 70, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Metrics?.CuFtPa)
                .Column("Mbf", 70, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Metrics?.TotalMbf)
                .Column("Ccf", 70, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Metrics?.TotalCcf);
        }
    }

    /// <summary>The stand summary by species and diameter class.</summary>
    public class StandSummarySizeClassReport : StandSummaryReport
    {
        public StandSummarySizeClassReport() : base("Stand Summary by Size Class", true) { }
    }
}
