/*
 * Prints a landscape pole and piling report: a page header of stand details, a detail band of four
 * stacked subreports, and an epilog listing the processed stands. The caller sets Header, Details
 * and Epilog before printing. Report_DataSourceDemanded binds Header as the main data source, and
 * each subreport's BeforePrint handler hands it one slice of Details or hides it when that slice
 * is empty. The epilog's detail row is built once in the constructor from the widths of its header
 * columns, and each of its rows comes from Epilog.
 */
using DevExpress.XtraReports.UI;
using DTOs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Reports_DevEx
{
    public class PolePilingReport : XtraReport, IReportHeader<ReadStandHeader>, IReportEpilogs<ReadStandHeader>, IReportDetail<ComputesRevenueRecord>
    {
        /// <summary>
        /// Used as the Name of one epilog header label in InitializeComponent and as the key
        /// pnpBuildDetailRow looks it up by, so the two must stay equal.
        /// </summary>
        public const string EPILOG_LOG_PRICING_TABLE_COLUMN_NAME = "xrlEpilog_LogPricingTable";
        public const string EPILOG_POLE_PRICING_TABLE_COLUMN_NAME = "xrlEpilog_PolePricingTable";
        public const string EPILOG_PILING_PRICING_TABLE_COLUMN_NAME = "xrlEpilog_PilingPricingTable";

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// Hidden by EpilogReport_BeforePrint while the epilog prints and shown again by
        /// Report_DataSourceDemanded.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand MainHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel130;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport2;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport3;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel129;
        private DevExpress.XtraReports.UI.XRLabel xrLabel128;
        private DevExpress.XtraReports.UI.XRLabel xrLabel127;
        private DevExpress.XtraReports.UI.XRLabel xrLabel126;
        private DevExpress.XtraReports.UI.XRLabel xrLabel125;
        private DevExpress.XtraReports.UI.XRLabel xrLabel121;
        private DevExpress.XtraReports.UI.XRLabel xrLabel120;
        private DevExpress.XtraReports.UI.XRLabel xrLabel119;
        private DevExpress.XtraReports.UI.XRLabel xrLabel118;
        private DevExpress.XtraReports.UI.XRLabel xrLabel117;
        private DevExpress.XtraReports.UI.XRLabel xrLabel116;
        private DevExpress.XtraReports.UI.XRLabel xrLabel115;
        private DevExpress.XtraReports.UI.XRLabel xrlAcres;
        private DevExpress.XtraReports.UI.XRLabel xrlStand;
        private DevExpress.XtraReports.UI.XRLabel xrlTract;
        private DevExpress.XtraReports.UI.XRLabel xrlProject;
        private DevExpress.XtraReports.UI.XRLabel xrlState;
        private DevExpress.XtraReports.UI.XRLabel xrlCounty;
        private DevExpress.XtraReports.UI.XRLabel xrlGrownDate;
        private DevExpress.XtraReports.UI.XRLabel xrlCruiseDate;
        private DevExpress.XtraReports.UI.XRLabel xrlCostsTable;
        private DevExpress.XtraReports.UI.XRLabel xrlSortsTable;
        private DevExpress.XtraReports.UI.XRLabel xrlGradesTable;
        private DevExpress.XtraReports.UI.XRLabel xrlPricesTable;
        private DevExpress.XtraReports.UI.XRLabel xrlSpeciesTable;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        private DevExpress.XtraReports.UI.XRLabel xrlNumPlots;
        private DevExpress.XtraReports.UI.XRLabel xrlModifiedDate;
        private DevExpress.XtraReports.UI.XRLabel xrlNumTrees;
        private DevExpress.XtraReports.UI.XRLabel xrLabel122;
        private DevExpress.XtraReports.UI.XRLabel xrLabel123;
        private DevExpress.XtraReports.UI.XRLabel xrLabel124;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrlNumMeasured;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrlNumCount;
        /// <summary>
        /// Detail report at level 0 that starts on a new page and lists one row per Epilog entry,
        /// under EpilogHeader.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand EpilogReport;
        private DevExpress.XtraReports.UI.DetailBand epilogBand;
        private DevExpress.XtraReports.UI.ReportHeaderBand EpilogHeader;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilogXxxTitle;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_Tract;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_Stand;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_State;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_County;
        private DevExpress.XtraReports.UI.XRLabel xrLabel52;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel53;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel54;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_LogPricingTable;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_PolePricingTable;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_PilingPricingTable;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelxrlPolesTable;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrlPilingsTable;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrlLthsAndDias;

        public PolePilingReport()
        {
            // Must run before buildEpilog, which reads the controls that InitializeComponent
            // places in EpilogHeader.
            InitializeComponent();
            buildEpilog();
        }

        #region Public Properties
        /// <summary>
        /// Becomes the report's data source on DataSourceDemanded, replacing the bindingSource1 set
        /// in the designer; one Detail band prints per entry.
        /// </summary>
        public System.Collections.Generic.List<ReadStandHeader> Header { get; set; }
        public System.Collections.Generic.List<ReadStandHeader> Epilog { get; set; }
        /// <summary>
        /// One record shared by every Detail band; the subreport handlers read its Poles, Pilings,
        /// Logs and footers.
        /// </summary>
        public ComputesRevenueRecord Details { get; set; }
        #endregion

        /// <summary>
        /// Adds the generated labels to epilogBand, then lets BuildEpilogDetails place them by the
        /// returned widths.
        /// </summary>
        public void buildEpilog()
        {
            if (this.IsDisposed) return;

            var buildRow = pnpBuildDetailRow(EpilogHeader.AllControls<XRControl>());
            epilogBand.Controls.AddRange(buildRow.Labels);
            BuildEpilogDetails.applyPositions(buildRow.Labels, buildRow.Widths);
        }

        /// <summary>
        /// Extends the common epilog columns with three pricing columns. For example, if
        /// buildDetailWidths returns 4 widths, prevCount is 4 and widths has 7 entries. Indices 4,
        /// 5 and 6 hold the log, pole and piling header widths, 100 each in the designer. The
        /// result is the common labels followed by the PricesTable, PolePricesTable and
        /// PilingPricesTable labels, in that order.
        /// </summary>
        private (XRLabel[] Labels, float[] Widths) pnpBuildDetailRow(System.Collections.Generic.IEnumerable<XRControl> hdr_controls)
        {
            float[] prev_sizes = BuildEpilogDetails.buildDetailWidths(hdr_controls); // common code does this FIRST, so grab this count now
            // Precondition: the header holds controls with all three constant names, because
            // WidthF is read from each match.
            var LogTable = hdr_controls.FirstOrDefault(x => x.Name.Equals(EPILOG_LOG_PRICING_TABLE_COLUMN_NAME));
            var PolesTable = hdr_controls.FirstOrDefault(x => x.Name.Equals(EPILOG_POLE_PRICING_TABLE_COLUMN_NAME));
            var PilingsTable = hdr_controls.FirstOrDefault(x => x.Name.Equals(EPILOG_PILING_PRICING_TABLE_COLUMN_NAME));
            var prevCount = prev_sizes.Count();
            float[] widths = prev_sizes.Concat(new[] { LogTable.WidthF, PolesTable.WidthF, PilingsTable.WidthF }).ToArray();
            // Receives the full widths array, including the three pricing widths.
            XRLabel[] detailLblArr = BuildEpilogDetails.buildDetailLabels(widths);
            XRLabel PricesTable = BuildEpilogDetails.buildDetailLabel(widths[prevCount], "PricesTable");
            XRLabel PolePricesTable = BuildEpilogDetails.buildDetailLabel(widths[prevCount + 1], "PolePricesTable");
            XRLabel PilingPricesTable = BuildEpilogDetails.buildDetailLabel(widths[prevCount + 2], "PilingPricesTable");
            return (detailLblArr.Concat(new[] { PricesTable, PolePricesTable, PilingPricesTable }).ToArray(), widths);
        }

        private void EpilogReport_DataSourceDemanded(object sender, EventArgs e)
        {
            // Binds the epilog detail band to the stand list, so it repeats once per Epilog entry.
            if (sender is DetailReportBand dr) dr.DataSource = this.Epilog;
        }

        private void EpilogReport_BeforePrint(object sender, CancelEventArgs e)
        {
            // A null Epilog compares as not greater than zero, so the epilog is hidden and the
            // main header keeps its setting.
            bool hasDetail = this.Epilog?.Count > 0;
            if (hasDetail) this.MainHeader.Visible = false;
            this.EpilogReport.Visible = hasDetail;
        }

        private void Report_DataSourceDemanded(object sender, EventArgs e)
        {
            // Resets the header shown, because EpilogReport_BeforePrint may have hidden it during
            // an earlier generation.
            this.MainHeader.Visible = true;
            if (sender is XtraReport rpt) rpt.DataSource = this.Header;
        }

        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Shows the pole subreport in its fixed top slot, at y = 0, only when Details has poles.
        /// An empty or null list hides it and collapses its height so it leaves no gap.
        /// </summary>
        private void xrSubreport1_BeforePrint(object sender, CancelEventArgs e)
        {
            if (!(sender is XRSubreport sr)) return;
            if (!(Details?.Poles?.Count > 0))
            {
                sr.Visible = false;

                sr.HeightF = 0;
            }
            else
            {
                sr.Visible = true;
                (sr.ReportSource as XtraReport).DataSource = Details?.Poles;
                // Footers are assigned only when the subreport implements the footer interface;
                // otherwise the handler stops after binding the rows.
                if (!(sr.ReportSource is IReportFooter<ComboFooters<FinanceRevenueRecord>> o)) return;
                o.Footers = Details?.PolesFooter;
            }
        }

        /// <summary>
        /// Shows the piling subreport only when Details has pilings, otherwise hides it and
        /// collapses its height.
        /// </summary>
        private void xrSubreport2_BeforePrint(object sender, CancelEventArgs e)
        {
            if (!(sender is XRSubreport sr)) return;
            if (!(Details?.Pilings?.Count > 0))
            {
                sr.Visible = false;
                sr.HeightF = 0;
                return;
            }
            sr.Visible = true;
            // Passes the pole subreport's visibility and the 100-unit slot height to
            // AdjustSubReportLocation; a null result keeps the designer location of y = 100.
            sr.LocationF = ReportUtils.AdjustSubReportLocation(sr.LocationF, 100, xrSubreport1.Visible) ?? sr.LocationF;
            (sr.ReportSource as XtraReport).DataSource = Details?.Pilings;
            if (!(sr.ReportSource is IReportFooter<ComboFooters<FinanceRevenueRecord>> o)) return;
            o.Footers = Details?.PilingsFooter;
        }

        /// <summary>
        /// Shows the species product subreport only when Details has logs, repositioned by the
        /// visibility of the pole and piling subreports.
        /// </summary>
        private void xrSubreport3_BeforePrint(object sender, CancelEventArgs e)
        {
            if (!(sender is XRSubreport sr)) return;
            if (!(Details?.Logs?.Count > 0))
            {
                sr.Visible = false;
                sr.HeightF = 0;
                return;
            }
            sr.Visible = true;
            sr.LocationF = ReportUtils.AdjustSubReportLocation(sr.LocationF, 100, xrSubreport1.Visible, xrSubreport2.Visible) ?? sr.LocationF;
            (sr.ReportSource as XtraReport).DataSource = Details?.Logs;
            if (!(sr.ReportSource is IReportFooter<ComboFooters<FinanceRevenueRecord>> o)) return;
            o.Footers = Details?.LogsFooter;
        }

        /// <summary>
        /// Shows the totals subreport when a total footer exists, repositioned by the three
        /// subreports above it.
        /// </summary>
        private void xrSubreport4_BeforePrint(object sender, CancelEventArgs e)
        {
            if (!(sender is XRSubreport sr)) return;
            if (Details?.TotalFooter == null)
            {
                sr.Visible = false;
                sr.HeightF = 0;
                return;
            }
            sr.Visible = true;
            sr.LocationF = ReportUtils.AdjustSubReportLocation(sr.LocationF, 100, xrSubreport1.Visible, xrSubreport2.Visible, xrSubreport3.Visible) ?? sr.LocationF;
            if (!(sr.ReportSource is PolePilingTotalsSubReport o)) return;
            o.Footers = Details?.TotalFooter;
            // HasPnp is true when poles or pilings are present. A null Details or null lists
            // evaluate to false.
            o.HasPnp = Details?.Poles?.Count > 0 || Details?.Pilings?.Count > 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container, which owns bindingSource1, before the base report
            // disposes its bands.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Designer layout. The page is 1100 by 850 landscape with 50 on each margin, leaving 1000
        /// units of width, which matches the 1000-wide title and subreports. The subreports start
        /// at 0, 100, 200 and 300 in a 600-high Detail band that breaks the page after it. Header
        /// labels bind to ReadStandHeader fields. The three epilog pricing labels take their Names
        /// from the constants, and both data-source events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrSubreport4 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreport3 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreport2 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.MainHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlLthsAndDias = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelxrlPolesTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPilingsTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel129 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel128 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel127 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel126 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel125 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel121 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel120 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel119 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel118 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel117 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel116 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel115 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlAcres = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStand = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlTract = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlProject = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlState = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlCounty = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGrownDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlCruiseDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlCostsTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSortsTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGradesTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPricesTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSpeciesTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrlNumPlots = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlModifiedDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlNumTrees = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel122 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel123 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel124 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlNumMeasured = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlNumCount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel130 = new DevExpress.XtraReports.UI.XRLabel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.EpilogReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.epilogBand = new DevExpress.XtraReports.UI.DetailBand();
            this.EpilogHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrlEpilog_PolePricingTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlEpilog_PilingPricingTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlEpilog_LogPricingTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlEpilogXxxTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlEpilog_Tract = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlEpilog_Stand = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlEpilog_State = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlEpilog_County = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel52 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo5 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel53 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo6 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel54 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSubreport4,
            this.xrSubreport3,
            this.xrSubreport2,
            this.xrSubreport1});
            this.Detail.HeightF = 600F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrSubreport4
            // 
            this.xrSubreport4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 300F);
            this.xrSubreport4.Name = "xrSubreport4";
            this.xrSubreport4.ReportSource = new PolePilingTotalsSubReport();
            this.xrSubreport4.SizeF = new System.Drawing.SizeF(1000F, 100F);
            this.xrSubreport4.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrSubreport4_BeforePrint);
            // 
            // xrSubreport3
            // 
            this.xrSubreport3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 200F);
            this.xrSubreport3.Name = "xrSubreport3";
            this.xrSubreport3.ReportSource = new RevenueBySpeciesProductSubReport();
            this.xrSubreport3.SizeF = new System.Drawing.SizeF(1000F, 100F);
            this.xrSubreport3.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrSubreport3_BeforePrint);
            // 
            // xrSubreport2
            // 
            this.xrSubreport2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
            this.xrSubreport2.Name = "xrSubreport2";
            this.xrSubreport2.ReportSource = new PilingSubReport();
            this.xrSubreport2.SizeF = new System.Drawing.SizeF(1000F, 100F);
            this.xrSubreport2.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrSubreport2_BeforePrint);
            // 
            // xrSubreport1
            // 
            this.xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrSubreport1.Name = "xrSubreport1";
            this.xrSubreport1.ReportSource = new PoleSubReport();
            this.xrSubreport1.SizeF = new System.Drawing.SizeF(1000F, 100F);
            this.xrSubreport1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrSubreport1_BeforePrint);
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 50F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MainHeader
            // 
            this.MainHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel12,
            this.xrlLthsAndDias,
            this.xrLabel1,
            this.xrLabelxrlPolesTable,
            this.xrLabel5,
            this.xrlPilingsTable,
            this.xrLabel129,
            this.xrLabel128,
            this.xrLabel127,
            this.xrLabel126,
            this.xrLabel125,
            this.xrLabel121,
            this.xrLabel120,
            this.xrLabel119,
            this.xrLabel118,
            this.xrLabel117,
            this.xrLabel116,
            this.xrLabel115,
            this.xrlAcres,
            this.xrlStand,
            this.xrlTract,
            this.xrlProject,
            this.xrlState,
            this.xrlCounty,
            this.xrlGrownDate,
            this.xrlCruiseDate,
            this.xrlCostsTable,
            this.xrlSortsTable,
            this.xrlGradesTable,
            this.xrlPricesTable,
            this.xrlSpeciesTable,
            this.xrPageInfo1,
            this.xrLabel3,
            this.xrLabel4,
            this.xrPageInfo2,
            this.xrlNumPlots,
            this.xrlModifiedDate,
            this.xrlNumTrees,
            this.xrLabel122,
            this.xrLabel123,
            this.xrLabel124,
            this.xrLabel10,
            this.xrlNumMeasured,
            this.xrLabel8,
            this.xrlNumCount,
            this.xrLabel130});
            this.MainHeader.HeightF = 145F;
            this.MainHeader.Name = "MainHeader";
            // 
            // xrLabel12
            // 
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(319.9999F, 30.00003F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(100.0003F, 23.00001F);
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            this.xrLabel12.Text = "Lths and Dias:";
            this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlLthsAndDias
            // 
            this.xrlLthsAndDias.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LthsAndDiasTable")});
            this.xrlLthsAndDias.LocationFloat = new DevExpress.Utils.PointFloat(420.0002F, 30.00016F);
            this.xrlLthsAndDias.Name = "xrlLthsAndDias";
            this.xrlLthsAndDias.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlLthsAndDias.SizeF = new System.Drawing.SizeF(149.9997F, 23F);
            this.xrlLthsAndDias.StylePriority.UseTextAlignment = false;
            this.xrlLthsAndDias.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1
            // 
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(320F, 53.00016F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(100.0002F, 22.99998F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Pole Price:";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelxrlPolesTable
            // 
            this.xrLabelxrlPolesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PolePricesTable")});
            this.xrLabelxrlPolesTable.LocationFloat = new DevExpress.Utils.PointFloat(420.0002F, 53.00016F);
            this.xrLabelxrlPolesTable.Name = "xrLabelxrlPolesTable";
            this.xrLabelxrlPolesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelxrlPolesTable.SizeF = new System.Drawing.SizeF(149.9997F, 22.99997F);
            this.xrLabelxrlPolesTable.StylePriority.UseTextAlignment = false;
            this.xrLabelxrlPolesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel5
            // 
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(320F, 76.00014F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(100.0002F, 22.99999F);
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Piling Price:";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlPilingsTable
            // 
            this.xrlPilingsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PilingPricesTable")});
            this.xrlPilingsTable.LocationFloat = new DevExpress.Utils.PointFloat(420.0002F, 76.00015F);
            this.xrlPilingsTable.Name = "xrlPilingsTable";
            this.xrlPilingsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPilingsTable.SizeF = new System.Drawing.SizeF(149.9997F, 22.99999F);
            this.xrlPilingsTable.StylePriority.UseTextAlignment = false;
            this.xrlPilingsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel129
            // 
            this.xrLabel129.LocationFloat = new DevExpress.Utils.PointFloat(0F, 29.99996F);
            this.xrLabel129.Name = "xrLabel129";
            this.xrLabel129.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel129.SizeF = new System.Drawing.SizeF(79.99998F, 23F);
            this.xrLabel129.StylePriority.UseTextAlignment = false;
            this.xrLabel129.Text = "State, County:";
            this.xrLabel129.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel128
            // 
            this.xrLabel128.LocationFloat = new DevExpress.Utils.PointFloat(0F, 53.00014F);
            this.xrLabel128.Name = "xrLabel128";
            this.xrLabel128.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel128.SizeF = new System.Drawing.SizeF(79.99998F, 23F);
            this.xrLabel128.StylePriority.UseTextAlignment = false;
            this.xrLabel128.Text = "Project:";
            this.xrLabel128.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel127
            // 
            this.xrLabel127.LocationFloat = new DevExpress.Utils.PointFloat(0F, 76F);
            this.xrLabel127.Name = "xrLabel127";
            this.xrLabel127.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel127.SizeF = new System.Drawing.SizeF(79.99998F, 23F);
            this.xrLabel127.StylePriority.UseTextAlignment = false;
            this.xrLabel127.Text = "Tract:";
            this.xrLabel127.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel126
            // 
            this.xrLabel126.LocationFloat = new DevExpress.Utils.PointFloat(0F, 98.99995F);
            this.xrLabel126.Name = "xrLabel126";
            this.xrLabel126.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel126.SizeF = new System.Drawing.SizeF(79.99998F, 22.99998F);
            this.xrLabel126.StylePriority.UseTextAlignment = false;
            this.xrLabel126.Text = "Stand:";
            this.xrLabel126.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel125
            // 
            this.xrLabel125.LocationFloat = new DevExpress.Utils.PointFloat(0F, 122F);
            this.xrLabel125.Name = "xrLabel125";
            this.xrLabel125.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel125.SizeF = new System.Drawing.SizeF(79.99998F, 22.99999F);
            this.xrLabel125.StylePriority.UseTextAlignment = false;
            this.xrLabel125.Text = "Acres:";
            this.xrLabel125.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel121
            // 
            this.xrLabel121.LocationFloat = new DevExpress.Utils.PointFloat(820.0001F, 98.99996F);
            this.xrLabel121.Multiline = true;
            this.xrLabel121.Name = "xrLabel121";
            this.xrLabel121.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel121.SizeF = new System.Drawing.SizeF(99.99982F, 22.99998F);
            this.xrLabel121.StylePriority.UsePadding = false;
            this.xrLabel121.StylePriority.UseTextAlignment = false;
            this.xrLabel121.Text = "Grown To:";
            this.xrLabel121.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel120
            // 
            this.xrLabel120.LocationFloat = new DevExpress.Utils.PointFloat(820.0001F, 75.99988F);
            this.xrLabel120.Name = "xrLabel120";
            this.xrLabel120.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel120.SizeF = new System.Drawing.SizeF(99.99982F, 23.00001F);
            this.xrLabel120.StylePriority.UseTextAlignment = false;
            this.xrLabel120.Text = "Cruised:";
            this.xrLabel120.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel119
            // 
            this.xrLabel119.LocationFloat = new DevExpress.Utils.PointFloat(569.9999F, 122F);
            this.xrLabel119.Name = "xrLabel119";
            this.xrLabel119.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel119.SizeF = new System.Drawing.SizeF(100.0002F, 22.99999F);
            this.xrLabel119.StylePriority.UseTextAlignment = false;
            this.xrLabel119.Text = "Cost:";
            this.xrLabel119.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel118
            // 
            this.xrLabel118.LocationFloat = new DevExpress.Utils.PointFloat(569.9999F, 98.99996F);
            this.xrLabel118.Name = "xrLabel118";
            this.xrLabel118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel118.SizeF = new System.Drawing.SizeF(100.0002F, 22.99998F);
            this.xrLabel118.StylePriority.UseTextAlignment = false;
            this.xrLabel118.Text = "Price:";
            this.xrLabel118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel117
            // 
            this.xrLabel117.LocationFloat = new DevExpress.Utils.PointFloat(569.9999F, 76.00001F);
            this.xrLabel117.Name = "xrLabel117";
            this.xrLabel117.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel117.SizeF = new System.Drawing.SizeF(100.0002F, 23.00001F);
            this.xrLabel117.StylePriority.UseTextAlignment = false;
            this.xrLabel117.Text = "Grade:";
            this.xrLabel117.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel116
            // 
            this.xrLabel116.LocationFloat = new DevExpress.Utils.PointFloat(569.9999F, 53.00005F);
            this.xrLabel116.Name = "xrLabel116";
            this.xrLabel116.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel116.SizeF = new System.Drawing.SizeF(100.0002F, 23F);
            this.xrLabel116.StylePriority.UseTextAlignment = false;
            this.xrLabel116.Text = "Sort:";
            this.xrLabel116.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel115
            // 
            this.xrLabel115.LocationFloat = new DevExpress.Utils.PointFloat(569.9999F, 29.99994F);
            this.xrLabel115.Name = "xrLabel115";
            this.xrLabel115.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel115.SizeF = new System.Drawing.SizeF(100.0002F, 23F);
            this.xrLabel115.StylePriority.UseTextAlignment = false;
            this.xrLabel115.Text = "Species:";
            this.xrLabel115.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlAcres
            // 
            this.xrlAcres.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Acres", "{0:n2}")});
            this.xrlAcres.LocationFloat = new DevExpress.Utils.PointFloat(79.99998F, 122F);
            this.xrlAcres.Name = "xrlAcres";
            this.xrlAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlAcres.SizeF = new System.Drawing.SizeF(70F, 23F);
            this.xrlAcres.StylePriority.UseTextAlignment = false;
            this.xrlAcres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlStand
            // 
            this.xrlStand.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StandName")});
            this.xrlStand.LocationFloat = new DevExpress.Utils.PointFloat(80.00005F, 98.99998F);
            this.xrlStand.Name = "xrlStand";
            this.xrlStand.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStand.SizeF = new System.Drawing.SizeF(69.99995F, 22.99998F);
            this.xrlStand.StylePriority.UseTextAlignment = false;
            this.xrlStand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlTract
            // 
            this.xrlTract.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TractName")});
            this.xrlTract.LocationFloat = new DevExpress.Utils.PointFloat(80.00005F, 76.00002F);
            this.xrlTract.Name = "xrlTract";
            this.xrlTract.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlTract.SizeF = new System.Drawing.SizeF(239.9999F, 23.00001F);
            this.xrlTract.StylePriority.UseTextAlignment = false;
            this.xrlTract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlProject
            // 
            this.xrlProject.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectName")});
            this.xrlProject.LocationFloat = new DevExpress.Utils.PointFloat(80.00005F, 53.00007F);
            this.xrlProject.Name = "xrlProject";
            this.xrlProject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlProject.SizeF = new System.Drawing.SizeF(239.9999F, 23F);
            this.xrlProject.StylePriority.UseTextAlignment = false;
            this.xrlProject.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlState
            // 
            this.xrlState.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "State")});
            this.xrlState.LocationFloat = new DevExpress.Utils.PointFloat(79.99998F, 29.99997F);
            this.xrlState.Name = "xrlState";
            this.xrlState.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlState.SizeF = new System.Drawing.SizeF(70.00002F, 23F);
            this.xrlState.StylePriority.UseTextAlignment = false;
            this.xrlState.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCounty
            // 
            this.xrlCounty.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "County")});
            this.xrlCounty.LocationFloat = new DevExpress.Utils.PointFloat(150F, 29.99997F);
            this.xrlCounty.Name = "xrlCounty";
            this.xrlCounty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCounty.SizeF = new System.Drawing.SizeF(169.9997F, 23F);
            this.xrlCounty.StylePriority.UseTextAlignment = false;
            this.xrlCounty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlGrownDate
            // 
            this.xrlGrownDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GrownDateStar")});
            this.xrlGrownDate.LocationFloat = new DevExpress.Utils.PointFloat(919.9999F, 99.00015F);
            this.xrlGrownDate.Name = "xrlGrownDate";
            this.xrlGrownDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlGrownDate.SizeF = new System.Drawing.SizeF(79.99982F, 23.00002F);
            this.xrlGrownDate.StylePriority.UseTextAlignment = false;
            this.xrlGrownDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlGrownDate.TextFormatString = "{0:yyyy}";
            // 
            // xrlCruiseDate
            // 
            this.xrlCruiseDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CruiseDate", "{0:MM/dd/yyyy}")});
            this.xrlCruiseDate.LocationFloat = new DevExpress.Utils.PointFloat(920.0003F, 75.99988F);
            this.xrlCruiseDate.Name = "xrlCruiseDate";
            this.xrlCruiseDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCruiseDate.SizeF = new System.Drawing.SizeF(79.99969F, 23.00001F);
            this.xrlCruiseDate.StylePriority.UseTextAlignment = false;
            this.xrlCruiseDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCostsTable
            // 
            this.xrlCostsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CostsTable")});
            this.xrlCostsTable.LocationFloat = new DevExpress.Utils.PointFloat(670.0001F, 122F);
            this.xrlCostsTable.Name = "xrlCostsTable";
            this.xrlCostsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCostsTable.SizeF = new System.Drawing.SizeF(150F, 22.99999F);
            this.xrlCostsTable.StylePriority.UseTextAlignment = false;
            this.xrlCostsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlSortsTable
            // 
            this.xrlSortsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SortsTable")});
            this.xrlSortsTable.LocationFloat = new DevExpress.Utils.PointFloat(669.9999F, 52.99991F);
            this.xrlSortsTable.Name = "xrlSortsTable";
            this.xrlSortsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSortsTable.SizeF = new System.Drawing.SizeF(150F, 22.99998F);
            this.xrlSortsTable.StylePriority.UseTextAlignment = false;
            this.xrlSortsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlGradesTable
            // 
            this.xrlGradesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GradesTable")});
            this.xrlGradesTable.LocationFloat = new DevExpress.Utils.PointFloat(670.0002F, 75.99989F);
            this.xrlGradesTable.Name = "xrlGradesTable";
            this.xrlGradesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlGradesTable.SizeF = new System.Drawing.SizeF(150F, 23.00001F);
            this.xrlGradesTable.StylePriority.UseTextAlignment = false;
            this.xrlGradesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlPricesTable
            // 
            this.xrlPricesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PricesTable")});
            this.xrlPricesTable.LocationFloat = new DevExpress.Utils.PointFloat(670.0001F, 98.99996F);
            this.xrlPricesTable.Name = "xrlPricesTable";
            this.xrlPricesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPricesTable.SizeF = new System.Drawing.SizeF(150F, 22.99998F);
            this.xrlPricesTable.StylePriority.UseTextAlignment = false;
            this.xrlPricesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlSpeciesTable
            // 
            this.xrlSpeciesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SpeciesTable")});
            this.xrlSpeciesTable.LocationFloat = new DevExpress.Utils.PointFloat(670.0001F, 29.99993F);
            this.xrlSpeciesTable.Name = "xrlSpeciesTable";
            this.xrlSpeciesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSpeciesTable.SizeF = new System.Drawing.SizeF(150F, 23F);
            this.xrlSpeciesTable.StylePriority.UseTextAlignment = false;
            this.xrlSpeciesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(919.9999F, 29.99997F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(80.00006F, 23F);
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(820.0001F, 52.99993F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(99.99982F, 23F);
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Date:";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel4
            // 
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(820.0001F, 29.99991F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(99.99969F, 23.00001F);
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "Page:";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(919.9999F, 52.99993F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(79.99957F, 23F);
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrPageInfo2.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrlNumPlots
            // 
            this.xrlNumPlots.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nPlots", "{0:#,#}")});
            this.xrlNumPlots.LocationFloat = new DevExpress.Utils.PointFloat(420.0002F, 98.99992F);
            this.xrlNumPlots.Name = "xrlNumPlots";
            this.xrlNumPlots.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumPlots.SizeF = new System.Drawing.SizeF(149.9997F, 23F);
            this.xrlNumPlots.StylePriority.UseTextAlignment = false;
            this.xrlNumPlots.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlModifiedDate
            // 
            this.xrlModifiedDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ModifiedDate", "{0:MM/dd/yyyy}")});
            this.xrlModifiedDate.LocationFloat = new DevExpress.Utils.PointFloat(920.0003F, 122F);
            this.xrlModifiedDate.Name = "xrlModifiedDate";
            this.xrlModifiedDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlModifiedDate.SizeF = new System.Drawing.SizeF(79.99969F, 23.00002F);
            this.xrlModifiedDate.StylePriority.UseTextAlignment = false;
            this.xrlModifiedDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlNumTrees
            // 
            this.xrlNumTrees.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nTrees")});
            this.xrlNumTrees.LocationFloat = new DevExpress.Utils.PointFloat(420.0002F, 121.9999F);
            this.xrlNumTrees.Name = "xrlNumTrees";
            this.xrlNumTrees.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumTrees.SizeF = new System.Drawing.SizeF(149.9998F, 22.99998F);
            this.xrlNumTrees.StylePriority.UseTextAlignment = false;
            this.xrlNumTrees.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlNumTrees.TextFormatString = "{0:#,#}";
            // 
            // xrLabel122
            // 
            this.xrLabel122.LocationFloat = new DevExpress.Utils.PointFloat(820.0001F, 122F);
            this.xrLabel122.Name = "xrLabel122";
            this.xrLabel122.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel122.SizeF = new System.Drawing.SizeF(99.99982F, 23.00002F);
            this.xrLabel122.StylePriority.UseTextAlignment = false;
            this.xrLabel122.Text = "Edited:";
            this.xrLabel122.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel123
            // 
            this.xrLabel123.LocationFloat = new DevExpress.Utils.PointFloat(319.9999F, 99.00017F);
            this.xrLabel123.Name = "xrLabel123";
            this.xrLabel123.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel123.SizeF = new System.Drawing.SizeF(100.0003F, 23F);
            this.xrLabel123.StylePriority.UseTextAlignment = false;
            this.xrLabel123.Text = "# Plots:";
            this.xrLabel123.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel124
            // 
            this.xrLabel124.LocationFloat = new DevExpress.Utils.PointFloat(319.9999F, 122F);
            this.xrLabel124.Name = "xrLabel124";
            this.xrLabel124.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel124.SizeF = new System.Drawing.SizeF(100.0003F, 23.00002F);
            this.xrLabel124.StylePriority.UseTextAlignment = false;
            this.xrLabel124.Text = "# Trees:";
            this.xrLabel124.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel10
            // 
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(150F, 98.99995F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(120F, 23.00001F);
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "# Measured Trees:";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlNumMeasured
            // 
            this.xrlNumMeasured.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nMeasuredTrees")});
            this.xrlNumMeasured.LocationFloat = new DevExpress.Utils.PointFloat(269.9999F, 98.99996F);
            this.xrlNumMeasured.Name = "xrlNumMeasured";
            this.xrlNumMeasured.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumMeasured.SizeF = new System.Drawing.SizeF(49.99982F, 23F);
            this.xrlNumMeasured.StylePriority.UseTextAlignment = false;
            this.xrlNumMeasured.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlNumMeasured.TextFormatString = "{0:#,#}";
            // 
            // xrLabel8
            // 
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(150F, 122F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(119.9999F, 22.99999F);
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "# Count Trees:";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlNumCount
            // 
            this.xrlNumCount.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nCountTrees")});
            this.xrlNumCount.LocationFloat = new DevExpress.Utils.PointFloat(269.9999F, 122F);
            this.xrlNumCount.Name = "xrlNumCount";
            this.xrlNumCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumCount.SizeF = new System.Drawing.SizeF(50F, 22.99999F);
            this.xrlNumCount.StylePriority.UseTextAlignment = false;
            this.xrlNumCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlNumCount.TextFormatString = "{0:#,#}";
            // 
            // xrLabel130
            // 
            this.xrLabel130.Font = new DevExpress.Drawing.DXFont("Times New Roman", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel130.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel130.Name = "xrLabel130";
            this.xrLabel130.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel130.SizeF = new System.Drawing.SizeF(1000F, 30F);
            this.xrLabel130.StylePriority.UseFont = false;
            this.xrLabel130.StylePriority.UseTextAlignment = false;
            this.xrLabel130.Text = "Pole and Piling Report";
            this.xrLabel130.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(DTOs.ReadStandHeader);
            // 
            // EpilogReport
            // 
            this.EpilogReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.epilogBand,
            this.EpilogHeader});
            this.EpilogReport.Level = 0;
            this.EpilogReport.Name = "EpilogReport";
            this.EpilogReport.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.EpilogReport.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.EpilogReport_DataSourceDemanded);
            this.EpilogReport.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.EpilogReport_BeforePrint);
            // 
            // epilogBand
            // 
            this.epilogBand.HeightF = 15F;
            this.epilogBand.Name = "epilogBand";
            // 
            // EpilogHeader
            // 
            this.EpilogHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlEpilog_PolePricingTable,
            this.xrlEpilog_PilingPricingTable,
            this.xrlEpilog_LogPricingTable,
            this.xrlEpilogXxxTitle,
            this.xrlEpilog_Tract,
            this.xrlEpilog_Stand,
            this.xrlEpilog_State,
            this.xrlEpilog_County,
            this.xrLabel52,
            this.xrPageInfo5,
            this.xrLabel53,
            this.xrPageInfo6,
            this.xrLabel54});
            this.EpilogHeader.HeightF = 95.99995F;
            this.EpilogHeader.Name = "EpilogHeader";
            // 
            // xrlEpilog_PolePricingTable
            // 
            this.xrlEpilog_PolePricingTable.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrlEpilog_PolePricingTable.CanGrow = false;
            this.xrlEpilog_PolePricingTable.LocationFloat = new DevExpress.Utils.PointFloat(619.9999F, 72.99996F);
            this.xrlEpilog_PolePricingTable.Name = EPILOG_POLE_PRICING_TABLE_COLUMN_NAME;
            this.xrlEpilog_PolePricingTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlEpilog_PolePricingTable.SizeF = new System.Drawing.SizeF(100F, 22.99998F);
            this.xrlEpilog_PolePricingTable.StylePriority.UseBorders = false;
            this.xrlEpilog_PolePricingTable.StylePriority.UsePadding = false;
            this.xrlEpilog_PolePricingTable.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_PolePricingTable.Text = "Stand: Pole Pricing";
            this.xrlEpilog_PolePricingTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlEpilog_PolePricingTable.WordWrap = false;
            // 
            // xrlEpilog_PilingPricingTable
            // 
            this.xrlEpilog_PilingPricingTable.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrlEpilog_PilingPricingTable.CanGrow = false;
            this.xrlEpilog_PilingPricingTable.LocationFloat = new DevExpress.Utils.PointFloat(719.9999F, 72.99996F);
            this.xrlEpilog_PilingPricingTable.Name = EPILOG_PILING_PRICING_TABLE_COLUMN_NAME;
            this.xrlEpilog_PilingPricingTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 0, 0, 100F);
            this.xrlEpilog_PilingPricingTable.SizeF = new System.Drawing.SizeF(100F, 22.99998F);
            this.xrlEpilog_PilingPricingTable.StylePriority.UseBorders = false;
            this.xrlEpilog_PilingPricingTable.StylePriority.UsePadding = false;
            this.xrlEpilog_PilingPricingTable.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_PilingPricingTable.Text = "Stand: Piling Pricing";
            this.xrlEpilog_PilingPricingTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlEpilog_PilingPricingTable.WordWrap = false;
            // 
            // xrlEpilog_LogPricingTable
            // 
            this.xrlEpilog_LogPricingTable.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrlEpilog_LogPricingTable.CanGrow = false;
            this.xrlEpilog_LogPricingTable.LocationFloat = new DevExpress.Utils.PointFloat(519.9998F, 72.99995F);
            this.xrlEpilog_LogPricingTable.Name = EPILOG_LOG_PRICING_TABLE_COLUMN_NAME;
            this.xrlEpilog_LogPricingTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlEpilog_LogPricingTable.SizeF = new System.Drawing.SizeF(100F, 22.99998F);
            this.xrlEpilog_LogPricingTable.StylePriority.UseBorders = false;
            this.xrlEpilog_LogPricingTable.StylePriority.UsePadding = false;
            this.xrlEpilog_LogPricingTable.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_LogPricingTable.Text = "Stand: Log Pricing";
            this.xrlEpilog_LogPricingTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlEpilog_LogPricingTable.WordWrap = false;
            // 
            // xrlEpilogXxxTitle
            // 
            this.xrlEpilogXxxTitle.Font = new DevExpress.Drawing.DXFont("Times New Roman", 13F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrlEpilogXxxTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrlEpilogXxxTitle.Name = "xrlEpilogXxxTitle";
            this.xrlEpilogXxxTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlEpilogXxxTitle.SizeF = new System.Drawing.SizeF(999.9996F, 50F);
            this.xrlEpilogXxxTitle.StylePriority.UseFont = false;
            this.xrlEpilogXxxTitle.StylePriority.UseTextAlignment = false;
            this.xrlEpilogXxxTitle.Text = "Pole and Piling Report";
            this.xrlEpilogXxxTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlEpilog_Tract
            // 
            this.xrlEpilog_Tract.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrlEpilog_Tract.LocationFloat = new DevExpress.Utils.PointFloat(0F, 72.99995F);
            this.xrlEpilog_Tract.Name = "xrlEpilog_Tract";
            this.xrlEpilog_Tract.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_Tract.SizeF = new System.Drawing.SizeF(115F, 22.99998F);
            this.xrlEpilog_Tract.StylePriority.UseBorders = false;
            this.xrlEpilog_Tract.StylePriority.UsePadding = false;
            this.xrlEpilog_Tract.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_Tract.Text = "Tract";
            this.xrlEpilog_Tract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_Stand
            // 
            this.xrlEpilog_Stand.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrlEpilog_Stand.LocationFloat = new DevExpress.Utils.PointFloat(115F, 72.99995F);
            this.xrlEpilog_Stand.Name = "xrlEpilog_Stand";
            this.xrlEpilog_Stand.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_Stand.SizeF = new System.Drawing.SizeF(70F, 22.99998F);
            this.xrlEpilog_Stand.StylePriority.UseBorders = false;
            this.xrlEpilog_Stand.StylePriority.UsePadding = false;
            this.xrlEpilog_Stand.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_Stand.Text = "Stand";
            this.xrlEpilog_Stand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_State
            // 
            this.xrlEpilog_State.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrlEpilog_State.LocationFloat = new DevExpress.Utils.PointFloat(185F, 72.99995F);
            this.xrlEpilog_State.Name = "xrlEpilog_State";
            this.xrlEpilog_State.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlEpilog_State.SizeF = new System.Drawing.SizeF(35F, 22.99998F);
            this.xrlEpilog_State.StylePriority.UseBorders = false;
            this.xrlEpilog_State.StylePriority.UsePadding = false;
            this.xrlEpilog_State.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_State.Text = "State";
            this.xrlEpilog_State.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_County
            // 
            this.xrlEpilog_County.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrlEpilog_County.CanGrow = false;
            this.xrlEpilog_County.LocationFloat = new DevExpress.Utils.PointFloat(220F, 72.99995F);
            this.xrlEpilog_County.Name = "xrlEpilog_County";
            this.xrlEpilog_County.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_County.SizeF = new System.Drawing.SizeF(300F, 22.99998F);
            this.xrlEpilog_County.StylePriority.UseBorders = false;
            this.xrlEpilog_County.StylePriority.UsePadding = false;
            this.xrlEpilog_County.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_County.Text = "County";
            this.xrlEpilog_County.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlEpilog_County.WordWrap = false;
            // 
            // xrLabel52
            // 
            this.xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(819.9999F, 49.99994F);
            this.xrLabel52.Name = "xrLabel52";
            this.xrLabel52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel52.SizeF = new System.Drawing.SizeF(99.99969F, 23F);
            this.xrLabel52.StylePriority.UseTextAlignment = false;
            this.xrLabel52.Text = "Page:";
            this.xrLabel52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo5
            // 
            this.xrPageInfo5.LocationFloat = new DevExpress.Utils.PointFloat(919.9997F, 49.99994F);
            this.xrPageInfo5.Name = "xrPageInfo5";
            this.xrPageInfo5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo5.SizeF = new System.Drawing.SizeF(79.99963F, 23F);
            this.xrPageInfo5.StylePriority.UseTextAlignment = false;
            this.xrPageInfo5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel53
            // 
            this.xrLabel53.LocationFloat = new DevExpress.Utils.PointFloat(819.9999F, 72.99995F);
            this.xrLabel53.Name = "xrLabel53";
            this.xrLabel53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel53.SizeF = new System.Drawing.SizeF(99.99982F, 23F);
            this.xrLabel53.StylePriority.UseTextAlignment = false;
            this.xrLabel53.Text = "Date:";
            this.xrLabel53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo6
            // 
            this.xrPageInfo6.LocationFloat = new DevExpress.Utils.PointFloat(919.9997F, 72.99995F);
            this.xrPageInfo6.Name = "xrPageInfo6";
            this.xrPageInfo6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo6.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo6.SizeF = new System.Drawing.SizeF(79.99963F, 23F);
            this.xrPageInfo6.StylePriority.UseTextAlignment = false;
            this.xrPageInfo6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrPageInfo6.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrLabel54
            // 
            this.xrLabel54.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel54.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel54.LocationFloat = new DevExpress.Utils.PointFloat(0F, 49.99994F);
            this.xrLabel54.Name = "xrLabel54";
            this.xrLabel54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel54.SizeF = new System.Drawing.SizeF(820.0001F, 23.00002F);
            this.xrLabel54.StylePriority.UseBorders = false;
            this.xrLabel54.StylePriority.UseFont = false;
            this.xrLabel54.StylePriority.UseTextAlignment = false;
            this.xrLabel54.Text = "List of Stands Processed";
            this.xrLabel54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PolePilingReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.MainHeader,
            this.EpilogReport});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.bindingSource1});
            this.DataSource = this.bindingSource1;
            this.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.Landscape = true;
            this.Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "23.2";
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.Report_DataSourceDemanded);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
