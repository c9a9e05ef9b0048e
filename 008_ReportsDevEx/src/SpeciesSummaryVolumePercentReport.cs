/*
 * Lists per species its TPA, LPA, Mbf, Ccf and tons, each beside its percent share, plus tons per
 * Mbf. The footer records print in the same columns.
 */
using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Per species its share of trees, logs and volumes, then the footers.</summary>
    public class SpeciesSummaryVolumePercentReport : ColumnsReport, IReportDetails<ComputesSpeciesPercents>, IReportFooters<ComputesSpeciesPercents>
    {
        public List<ComputesSpeciesPercents> Details { get; set; }
        public List<ComputesSpeciesPercents> Footers { get; set; }
        /// <summary>
        /// Rows and FooterRows return the lists themselves, so replacing Details or Footers changes
        /// what these members yield.
        /// </summary>
        protected override IList Rows => Details;
        protected override IEnumerable FooterRows => Footers;

        /// <summary>
        /// Volume columns round to whole numbers with group separators, so 1234.6 prints as 1,235.
        /// </summary>
        public SpeciesSummaryVolumePercentReport() : base("Species Summary Volume Percent")
        {
            // Percent columns use "{0:0.0}", so 12.345 prints as 12.3. The first column shows
            // SpeciesCode, or SummaryKey when that is null, and a null Metrics leaves the metric
            // columns null.
            Listing.Column("Spc", 50, null, (ComputesSpeciesPercents r) => r.SpeciesCode ?? r.SummaryKey)
                .Column("TPA", 60, "{0:#,##0.0}", (ComputesSpeciesPercents r) => r.Metrics?.StandTpa)
                .Column("% TPA", 50, "{0:0.0}", (ComputesSpeciesPercents r) => r.PercentTpa)
                .Column("LPA", 60, "{0:#,##0.0}", (ComputesSpeciesPercents r) => r.Metrics?.Lpa)
                .Column("% LPA", 50, "{0:0.0}", (ComputesSpeciesPercents r) => r.PercentLpa)
                .Column("Mbf", 70, "{0:#,##0}", (ComputesSpeciesPercents r) => r.Metrics?.TotalMbf)
                .Column("% Mbf", 50, "{0:0.0}", (ComputesSpeciesPercents r) => r.PercentMbf)
                .Column("Ccf", 70, "{0:#,##0}", (ComputesSpeciesPercents r) => r.Metrics?.TotalCcf)
                .Column("% Ccf", 50, "{0:0.0}", (ComputesSpeciesPercents r) => r.PercentCcf)
                .Column("Tons", 70, "{0:#,##0}", (ComputesSpeciesPercents r) => r.Metrics?.TotalTons)
                .Column("% Tons", 50, "{0:0.0}", (ComputesSpeciesPercents r) => r.PercentTons)
                .Column("Tons/Mbf", 60, "{0:0.00}", (ComputesSpeciesPercents r) => r.TonsPerMbf);
        }
    }
}
