/*
 * Builds report objects from a report-type request and shows them in a print preview. CreateReport
 * and CreateReportAddendum map a ReportTypes value to a new report instance, or to null when no
 * class is mapped. The caller passes the returned objects back to TriggerReport. Both
 * TriggerReport overloads send each object through createReportDocument, which accepts only
 * XtraReport instances and generates their pages. The array overload then appends the pages of
 * each later report onto the first, so they preview as one document.
 */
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
        /// Shows a single report. An object that is not an XtraReport is skipped without a preview,
        /// and the method still returns true.
        /// </summary>
        public bool TriggerReport(object report)
        {
            XtraReport reportDocument = createReportDocument(report);

            if (reportDocument != null)
            {
                reportDocument.ShowPreview();
            }

            return true;
        }

        /// <summary>
        /// Merges several reports into one preview. The array must hold at least one entry, and its
        /// first entry must be an XtraReport, because the later ones are added onto that document.
        /// With three reports, the pages of the second and third follow the first report's pages.
        /// </summary>
        public bool TriggerReport(object[] reports)
        {
            XtraReport reportDocument = createReportDocument(reports[0]);

            for (int i = 1; i < reports.Length; i++)
            {
                XtraReport addReport = createReportDocument(reports[i]);
                // Each later entry must also be an XtraReport, since its Pages are read directly
                // after creation.
                reportDocument.Pages.AddRange(addReport.Pages);
            }

            // Makes page numbers run across the whole merged document rather than restarting for
            // each source report.
            reportDocument.PrintingSystem.ContinuousPageNumbering = true;
            reportDocument.ShowPreview();

            return true;
        }

        /// <summary>
        /// Returns null for anything that is not an XtraReport. Otherwise it turns off the print
        /// margins warning and calls CreateDocument so the report's Pages exist, which both
        /// TriggerReport overloads need before previewing or merging.
        /// </summary>
        private XtraReport createReportDocument(object obj)
        {
            XtraReport report;

            if (!(obj is XtraReport))
                return null;

            report = (XtraReport)obj;

            report.ShowPrintMarginsWarning = false;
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
                case ReportTypes.PoleAndPiling:
                    return new PolePilingReport();
                // The single-stand and multi-stand analyses share one report class.
                case ReportTypes.SingleStandTimberValueAnalysis:
                case ReportTypes.MultiStandTimberValueAnalysis:
                    return new TimberValueAnalysisReport();
                case ReportTypes.PlotTreeListDetails:
                    return new PlotTreeListDetailsReport();
                case ReportTypes.TreeSegmentVolume:
                    return new TreeSegmentVolumeReport();
                case ReportTypes.PlotTreeListByVolume:
                    return new PlotTreeListVolumeReport();
                case ReportTypes.PlotListVolume:
                    return new PlotListVolumeReport();
                // The three log stock cases differ only by subclass, and each subclass passes its
                // LogStockSortGradeType unit to the shared base report.
                case ReportTypes.LogStockCcf:
                    return new LogStockSortGradeCcfReport();
                case ReportTypes.LogStockMbf:
                    return new LogStockSortGradeMbfReport();
                case ReportTypes.LogStockTon:
                    return new LogStockSortGradeTonReport();
                case ReportTypes.StandList:
                    return new StandListReport();
                case ReportTypes.StandSummary:
                    return new StandSummaryReport();
                case ReportTypes.StandSummarySizeClass:
                    return new StandSummarySizeClassReport();
                case ReportTypes.CatalogSpeciesAgeVolume:
                    return new CatalogSpeciesAgeVolumeReport();
                case ReportTypes.SpeciesVolumeRelations:
                    return new SpeciesVolumeRelationsReport();
                case ReportTypes.SpeciesPercents:
                    return new SpeciesSummaryVolumePercentReport();
                case ReportTypes.SpeciesBAQMD:
                    return new SpeciesSummaryBAQMDReport();
                case ReportTypes.Statistics:
                    return new StatisticsReport();
                // The species sort grade reports take the ReportTypes value itself, so one class
                // serves both the Mbf and Ccf flavors.
                case ReportTypes.SpeciesSortGradeLenMbf:
                    return new SpeciesSortGradeLenReport(ReportTypes.SpeciesSortGradeLenMbf);
                case ReportTypes.SpeciesSortGradeLenCcf:
                    return new SpeciesSortGradeLenReport(ReportTypes.SpeciesSortGradeLenCcf);
                case ReportTypes.SpeciesSortGradeMbf:
                    return new SpeciesSortGradeReport(ReportTypes.SpeciesSortGradeMbf);
                case ReportTypes.SpeciesSortGradeCcf:
                    return new SpeciesSortGradeReport(ReportTypes.SpeciesSortGradeCcf);
                case ReportTypes.TractSummary:
                    return new TractSummaryReport();
                case ReportTypes.Ownership:
                    return new OwnershipReport();
                case ReportTypes.Ntns:
                    return new NtnsReport();
                case ReportTypes.AdditionalTreeMeasurements:
                    return new AtmReport();
                case ReportTypes.Reforestation:
                    return new ReforestationReport();
                case ReportTypes.AgeClass:
                    return new AgeClassReport();
                case ReportTypes.AgeClassWithSpecies:
                    return new AgeClassWithSpeciesReport();
                case ReportTypes.GrowthBySpecies:
                    return new GrowthBySpeciesReport();
                case ReportTypes.Growth50Year:
                    return new Growth50YearReport();
                case ReportTypes.AgeClassChart_Acres:
                    return new Chart_AcresByAgeClass();
                case ReportTypes.AgeClassChart_DbhAndHeight:
                    return new Chart_DbhAndHtByAgeClass();
                case ReportTypes.AgeClassChart_NetVolumes:
                    return new Chart_NetVolumesByAgeClass();
                case ReportTypes.AgeClassChart_TpaAndBapa:
                    return new Chart_TpaAndBapaByAgeClass();
                case ReportTypes.SpeciesChart_Mbf:
                    return new Chart_SpeciesByMbf();

                // Any ReportTypes value not listed above returns null, which the single-report
                // TriggerReport skips.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only CatalogSpeciesAgeVolume has an addendum report. Every other type returns null, so
        /// callers can test the result before showing it.
        /// </summary>
        public object CreateReportAddendum(ReportTypes rt)
        {
            switch (rt)
            {
                case ReportTypes.CatalogSpeciesAgeVolume:
                    return new CatalogSpeciesAddendumReport();
                default:
                    return null;
            }
        }
    }// End of the Reports_DevEx class

}
