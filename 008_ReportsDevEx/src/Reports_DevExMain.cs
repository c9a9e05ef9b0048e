using System.Collections.Generic;
using DTOs;
using Common;
using Db_Two2;
using DevExpress.XtraReports.UI;

namespace Reports_DevEx
{
    /// <summary>
    /// The main interface class ot the Reports library.  
    /// This class implements the IReporter Interface.
    /// </summary>
    public class Reports_DevExMain : IReporter
    {
        /// <summary>
        /// Builds and previews one report. Anything that is not an XtraReport is ignored and no
        /// preview opens, yet the result is still true.
        /// </summary>
        public bool TriggerReport(object report)
        {
            // Returns null when the object is not an XtraReport; the null check below relies on
            // that.
            XtraReport reportDocument = createReportDocument(report);

            if (reportDocument != null)
            {
                reportDocument.ShowPreview();
            }

            return true;
        }

        /// <summary>
        /// Joins several reports into one preview. The first report hosts every page, so reports
        /// must hold at least one entry, and each entry is expected to be an XtraReport.
        /// </summary>
        public bool TriggerReport(object[] reports)
        {
            // The first report's document receives all later pages, so its settings and printing
            // system govern the joined preview.
            XtraReport reportDocument = createReportDocument(reports[0]);

            // Starts at 1 because entry 0 is already the host; a single-entry array previews that
            // report alone.
            for (int i = 1; i < reports.Length; i++)
            {
                XtraReport addReport = createReportDocument(reports[i]);
                // Pages are appended only after CreateDocument has built them inside
                // createReportDocument; unbuilt reports would have no pages to add.
                reportDocument.Pages.AddRange(addReport.Pages);
            }

            // Set after every page is added, so numbering runs across the whole joined set rather
            // than restarting for each report.
            reportDocument.PrintingSystem.ContinuousPageNumbering = true;
            reportDocument.ShowPreview();

            return true;
        }

        /// <summary>
        /// Returns null for anything that is not an XtraReport, otherwise the same instance with
        /// its document generated.
        /// </summary>
        private XtraReport createReportDocument(object obj)
        {
            XtraReport report;

            if (!(obj is XtraReport))
                return null;

            report = (XtraReport)obj;

            // The warning is turned off before CreateDocument so that building the document does
            // not stop to ask about margins.
            report.ShowPrintMarginsWarning = false;
            // Generates the pages now, so callers can show them or copy them into another report
            // straight away.
            report.CreateDocument();

            return report;
        }

        /// <summary>
        /// Factory method to instantiate specific reports based upon the input type.
        /// </summary>
        /// <param name="rt"> The ReportType enum value that defines the specific report to be created.</param>
        /// <returns>Returns an object that represents the instantiated report.</returns>
        public object CreateReport(ReportTypes rt)
        {
            // Several report types share one class: CruiseReport and LandadexReport both map to
            // TimberValueAnalysisReport.
            switch (rt)
            {
                case ReportTypes.PolePilingReport:
                    return new PolePilingReport();
                case ReportTypes.CruiseReport:
                case ReportTypes.LandadexReport:
                    return new TimberValueAnalysisReport();
                case ReportTypes.PlotTreeListDetailsReport:
                    return new PlotTreeListDetailsReport();
                case ReportTypes.TreeSegmentVolumeReport:
                    return new TreeSegmentVolumeReport();
                case ReportTypes.PlotTreeListVolumeReport:
                    return new PlotTreeListVolumeReport();
                case ReportTypes.PlotListVolumeReport:
                    return new PlotListVolumeReport();
                case ReportTypes.LogStockSortGradeCcfReport:
                    return new LogStockSortGradeCcfReport();
                case ReportTypes.LogStockSortGradeMbfReport:
                    return new LogStockSortGradeMbfReport();
                case ReportTypes.LogStockSortGradeTonReport:
                    return new LogStockSortGradeTonReport();
                case ReportTypes.StandListReport:
                    return new StandListReport();
                case ReportTypes.StandSummaryReport:
                    return new StandSummaryReport();
                case ReportTypes.StandSummarySizeClassReport:
                    return new StandSummarySizeClassReport();
                case ReportTypes.CatalogSpeciesAgeVolumeReport:
                    return new CatalogSpeciesAgeVolumeReport();
                case ReportTypes.SpeciesVolumeRelationsReport:
                    return new SpeciesVolumeRelationsReport();
                case ReportTypes.SpeciesSummaryVolumePercentReport:
                    return new SpeciesSummaryVolumePercentReport();
                case ReportTypes.SpeciesSummaryBAQMDReport:
                    return new SpeciesSummaryBAQMDReport();
                case ReportTypes.StatisticsReport:
                    return new StatisticsReport();
                // The species/sort/grade classes take the report type to pick their variant, so
                // the same class serves two cases each.
                case ReportTypes.SpSzGradeMMSV_Report:
                    return new SpeciesSortGradeLenReport(ReportTypes.SpSzGradeMMSV_Report);
                case ReportTypes.SpSzGradeNumTree_Report:
                    return new SpeciesSortGradeLenReport(ReportTypes.SpSzGradeNumTree_Report);
                case ReportTypes.SpGrMBF_Lob:
                    return new SpeciesSortGradeReport(ReportTypes.SpGrMBF_Lob);
                case ReportTypes.SpGrMBF_Sty:
                    return new SpeciesSortGradeReport(ReportTypes.SpGrMBF_Sty);
                case ReportTypes.CalculatedCruiseTractSummaryReport:
                    return new TractSummaryReport();
                case ReportTypes.OwnershipReport:
                    return new OwnershipReport();
                case ReportTypes.NTNSReport:
                    return new NtnsReport();
                case ReportTypes.AtmReport:
                    return new AtmReport();
                case ReportTypes.ReforestationReport:
                    return new ReforestationReport();
                case ReportTypes.AgeClassReport:
                    return new AgeClassReport();
                case ReportTypes.AgeClassWithSpeciesReport:
                    return new AgeClassWithSpeciesReport();
                case ReportTypes.GrowthBySpeciesReport:
                    return new GrowthBySpeciesReport();
                case ReportTypes.Growth50YearReport:
                    return new Growth50YearReport();
                case ReportTypes.Chart_AcresByAgeClass:
                    return new Chart_AcresByAgeClass();
                case ReportTypes.Chart_DbhAndHtByAgeClass:
                    return new Chart_DbhAndHtByAgeClass();
                case ReportTypes.Chart_NetVolumesByAgeClass:
                    return new Chart_NetVolumesByAgeClass();
                case ReportTypes.Chart_TpaAndBapaByAgeClass:
                    return new Chart_TpaAndBapaByAgeClass();
                case ReportTypes.Chart_SpeciesByMbf:
                    return new Chart_SpeciesByMbf();

                // Unlisted types give null, which TriggerReport treats as nothing to show.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only CatalogSpeciesAgeVolumeReport has an addendum; every other type returns null.
        /// </summary>
        public object CreateReportAddendum(ReportTypes rt)
        {
            switch (rt)
            {
                case ReportTypes.CatalogSpeciesAgeVolumeReport:
                    return new CatalogSpeciesAddendumReport();
                default:
                    return null;
            }
        }
    }// End of the Reports_DevEx class

}
