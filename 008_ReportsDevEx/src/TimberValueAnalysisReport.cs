/*
 * Fills a landscape stand-header page, a detail band of six stacked subreports (log, pole and
 * piling revenues, revenue totals, costs, hauling) and an epilog band listing the stands. The
 * caller supplies data through three properties. Header becomes the main report's data source,
 * Epilog feeds the epilog detail report, and Details is handed to each subreport in its
 * BeforePrint handler. Each handler hides an empty subreport and collapses its height to zero. It
 * then passes the Visible flags of the subreports placed above it to
 * ReportUtils.AdjustSubReportLocation, so it sees whatever those flags hold when it runs. The
 * epilog's data row is built once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DTOs;
using DevExpress.XtraCharts;
using System.Linq;

namespace Reports_DevEx
{
    public partial class TimberValueAnalysisReport : DevExpress.XtraReports.UI.XtraReport, IReportHeader<ReadStandHeader>, IReportEpilogs<ReadStandHeader>, IReportDetail<ComputesTimberValueRecord>
    {
        /// <summary>
        /// These must equal the Name values of the epilog header labels, because tvaBuildDetailRow
        /// finds those labels by name. If a label is renamed, FirstOrDefault returns null and
        /// reading WidthF on it fails.
        /// </summary>
        public const string EPILOG_LOG_PRICING_TABLE_COLUMN_NAME = "xrlEpilog_LogPricingTable";
        public const string EPILOG_POLE_PRICING_TABLE_COLUMN_NAME = "xrlEpilog_PolePricingTable";
        public const string EPILOG_PILING_PRICING_TABLE_COLUMN_NAME = "xrlEpilog_PilingPricingTable";
        public const string EPILOG_CORE_COSTS_TABLE_COLUMN_NAME = "xrlEpilog_CoreCostsTable";
        public const string EPILOG_HAULING_TABLE_COLUMN_NAME = "xrlEpilog_HaulingTable";
        /// <summary>
        /// Null until the caller assigns it; Report_DataSourceDemanded binds this list to the main
        /// report.
        /// </summary>
        public List<ReadStandHeader> Header { get; set; } = null;
        /// <summary>
        /// Null until assigned; a null or empty list hides the whole epilog band.
        /// </summary>
        public List<ReadStandHeader> Epilog { get; set; } = null;
        /// <summary>
        /// Holds the per-report data for every subreport; while null, each subreport hides itself.
        /// </summary>
        public ComputesTimberValueRecord Details { get; set; } = null;
        public TimberValueAnalysisReport()
        {
            // Must run first, since buildEpilog reads the controls the designer code creates in
            // EpilogHeader.
            InitializeComponent();
            buildEpilog();
        }

        public void buildEpilog()
        {
            if (IsDisposed) { return; }
            IEnumerable<XRControl> hdr_controls = EpilogHeader.AllControls<XRControl>();
            (XRLabel[] detail_columns, float[] column_widths) = tvaBuildDetailRow(hdr_controls);
            // Labels are added to the band before applyPositions lays them out with the matching
            // widths.
            epilogBand.Controls.AddRange(detail_columns);
            BuildEpilogDetails.applyPositions(detail_columns, column_widths);
        }

        (XRLabel[] columns, float[] widths) tvaBuildDetailRow(IEnumerable<XRControl> hdr_controls)
        {
            // Base column widths derived by the helper from the header controls.
            float[] pcts = BuildEpilogDetails.buildDetailWidths(hdr_controls);

            // Get the widths of the original header scalar items
            var log_pricing_width = hdr_controls.FirstOrDefault(x => x.Name.Equals(EPILOG_LOG_PRICING_TABLE_COLUMN_NAME)).WidthF;
            var pole_pricing_width = hdr_controls.FirstOrDefault(x => x.Name.Equals(EPILOG_POLE_PRICING_TABLE_COLUMN_NAME)).WidthF;
            var pilings_pricing_width = hdr_controls.FirstOrDefault(x => x.Name.Equals(EPILOG_PILING_PRICING_TABLE_COLUMN_NAME)).WidthF;
            var core_costs_width = hdr_controls.FirstOrDefault(x => x.Name.Equals(EPILOG_CORE_COSTS_TABLE_COLUMN_NAME)).WidthF;
            var haulings_width = hdr_controls.FirstOrDefault(x => x.Name.Equals(EPILOG_HAULING_TABLE_COLUMN_NAME)).WidthF;

            // Add the new columns in
            var acum_wid = pcts.Count();
            float[] new_pcts = pcts.Concat(new[] { log_pricing_width, pole_pricing_width, pilings_pricing_width, core_costs_width, haulings_width }).ToArray();
            XRLabel[] epilog_vals = BuildEpilogDetails.buildDetailLabels(new_pcts);

            // add the new columns in
            var pricesLabel = BuildEpilogDetails.buildDetailLabel(new_pcts[acum_wid], "PricesTable");
            var polePricesLabel = BuildEpilogDetails.buildDetailLabel(new_pcts[acum_wid + 1], "PolePricesTable");
            var pilingPricesLabel = BuildEpilogDetails.buildDetailLabel(new_pcts[acum_wid + 2], "PilingPricesTable");
            var costsLabel = BuildEpilogDetails.buildDetailLabel(new_pcts[acum_wid + 3], "CostsTable");
            var haulingLabel = BuildEpilogDetails.buildDetailLabel(new_pcts[acum_wid + 4], "HaulingTable");

            // return the new details and column widths
            return (columns: epilog_vals.Concat(new[] { pricesLabel, polePricesLabel, pilingPricesLabel, costsLabel, haulingLabel }).ToArray(), new_pcts);
        }

        private void EpilogReport_DataSourceDemanded(object sender, EventArgs e)
        {
            // Binds the Epilog list only when the sender is the detail report band.
            if (sender is DetailReportBand detail_report)
            {
                detail_report.DataSource = Epilog;
            }
        }

        private void EpilogReport_BeforePrint(object sender, CancelEventArgs e)
        {
            // A null list yields false because the lifted comparison fails, so the band, with its
            // page break before it, is not shown.
            var visible = Epilog?.Count > 0;
            EpilogReport.Visible = visible;
        }
        private void Report_DataSourceDemanded(object sender, EventArgs e)
        {
            if (sender is XtraReport xtra_report)
            {
                // Replaces the typed binding source set in the designer with the Header list at
                // run time.
                xtra_report.DataSource = Header;
            }
        }

        // Revenue By Species and Product
        private void xrSubreport1_BeforePrint(object sender, CancelEventArgs e)
        {
            // get the subreport
            var report = sender as XRSubreport;
            if (report is null) { return; }

            // Hides the subreport when Details is null or Logs is null or empty. The zero height
            // lets the later subreports move up.
            if (!(Details?.RevenuesEx.Logs?.Count > 0))
            {
                report.Visible = false;
                report.HeightF = 0;
                return;
            }
            report.Visible = true;

            // assign the data source
            report.ReportSource.DataSource = Details?.RevenuesEx.Logs;
            // Footers are passed only when the subreport implements the footer interface; the data
            // source is set either way.
            if (report.ReportSource is not IReportFooter<ComboFooters<FinanceRevenueRecord>> rf) { return; }
            rf.Footers = Details?.RevenuesEx.LogsFooter;
        }

        // Costs Detail Report
        private void xrSubreport2_BeforePrint(object sender, CancelEventArgs e)
        {
            var report = sender as XRSubreport;
            if (report is null) { return; }

            // Once this check passes, Details is known to be non-null, so the lines below use it
            // without null checks.
            if (!(Details?.Costs?.Count > 0))
            {
                report.Visible = false;
                report.HeightF = 0;
                return;
            }
            report.Visible = true;
            // 40 is the designed height of each subreport slot. The three flags describe the
            // revenue subreports placed above it. A null result keeps the designed location.
            report.LocationF = ReportUtils.AdjustSubReportLocation(report.LocationF, 40, 
                    new bool[] { xrsLogRevenues.Visible, xrsPoleRevenues.Visible, xrsPilingRevenues.Visible }) ?? report.LocationF;
            report.ReportSource.DataSource = Details.Costs;
            CostByLineItemSubReport subreport = report.ReportSource as CostByLineItemSubReport;
            if (subreport is null) { return; }
            // The cost footer and the profit-and-loss data are set on the concrete subreport type.
            subreport.footer = Details.CostFooter;
            subreport.pnl = Details.PnL;
        }

        // Hauling Report
        private void xrSubreport4_BeforePrint(object sender, CancelEventArgs e)
        {
            var report = sender as XRSubreport;
            if (report is null) { return; }

            if (!(Details?.HaulingCosts?.Count > 0))
            {
                report.Visible = false;
                report.HeightF = 0;
                return;
            }
            report.Visible = true;
            report.LocationF = ReportUtils.AdjustSubReportLocation(report.LocationF, 40,
                new bool[] { xrsLogRevenues.Visible, xrsPoleRevenues.Visible, xrsPilingRevenues.Visible }) ?? report.LocationF;
            report.ReportSource.DataSource = Details.HaulingCosts;
            TransportationSubReport subreport = report.ReportSource as TransportationSubReport;
            if (subreport is null) { return; }
            // Sets the hauling footer; the log footer is also passed if this subreport implements
            // the footer interface.
            subreport.footer = Details.HaulingFooter;
            if (subreport is not IReportFooter<ComboFooters<FinanceRevenueRecord>> rf) { return; }
            rf.Footers = Details?.RevenuesEx.LogsFooter;
        }

        // Pole Revenue
        private void xrsPoleRevenues_BeforePrint(object sender, CancelEventArgs e)
        {
            var report = sender as XRSubreport;
            if (report is null) { return; }

            if (!(Details?.RevenuesEx.Poles?.Count > 0))
            {
                report.Visible = false;
                report.HeightF = 0;
                return;
            }
            report.Visible = true;
            // Only the log revenue subreport sits above this one, so only its flag is passed.
            report.LocationF = ReportUtils.AdjustSubReportLocation(report.LocationF, 40,
                new bool[] { xrsLogRevenues.Visible }) ?? report.LocationF;

            report.ReportSource.DataSource = Details?.RevenuesEx.Poles;
            if (report.ReportSource is not IReportFooter<ComboFooters<FinanceRevenueRecord>> rf) { return; }
            rf.Footers = Details?.RevenuesEx.PolesFooter;
        }

        // Piling Revenue
        private void xrsPilingRevenues_BeforePrint(object sender, CancelEventArgs e)
        {
            var report = sender as XRSubreport;
            if (report is null) { return; }

            if (!(Details?.RevenuesEx.Pilings?.Count > 0))
            {
                report.Visible = false;
                report.HeightF = 0;
                return;
            }
            report.Visible = true;
            // Pole and log revenue flags are passed, the two subreports placed above pilings.
            report.LocationF = ReportUtils.AdjustSubReportLocation(report.LocationF, 40,
                new bool[] { xrsLogRevenues.Visible, xrsPoleRevenues.Visible }) ?? report.LocationF;
            report.ReportSource.DataSource = Details?.RevenuesEx.Pilings;
            if (report.ReportSource is not IReportFooter<ComboFooters<FinanceRevenueRecord>> rf) { return; }
            rf.Footers = Details?.RevenuesEx.PilingsFooter;
        }

        private void xrsRevTotals_BeforePrint(object sender, CancelEventArgs e)
        {
            var report = sender as XRSubreport;
            if (report is null) { return; }

            // Shown whenever a total footer exists, even when the pole and piling lists are empty.
            if (Details?.RevenuesEx.TotalFooter is null)
            {
                report.Visible = false;
                report.HeightF = 0;
                return;
            }
            report.Visible = true;
            report.LocationF = ReportUtils.AdjustSubReportLocation(report.LocationF, 40,
                new bool[] { xrsLogRevenues.Visible, xrsPoleRevenues.Visible, xrsPilingRevenues.Visible }) ?? report.LocationF;
            // When the source is not this subreport type, the totals stay visible but receive no
            // footers.
            PolePilingTotalsSubReport subreport = report.ReportSource as PolePilingTotalsSubReport;
            if (subreport is null) { return; }

            // pass the aggregate footer to subreport
            subreport.Footers = Details?.RevenuesEx.TotalFooter;

            // pass whether we need the Pole Pnp totals
            subreport.HasPnp = (Details?.RevenuesEx.Poles?.Count > 0 || Details?.RevenuesEx.Pilings?.Count > 0);
        }
    }
}
