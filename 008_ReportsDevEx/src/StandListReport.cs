/*
 * Lists each stand with its tract, legal location, acres and per-acre metrics. The footer metrics
 * print beneath in the same columns through a second selector per column.
 */
using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Per stand its location, acres and per-acre metrics, then the tract and total lines.</summary>
    public class StandListReport : ColumnsReport, IReportDetails<ReadStandView>, IReportFooter<ComboFooters<CoreMetrics>>
    {
        public List<ReadStandView> Details { get; set; }
        public ComboFooters<CoreMetrics> Footers { get; set; }
        protected override IList Rows => Details;
        /// <summary>
        /// The footers are turned into rows by ColumnsSubReport.Footers each time this is read.
        /// </summary>
        protected override IEnumerable FooterRows => ColumnsSubReport.Footers(Footers);

        public StandListReport() : base("Stand List")
        {
            // The first selector reads a stand and the second a footer CoreMetrics; Stand and
            // T-R-S are given no footer selector. A footer with no SummaryKey is labelled Total,
            // and township 2, range 3, section 14 print as 2-3-14.
            Listing.Column("Tract", 90, null, (ReadStandView r) => r.TractName, (CoreMetrics m) => m.SummaryKey ?? "Total")
                .Column("Stand", 90, null, (ReadStandView r) => r.StandName)
                .Column("T-R-S", 90, null, (ReadStandView r) => $"{r.Township}-{r.Range}-{r.Section}")
                .Column("Acres", 60, "{0:#,##0.0}", (ReadStandView r) => r.Acres, (CoreMetrics m) => m.ProofedAcres)
                .Column("TPA", 60, "{0:#,##0.0}", (ReadStandView r) => r.Metrics?.StandTpa, (CoreMetrics m) => m.StandTpa)
                .Column("BAPA", 60, "{0:#,##0.0}", (ReadStandView r) => r.Metrics?.Bapa, (CoreMetrics m) => m.Bapa)
                .Column("QM DBH", 50, "{0:0.0}", (ReadStandView r) => r.Metrics?.QMDbh, (CoreMetrics m) => m.QMDbh)
                .Column("BdFt/Ac", 70, "{0:#,##0}", (ReadStandView r) => r.Metrics?.BdFtPa, (CoreMetrics m) => m.BdFtPa)
                .Column("Mbf", 70, "{0:#,##0}", (ReadStandView r) => r.Metrics?.TotalMbf, (CoreMetrics m) => m.TotalMbf)
                .Column("Ccf", 70, "{0:#,##0}", (ReadStandView r) => r.Metrics?.TotalCcf, (CoreMetrics m) => m.TotalCcf);
        }
    }
}
