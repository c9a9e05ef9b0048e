/*
 * Lists grown metrics per species as a sub-report, with one footer row for the stand total, set
 * through Footers.
 */
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Per species the grown stand metrics, then the stand total.</summary>
    public class GrowthBySpeciesSubReport : ColumnsSubReport
    {
        private ComputesSpeciesSummary _footers;

        public ComputesSpeciesSummary Footers
        {
            get => _footers;
            // Wraps the single summary as the only footer row; null leaves the footer band empty.
            // The footer band rebuilds its labels from this list at print.
            set { _footers = value; FooterRows = value == null ? null : new[] { value }; }
        }

        public GrowthBySpeciesSubReport()
        {
            // Any row without a species code prints Total in Spc. Metrics cells go blank when
            // Metrics is null.
            Column("Spc", 50, null, (ComputesSpeciesSummary r) => r.SpeciesCode ?? "Total")
                .Column("Age", 40, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Age)
                .Column("TPA", 60, "{0:#,##0.0}", (ComputesSpeciesSummary r) => r.Metrics?.StandTpa)
                .Column("BAPA", 60, "{0:#,##0.0}", (ComputesSpeciesSummary r) => r.Metrics?.Bapa)
                .Column("QM DBH", 60, "{0:#,##0.0}", (ComputesSpeciesSummary r) => r.Metrics?.QMDbh)
                .Column("Avg Ht", 50, "{0:#}", (ComputesSpeciesSummary r) => r.Metrics?.ComputedHeight)
                .Column("CuFt/Ac", 70, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Metrics?.CuFtPa)
                .Column("BdFt/Ac", 70, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Metrics?.BdFtPa)
                .Column("Ccf", 70, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Metrics?.TotalCcf)
                .Column("Mbf", 70, "{0:#,##0}", (ComputesSpeciesSummary r) => r.Metrics?.TotalMbf);
        }
    }
}
