/*
 * Lays out the reforestation summary as thirteen columns over ComputesReforestRow rows. Its data
 * is bound only when the report demands it, so Details can be set any time before printing.
 */
using System.Collections.Generic;
using Db_Two2;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>The reforestation summary by species, then the totals of all stocking classes.</summary>
    public class ReforestationSummarySubReport : ColumnsSubReport
    {
        public ComputesReforestRecord Details { get; set; }
        public List<ClassesReforestGrade> Labels { get; set; }

        public ReforestationSummarySubReport()
        {
            // Rows whose Metrics or species code is null show their StockingClass in the first
            // column. The "{0:#,#}" format prints a zero as an empty cell.
            Column("Spc", 50, null, (ComputesReforestRow r) => r.Metrics?.SpeciesCode ?? r.StockingClass)
                .Column("Plots", 50, "{0:#,#}", (ComputesReforestRow r) => r.Metrics?.Plots)
                .Column("Acres", 60, "{0:#,##0.0}", (ComputesReforestRow r) => r.Metrics?.ProofedAcres)
                .Column("Age", 40, "{0:#,#}", (ComputesReforestRow r) => r.Metrics?.Age)
                .Column("TPA", 70, "{0:#,##0.000}", (ComputesReforestRow r) => r.Metrics?.StandTpa)
                .Column("% Spc", 50, "{0:#,#.0}", (ComputesReforestRow r) => r.Metrics?.Misc1)
                .Column("BAPA", 60, "{0:#,##0.00}", (ComputesReforestRow r) => r.Metrics?.Bapa)
                .Column("QM DBH", 50, "{0:#,##0.0}", (ComputesReforestRow r) => r.Metrics?.QMDbh)
                .Column("Ht", 40, "{0:#,#}", (ComputesReforestRow r) => r.Metrics?.ComputedHeight)
                .Column("CuFt/Ac", 60, "{0:#,#}", (ComputesReforestRow r) => r.Metrics?.CuFtPa)
                .Column("BdFt/Ac", 60, "{0:#,#}", (ComputesReforestRow r) => r.Metrics?.BdFtPa)
                .Column("Ccf", 50, "{0:#,#}", (ComputesReforestRow r) => r.Metrics?.TotalCcf)
                .Column("Mbf", 50, "{0:#,#}", (ComputesReforestRow r) => r.Metrics?.TotalMbf);
            // The handler reads Details at print time rather than here in the constructor, where
            // it is still unset.
            DataSourceDemanded += (s, e) =>
            {
                DataSource = Details?.summary_species;
                // Missing stand totals give no footer; otherwise the one summary row becomes the
                // whole footer.
                FooterRows = Details?.Totals?.Summary == null ? null : new[] { Details.Totals.Summary };
            };
        }
    }
}
