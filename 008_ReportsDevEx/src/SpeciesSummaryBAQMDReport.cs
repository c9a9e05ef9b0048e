/*
 * A DevExpress report that prints one stand-header page block per row of Header, with a subreport
 * in the detail band that shows the Details rows and the Footers totals, followed by an optional
 * list of processed stands. The caller fills the four list properties before the document is
 * created, because the data-source and BeforePrint handlers read them only when the report runs.
 * The root DataSourceDemanded binds Header and re-shows the page header. The epilog band binds
 * Epilog and hides the page header whenever Epilog has rows, so those pages print without the
 * stand header.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Common;

using DTOs;
using Db_Two2;

namespace Reports_DevEx
{
    /// <summary>
    /// Each interface supplies one of the four lists that the event handlers hand to the report,
    /// the subreport or the epilog band.
    /// </summary>
    public class SpeciesSummaryBAQMDReport : DevExpress.XtraReports.UI.XtraReport,
        IReportHeader<ReadStandHeader>,
        IReportEpilogs<ReadStandHeader>,
        IReportDetails<ComputesSpeciesPercents>,
        IReportFooters<ComputesSpeciesPercents>
    {
        public SpeciesSummaryBAQMDReport()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it reads the EpilogHeader controls that
            // method creates.
            buildEpilog();
        }

        private DevExpress.XtraReports.UI.XRLabel xrLabel92;
        private DevExpress.XtraReports.UI.XRLabel xrLabel91;
        private DevExpress.XtraReports.UI.XRLabel xrLabel75;
        private DevExpress.XtraReports.UI.XRLabel xrLabel74;
        private DevExpress.XtraReports.UI.XRLabel xrLabel73;
        private DevExpress.XtraReports.UI.XRLabel xrLabel69;
        private DevExpress.XtraReports.UI.XRLabel xrLabel68;
        private DevExpress.XtraReports.UI.XRLabel xrLabel67;
        private DevExpress.XtraReports.UI.XRLabel xrLabel66;
        private DevExpress.XtraReports.UI.XRLabel xrLabel130;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// Page header that PageHeader_BeforePrint edits and that the epilog logic shows or hides.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand MainHeader;
        /// <summary>
        /// Detail-band subreport; each Header row passes its StandsSelectedId to the subreport
        /// parameter of the same name.
        /// </summary>
        private XRSubreport xrSubreport1;
        private XRLabel xrlNumCount;
        private XRLabel xrLabel8;
        private XRLabel xrlNumMeasured;
        private XRLabel xrLabel10;
        private XRLabel xrLabel124;
        private XRLabel xrLabel123;
        private XRLabel xrLabel122;
        private XRLabel xrlNumTrees;
        private XRLabel xrlModifiedDate;
        private XRLabel xrlNumPlots;
        private XRPageInfo xrPageInfo3;
        private XRLabel xrLabel97;
        private XRLabel xrLabel98;
        private XRPageInfo xrPageInfo4;
        private XRLabel xrlSpeciesTable;
        private XRLabel xrlPricesTable;
        private XRLabel xrlGradesTable;
        private XRLabel xrlSortsTable;
        private XRLabel xrlCostsTable;
        private XRLabel xrlCruiseDate;
        private XRLabel xrlGrownDate;
        /// <summary>
        /// State and county text from the data binding is replaced in PageHeader_BeforePrint, which
        /// supplies placeholders for empty values.
        /// </summary>
        private XRLabel xrlCounty;
        private XRLabel xrlState;
        private XRLabel xrlProject;
        private XRLabel xrlTract;
        private XRLabel xrlStand;
        private XRLabel xrlAcres;
        private XRLabel xrLabel115;
        private XRLabel xrLabel116;
        private XRLabel xrLabel117;
        private XRLabel xrLabel118;
        private XRLabel xrLabel119;
        private XRLabel xrLabel120;
        private XRLabel xrLabel121;
        private XRLabel xrLabel125;
        private XRLabel xrLabel126;
        private XRLabel xrLabel127;
        private XRLabel xrLabel128;
        private XRLabel xrLabel129;
        private DetailReportBand EpilogReport;
        private DetailBand epilogBand;
        private ReportHeaderBand EpilogHeader;
        private XRLabel xrLabel7;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel11;
        private XRLabel xrLabel12;
        private XRPageInfo xrPageInfo2;
        /// <summary>
        /// The epilog header labels are what buildEpilog reads to build the matching data row in
        /// epilogBand.
        /// </summary>
        private XRLabel xrlEpilog_Tract;
        private XRLabel xrlEpilog_Stand;
        private XRLabel xrlEpilog_State;
        private XRLabel xrlEpilog_County;
        private XRLabel xrLabel9;
        private XRLabel xrLabel14;
        private XRLabel xrlLthsAndDias;

        private System.ComponentModel.IContainer components = null;

        #region Implement Report Details interface

        public List<ReadStandHeader> Header { get; set; }

        public List<ReadStandHeader> Epilog { get; set; }

        public List<ComputesSpeciesPercents> Details { get; set; }

        public List<ComputesSpeciesPercents> Footers { get; set; }
        #endregion

        /// <summary>
        /// Builds the epilog data row from the header controls. The returned controls (Item1) are
        /// added to epilogBand before their positions are applied from Item2.
        /// </summary>
        public void buildEpilog()
        {
            // A disposed report has no bands left to modify.
            if (IsDisposed) return;
            var controls = EpilogHeader.AllControls<XRControl>();
            var details = BuildEpilogDetails.buildDetailRow(controls);
            epilogBand.Controls.AddRange(details.Item1);
            BuildEpilogDetails.applyPositions(details.Item1, details.Item2);
        }

        private void EpilogReport_DataSourceDemanded(object sender, EventArgs e)
        {
            if (sender is DetailReportBand report)
            {
                report.DataSource = Epilog;
            }
        }

        private void EpilogReport_BeforePrint(object sender, CancelEventArgs e)
        {
            // A null list compares as false here, so both null and empty leave the epilog hidden.
            var reportsAvailable = Epilog?.Count > 0;
            if (reportsAvailable)
            {
                // The main header stays hidden from here on; the root DataSourceDemanded sets it
                // visible again the next time the report is generated.
                MainHeader.Visible = false;
            }

            EpilogReport.Visible = reportsAvailable;
        }

        private void PageHeader_BeforePrint(object sender, CancelEventArgs e)
        {
            var state = GetCurrentColumnValue("State")?.ToString();
            var county = GetCurrentColumnValue("County")?.ToString();

            // A null or empty state prints as "--" and a null or empty county prints as "Blank".
            xrlState.Text = !string.IsNullOrEmpty(state) ? state : "--";
            xrlCounty.Text = !string.IsNullOrEmpty(county) ? county : "Blank";
        }

        private void SpeciesSummaryBAQMDReport_DataSourceDemanded(object sender, EventArgs e)
        {
            // Resets the visibility that EpilogReport_BeforePrint may have turned off in an
            // earlier run.
            MainHeader.Visible = true;
            if (!(sender is XtraReport report)) return;

            report.DataSource = Header;
        }

        private void xrSubreport1_BeforePrint(object sender, CancelEventArgs e)
        {
            if (!(sender is XRSubreport subReport)) return;
            // Every Header row gives the subreport the same whole Details list.
            subReport.ReportSource.DataSource = Details;

            // Footers are passed on only when the source is a SpeciesSummaryBAQMDSubReport; for
            // any other type, only the data source is set.
            if (!(subReport.ReportSource is SpeciesSummaryBAQMDSubReport subReport2)) return;
            subReport2.Footers = Footers;
        }

        #region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The detail band breaks the page after each stand, the epilog band
        /// starts on a new page, and the handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRWatermark xrWatermark1 = new DevExpress.XtraReports.UI.XRWatermark();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            MainHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            xrlLthsAndDias = new DevExpress.XtraReports.UI.XRLabel();
            xrlNumCount = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            xrlNumMeasured = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel124 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel123 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel122 = new DevExpress.XtraReports.UI.XRLabel();
            xrlNumTrees = new DevExpress.XtraReports.UI.XRLabel();
            xrlModifiedDate = new DevExpress.XtraReports.UI.XRLabel();
            xrlNumPlots = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo3 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel97 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel98 = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo4 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrlSpeciesTable = new DevExpress.XtraReports.UI.XRLabel();
            xrlPricesTable = new DevExpress.XtraReports.UI.XRLabel();
            xrlGradesTable = new DevExpress.XtraReports.UI.XRLabel();
            xrlSortsTable = new DevExpress.XtraReports.UI.XRLabel();
            xrlCostsTable = new DevExpress.XtraReports.UI.XRLabel();
            xrlCruiseDate = new DevExpress.XtraReports.UI.XRLabel();
            xrlGrownDate = new DevExpress.XtraReports.UI.XRLabel();
            xrlCounty = new DevExpress.XtraReports.UI.XRLabel();
            xrlState = new DevExpress.XtraReports.UI.XRLabel();
            xrlProject = new DevExpress.XtraReports.UI.XRLabel();
            xrlTract = new DevExpress.XtraReports.UI.XRLabel();
            xrlStand = new DevExpress.XtraReports.UI.XRLabel();
            xrlAcres = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel115 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel116 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel117 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel118 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel119 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel120 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel121 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel125 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel126 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel127 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel128 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel129 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel66 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel67 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel68 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel69 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel73 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel74 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel75 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel91 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel92 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel130 = new DevExpress.XtraReports.UI.XRLabel();
            EpilogReport = new DevExpress.XtraReports.UI.DetailReportBand();
            epilogBand = new DevExpress.XtraReports.UI.DetailBand();
            EpilogHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrlEpilog_Tract = new DevExpress.XtraReports.UI.XRLabel();
            xrlEpilog_Stand = new DevExpress.XtraReports.UI.XRLabel();
            xrlEpilog_State = new DevExpress.XtraReports.UI.XRLabel();
            xrlEpilog_County = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrSubreport1 });
            Detail.HeightF = 38.62498F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrSubreport1
            // 
            xrSubreport1.CanShrink = true;
            xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrSubreport1.Name = "xrSubreport1";
            xrSubreport1.ParameterBindings.Add(new DevExpress.XtraReports.UI.ParameterBinding("StandsSelectedId", null, "StandsSelectedId"));
            xrSubreport1.ReportSource = new Reports_DevEx.SpeciesSummaryBAQMDSubReport();
            xrSubreport1.SizeF = new SizeF(750F, 38.62498F);
            xrSubreport1.BeforePrint += xrSubreport1_BeforePrint;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 50F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 50F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // MainHeader
            // 
            MainHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel14, xrlLthsAndDias, xrlNumCount, xrLabel8, xrlNumMeasured, xrLabel10, xrLabel124, xrLabel123, xrLabel122, xrlNumTrees, xrlModifiedDate, xrlNumPlots, xrPageInfo3, xrLabel97, xrLabel98, xrPageInfo4, xrlSpeciesTable, xrlPricesTable, xrlGradesTable, xrlSortsTable, xrlCostsTable, xrlCruiseDate, xrlGrownDate, xrlCounty, xrlState, xrlProject, xrlTract, xrlStand, xrlAcres, xrLabel115, xrLabel116, xrLabel117, xrLabel118, xrLabel119, xrLabel120, xrLabel121, xrLabel125, xrLabel126, xrLabel127, xrLabel128, xrLabel129, xrLabel6, xrLabel5, xrLabel4, xrLabel3, xrLabel2, xrLabel1, xrLabel66, xrLabel67, xrLabel68, xrLabel69, xrLabel73, xrLabel74, xrLabel75, xrLabel91, xrLabel92, xrLabel130 });
            MainHeader.HeightF = 215.0021F;
            MainHeader.Name = "MainHeader";
            MainHeader.BeforePrint += PageHeader_BeforePrint;
            // 
            // xrLabel14
            // 
            xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(425F, 73.00105F);
            xrLabel14.Name = "xrLabel14";
            xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel14.SizeF = new SizeF(50F, 22.99945F);
            xrLabel14.StylePriority.UseTextAlignment = false;
            xrLabel14.Text = "Sorts:";
            xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlLthsAndDias
            // 
            xrlLthsAndDias.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "LthsAndDiasTable") });
            xrlLthsAndDias.LocationFloat = new DevExpress.Utils.PointFloat(325F, 50.00075F);
            xrlLthsAndDias.Name = "xrlLthsAndDias";
            xrlLthsAndDias.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlLthsAndDias.SizeF = new SizeF(100F, 22.99999F);
            xrlLthsAndDias.StylePriority.UseTextAlignment = false;
            xrlLthsAndDias.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlNumCount
            // 
            xrlNumCount.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "nCountTrees") });
            xrlNumCount.LocationFloat = new DevExpress.Utils.PointFloat(375F, 142.0016F);
            xrlNumCount.Name = "xrlNumCount";
            xrlNumCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumCount.SizeF = new SizeF(50F, 23F);
            xrlNumCount.StylePriority.UseTextAlignment = false;
            xrlNumCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel8
            // 
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(275F, 142.0016F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new SizeF(100F, 23F);
            xrLabel8.StylePriority.UseTextAlignment = false;
            xrLabel8.Text = "# Count Trees:";
            xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlNumMeasured
            // 
            xrlNumMeasured.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "nMeasuredTrees") });
            xrlNumMeasured.LocationFloat = new DevExpress.Utils.PointFloat(375F, 119.0017F);
            xrlNumMeasured.Name = "xrlNumMeasured";
            xrlNumMeasured.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumMeasured.SizeF = new SizeF(50F, 22.99998F);
            xrlNumMeasured.StylePriority.UseTextAlignment = false;
            xrlNumMeasured.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel10
            // 
            xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(275F, 119.0017F);
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.SizeF = new SizeF(100F, 22.99998F);
            xrLabel10.StylePriority.UseTextAlignment = false;
            xrLabel10.Text = "# Measured Trees:";
            xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel124
            // 
            xrLabel124.LocationFloat = new DevExpress.Utils.PointFloat(325F, 96.00089F);
            xrLabel124.Name = "xrLabel124";
            xrLabel124.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel124.SizeF = new SizeF(50F, 23F);
            xrLabel124.StylePriority.UseTextAlignment = false;
            xrLabel124.Text = "# Trees:";
            xrLabel124.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel123
            // 
            xrLabel123.LocationFloat = new DevExpress.Utils.PointFloat(325F, 73.00052F);
            xrLabel123.Name = "xrLabel123";
            xrLabel123.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel123.SizeF = new SizeF(50F, 23F);
            xrLabel123.StylePriority.UseTextAlignment = false;
            xrLabel123.Text = "# Plots:";
            xrLabel123.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel122
            // 
            xrLabel122.LocationFloat = new DevExpress.Utils.PointFloat(625F, 142.0016F);
            xrLabel122.Name = "xrLabel122";
            xrLabel122.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel122.SizeF = new SizeF(49.99976F, 23.00002F);
            xrLabel122.StylePriority.UseTextAlignment = false;
            xrLabel122.Text = "Edited:";
            xrLabel122.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlNumTrees
            // 
            xrlNumTrees.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "nTrees") });
            xrlNumTrees.LocationFloat = new DevExpress.Utils.PointFloat(375F, 96.00089F);
            xrlNumTrees.Name = "xrlNumTrees";
            xrlNumTrees.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumTrees.SizeF = new SizeF(50F, 22.99999F);
            xrlNumTrees.StylePriority.UseTextAlignment = false;
            xrlNumTrees.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlModifiedDate
            // 
            xrlModifiedDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ModifiedDate", "{0:MM/dd/yyyy}") });
            xrlModifiedDate.LocationFloat = new DevExpress.Utils.PointFloat(675F, 142.0016F);
            xrlModifiedDate.Name = "xrlModifiedDate";
            xrlModifiedDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlModifiedDate.SizeF = new SizeF(75.00012F, 23.00002F);
            xrlModifiedDate.StylePriority.UseTextAlignment = false;
            xrlModifiedDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlNumPlots
            // 
            xrlNumPlots.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "nPlots", "{0:#,#}") });
            xrlNumPlots.LocationFloat = new DevExpress.Utils.PointFloat(375F, 73.00078F);
            xrlNumPlots.Name = "xrlNumPlots";
            xrlNumPlots.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumPlots.SizeF = new SizeF(50F, 23F);
            xrlNumPlots.StylePriority.UseTextAlignment = false;
            xrlNumPlots.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPageInfo3
            // 
            xrPageInfo3.LocationFloat = new DevExpress.Utils.PointFloat(674.9998F, 73.00053F);
            xrPageInfo3.Name = "xrPageInfo3";
            xrPageInfo3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo3.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo3.SizeF = new SizeF(75F, 23F);
            xrPageInfo3.StylePriority.UseTextAlignment = false;
            xrPageInfo3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrPageInfo3.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrLabel97
            // 
            xrLabel97.LocationFloat = new DevExpress.Utils.PointFloat(624.9999F, 50.00047F);
            xrLabel97.Name = "xrLabel97";
            xrLabel97.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel97.SizeF = new SizeF(49.99963F, 23F);
            xrLabel97.StylePriority.UseTextAlignment = false;
            xrLabel97.Text = "Page:";
            xrLabel97.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel98
            // 
            xrLabel98.LocationFloat = new DevExpress.Utils.PointFloat(625F, 73.0005F);
            xrLabel98.Name = "xrLabel98";
            xrLabel98.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel98.SizeF = new SizeF(49.99976F, 23F);
            xrLabel98.StylePriority.UseTextAlignment = false;
            xrLabel98.Text = "Date:";
            xrLabel98.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo4
            // 
            xrPageInfo4.LocationFloat = new DevExpress.Utils.PointFloat(674.9998F, 50.0005F);
            xrPageInfo4.Name = "xrPageInfo4";
            xrPageInfo4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo4.SizeF = new SizeF(75F, 23F);
            xrPageInfo4.StylePriority.UseTextAlignment = false;
            xrPageInfo4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlSpeciesTable
            // 
            xrlSpeciesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "SpeciesTable") });
            xrlSpeciesTable.LocationFloat = new DevExpress.Utils.PointFloat(475F, 50.0005F);
            xrlSpeciesTable.Name = "xrlSpeciesTable";
            xrlSpeciesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlSpeciesTable.SizeF = new SizeF(150F, 23F);
            xrlSpeciesTable.StylePriority.UseTextAlignment = false;
            xrlSpeciesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlPricesTable
            // 
            xrlPricesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "PricesTable") });
            xrlPricesTable.LocationFloat = new DevExpress.Utils.PointFloat(475F, 119.0017F);
            xrlPricesTable.Name = "xrlPricesTable";
            xrlPricesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlPricesTable.SizeF = new SizeF(150F, 22.99998F);
            xrlPricesTable.StylePriority.UseTextAlignment = false;
            xrlPricesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlGradesTable
            // 
            xrlGradesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "GradesTable") });
            xrlGradesTable.LocationFloat = new DevExpress.Utils.PointFloat(475F, 96.00072F);
            xrlGradesTable.Name = "xrlGradesTable";
            xrlGradesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlGradesTable.SizeF = new SizeF(150F, 23F);
            xrlGradesTable.StylePriority.UseTextAlignment = false;
            xrlGradesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlSortsTable
            // 
            xrlSortsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "SortsTable") });
            xrlSortsTable.LocationFloat = new DevExpress.Utils.PointFloat(475F, 73.00064F);
            xrlSortsTable.Name = "xrlSortsTable";
            xrlSortsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlSortsTable.SizeF = new SizeF(150F, 22.99999F);
            xrlSortsTable.StylePriority.UseTextAlignment = false;
            xrlSortsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCostsTable
            // 
            xrlCostsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "CostsTable") });
            xrlCostsTable.LocationFloat = new DevExpress.Utils.PointFloat(475F, 142.0016F);
            xrlCostsTable.Name = "xrlCostsTable";
            xrlCostsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCostsTable.SizeF = new SizeF(150F, 23F);
            xrlCostsTable.StylePriority.UseTextAlignment = false;
            xrlCostsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCruiseDate
            // 
            xrlCruiseDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "CruiseDate", "{0:MM/dd/yyyy}") });
            xrlCruiseDate.LocationFloat = new DevExpress.Utils.PointFloat(675F, 96.00063F);
            xrlCruiseDate.Name = "xrlCruiseDate";
            xrlCruiseDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCruiseDate.SizeF = new SizeF(75F, 23F);
            xrlCruiseDate.StylePriority.UseTextAlignment = false;
            xrlCruiseDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlGrownDate
            // 
            xrlGrownDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "GrownDateStar") });
            xrlGrownDate.LocationFloat = new DevExpress.Utils.PointFloat(674.9998F, 119.0019F);
            xrlGrownDate.Name = "xrlGrownDate";
            xrlGrownDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlGrownDate.SizeF = new SizeF(75.00012F, 23.00002F);
            xrlGrownDate.StylePriority.UseTextAlignment = false;
            xrlGrownDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlGrownDate.TextFormatString = "{0:yyyy}";
            // 
            // xrlCounty
            // 
            xrlCounty.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "County") });
            xrlCounty.LocationFloat = new DevExpress.Utils.PointFloat(125F, 50.0005F);
            xrlCounty.Name = "xrlCounty";
            xrlCounty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCounty.SizeF = new SizeF(150F, 23F);
            xrlCounty.StylePriority.UseTextAlignment = false;
            xrlCounty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlState
            // 
            xrlState.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "State") });
            xrlState.LocationFloat = new DevExpress.Utils.PointFloat(75F, 50.00052F);
            xrlState.Name = "xrlState";
            xrlState.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlState.SizeF = new SizeF(50F, 23F);
            xrlState.StylePriority.UseTextAlignment = false;
            xrlState.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlProject
            // 
            xrlProject.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectName") });
            xrlProject.LocationFloat = new DevExpress.Utils.PointFloat(75F, 73.00105F);
            xrlProject.Name = "xrlProject";
            xrlProject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProject.SizeF = new SizeF(250F, 23F);
            xrlProject.StylePriority.UseTextAlignment = false;
            xrlProject.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlTract
            // 
            xrlTract.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TractName") });
            xrlTract.LocationFloat = new DevExpress.Utils.PointFloat(75F, 96.00118F);
            xrlTract.Name = "xrlTract";
            xrlTract.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlTract.SizeF = new SizeF(250F, 23F);
            xrlTract.StylePriority.UseTextAlignment = false;
            xrlTract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlStand
            // 
            xrlStand.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "StandName") });
            xrlStand.LocationFloat = new DevExpress.Utils.PointFloat(75F, 119.0017F);
            xrlStand.Name = "xrlStand";
            xrlStand.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlStand.SizeF = new SizeF(200F, 22.99997F);
            xrlStand.StylePriority.UseTextAlignment = false;
            xrlStand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlAcres
            // 
            xrlAcres.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Acres", "{0:n2}") });
            xrlAcres.LocationFloat = new DevExpress.Utils.PointFloat(75F, 142.0021F);
            xrlAcres.Name = "xrlAcres";
            xrlAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlAcres.SizeF = new SizeF(200F, 23F);
            xrlAcres.StylePriority.UseTextAlignment = false;
            xrlAcres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel115
            // 
            xrLabel115.LocationFloat = new DevExpress.Utils.PointFloat(425F, 50.0005F);
            xrLabel115.Name = "xrLabel115";
            xrLabel115.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel115.SizeF = new SizeF(50F, 23F);
            xrLabel115.StylePriority.UseTextAlignment = false;
            xrLabel115.Text = "Species:";
            xrLabel115.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel116
            // 
            xrLabel116.Font = new DevExpress.Drawing.DXFont("Times New Roman", 7F);
            xrLabel116.LocationFloat = new DevExpress.Utils.PointFloat(275F, 50.00102F);
            xrLabel116.Name = "xrLabel116";
            xrLabel116.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLabel116.SizeF = new SizeF(50F, 23F);
            xrLabel116.StylePriority.UseFont = false;
            xrLabel116.StylePriority.UsePadding = false;
            xrLabel116.StylePriority.UseTextAlignment = false;
            xrLabel116.Text = "Lths & Dias";
            xrLabel116.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel117
            // 
            xrLabel117.LocationFloat = new DevExpress.Utils.PointFloat(425F, 96.00072F);
            xrLabel117.Name = "xrLabel117";
            xrLabel117.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel117.SizeF = new SizeF(50F, 23F);
            xrLabel117.StylePriority.UseTextAlignment = false;
            xrLabel117.Text = "Grade:";
            xrLabel117.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel118
            // 
            xrLabel118.LocationFloat = new DevExpress.Utils.PointFloat(425F, 119.0017F);
            xrLabel118.Name = "xrLabel118";
            xrLabel118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel118.SizeF = new SizeF(50F, 22.99998F);
            xrLabel118.StylePriority.UseTextAlignment = false;
            xrLabel118.Text = "Price:";
            xrLabel118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel119
            // 
            xrLabel119.LocationFloat = new DevExpress.Utils.PointFloat(425F, 142.0016F);
            xrLabel119.Name = "xrLabel119";
            xrLabel119.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel119.SizeF = new SizeF(50F, 23F);
            xrLabel119.StylePriority.UseTextAlignment = false;
            xrLabel119.Text = "Cost:";
            xrLabel119.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel120
            // 
            xrLabel120.LocationFloat = new DevExpress.Utils.PointFloat(625F, 96.00063F);
            xrLabel120.Name = "xrLabel120";
            xrLabel120.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel120.SizeF = new SizeF(49.99976F, 23F);
            xrLabel120.StylePriority.UseTextAlignment = false;
            xrLabel120.Text = "Cruised:";
            xrLabel120.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel121
            // 
            xrLabel121.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel121.LocationFloat = new DevExpress.Utils.PointFloat(625F, 119.0017F);
            xrLabel121.Multiline = true;
            xrLabel121.Name = "xrLabel121";
            xrLabel121.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            xrLabel121.SizeF = new SizeF(49.99976F, 22.99998F);
            xrLabel121.StylePriority.UseFont = false;
            xrLabel121.StylePriority.UsePadding = false;
            xrLabel121.StylePriority.UseTextAlignment = false;
            xrLabel121.Text = "Grown To:";
            xrLabel121.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel121.WordWrap = false;
            // 
            // xrLabel125
            // 
            xrLabel125.LocationFloat = new DevExpress.Utils.PointFloat(0F, 142.0016F);
            xrLabel125.Name = "xrLabel125";
            xrLabel125.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel125.SizeF = new SizeF(75F, 23F);
            xrLabel125.StylePriority.UseTextAlignment = false;
            xrLabel125.Text = "Acres:";
            xrLabel125.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel126
            // 
            xrLabel126.LocationFloat = new DevExpress.Utils.PointFloat(0F, 119.0012F);
            xrLabel126.Name = "xrLabel126";
            xrLabel126.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel126.SizeF = new SizeF(75F, 22.99998F);
            xrLabel126.StylePriority.UseTextAlignment = false;
            xrLabel126.Text = "Stand:";
            xrLabel126.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel127
            // 
            xrLabel127.LocationFloat = new DevExpress.Utils.PointFloat(0F, 96.00076F);
            xrLabel127.Name = "xrLabel127";
            xrLabel127.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel127.SizeF = new SizeF(75F, 23F);
            xrLabel127.StylePriority.UseTextAlignment = false;
            xrLabel127.Text = "Tract:";
            xrLabel127.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel128
            // 
            xrLabel128.LocationFloat = new DevExpress.Utils.PointFloat(0F, 73.00066F);
            xrLabel128.Name = "xrLabel128";
            xrLabel128.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel128.SizeF = new SizeF(75F, 23F);
            xrLabel128.StylePriority.UseTextAlignment = false;
            xrLabel128.Text = "Project:";
            xrLabel128.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel129
            // 
            xrLabel129.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50.00053F);
            xrLabel129.Name = "xrLabel129";
            xrLabel129.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel129.SizeF = new SizeF(75F, 23F);
            xrLabel129.StylePriority.UseTextAlignment = false;
            xrLabel129.Text = "State, County:";
            xrLabel129.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel6
            // 
            xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(575F, 165.0021F);
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 0, 0, 0, 100F);
            xrLabel6.SizeF = new SizeF(50F, 50F);
            xrLabel6.StylePriority.UseBorders = false;
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.StylePriority.UsePadding = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.Text = "Total Tons";
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel5
            // 
            xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(425F, 165.0021F);
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 0, 0, 0, 100F);
            xrLabel5.SizeF = new SizeF(50F, 50F);
            xrLabel5.StylePriority.UseBorders = false;
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UsePadding = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "Tons   /Acre";
            xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel4
            // 
            xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel4.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(375F, 165.0021F);
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 0, 0, 0, 100F);
            xrLabel4.SizeF = new SizeF(50F, 50F);
            xrLabel4.StylePriority.UseBorders = false;
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.StylePriority.UsePadding = false;
            xrLabel4.StylePriority.UseTextAlignment = false;
            xrLabel4.Text = "Tons  /Mbf";
            xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel3
            // 
            xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel3.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(325F, 165.0021F);
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 0, 0, 0, 100F);
            xrLabel3.SizeF = new SizeF(50F, 50F);
            xrLabel3.StylePriority.UseBorders = false;
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UsePadding = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            xrLabel3.Text = "Lbs   /Ccf";
            xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel2
            // 
            xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(225F, 165.0021F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 0, 0, 0, 100F);
            xrLabel2.SizeF = new SizeF(50F, 50F);
            xrLabel2.StylePriority.UseBorders = false;
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UsePadding = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "Avg Tot Ht";
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel1
            // 
            xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(175F, 165.0021F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 0, 0, 0, 100F);
            xrLabel1.SizeF = new SizeF(50F, 50F);
            xrLabel1.StylePriority.UseBorders = false;
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UsePadding = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "QM Dbh";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel66
            // 
            xrLabel66.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel66.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel66.LocationFloat = new DevExpress.Utils.PointFloat(675F, 165.0021F);
            xrLabel66.Name = "xrLabel66";
            xrLabel66.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 0, 0, 0, 100F);
            xrLabel66.SizeF = new SizeF(50F, 50F);
            xrLabel66.StylePriority.UseBorders = false;
            xrLabel66.StylePriority.UseFont = false;
            xrLabel66.StylePriority.UsePadding = false;
            xrLabel66.StylePriority.UseTextAlignment = false;
            xrLabel66.Text = "Total Net Mbf";
            xrLabel66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel67
            // 
            xrLabel67.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel67.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel67.LocationFloat = new DevExpress.Utils.PointFloat(625F, 165.0021F);
            xrLabel67.Name = "xrLabel67";
            xrLabel67.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 0, 0, 0, 100F);
            xrLabel67.SizeF = new SizeF(50F, 50F);
            xrLabel67.StylePriority.UseBorders = false;
            xrLabel67.StylePriority.UseFont = false;
            xrLabel67.StylePriority.UsePadding = false;
            xrLabel67.StylePriority.UseTextAlignment = false;
            xrLabel67.Text = "Total Net Ccf";
            xrLabel67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel68
            // 
            xrLabel68.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel68.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel68.LocationFloat = new DevExpress.Utils.PointFloat(525F, 165.0021F);
            xrLabel68.Name = "xrLabel68";
            xrLabel68.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 0, 0, 0, 100F);
            xrLabel68.SizeF = new SizeF(50F, 50F);
            xrLabel68.StylePriority.UseBorders = false;
            xrLabel68.StylePriority.UseFont = false;
            xrLabel68.StylePriority.UsePadding = false;
            xrLabel68.StylePriority.UseTextAlignment = false;
            xrLabel68.Text = "Net BdFt  /Acre";
            xrLabel68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel69
            // 
            xrLabel69.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel69.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel69.LocationFloat = new DevExpress.Utils.PointFloat(475F, 165.0021F);
            xrLabel69.Name = "xrLabel69";
            xrLabel69.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 0, 0, 0, 100F);
            xrLabel69.SizeF = new SizeF(50F, 50F);
            xrLabel69.StylePriority.UseBorders = false;
            xrLabel69.StylePriority.UseFont = false;
            xrLabel69.StylePriority.UsePadding = false;
            xrLabel69.StylePriority.UseTextAlignment = false;
            xrLabel69.Text = "Net CuFt  /Acre";
            xrLabel69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel73
            // 
            xrLabel73.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel73.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel73.LocationFloat = new DevExpress.Utils.PointFloat(275F, 165.0021F);
            xrLabel73.Name = "xrLabel73";
            xrLabel73.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 0, 0, 0, 100F);
            xrLabel73.SizeF = new SizeF(50F, 50F);
            xrLabel73.StylePriority.UseBorders = false;
            xrLabel73.StylePriority.UseFont = false;
            xrLabel73.StylePriority.UsePadding = false;
            xrLabel73.StylePriority.UseTextAlignment = false;
            xrLabel73.Text = "Logs  /Acre";
            xrLabel73.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel74
            // 
            xrLabel74.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel74.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel74.LocationFloat = new DevExpress.Utils.PointFloat(75F, 165.0021F);
            xrLabel74.Name = "xrLabel74";
            xrLabel74.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 0, 0, 0, 100F);
            xrLabel74.SizeF = new SizeF(50F, 50.00002F);
            xrLabel74.StylePriority.UseBorders = false;
            xrLabel74.StylePriority.UseFont = false;
            xrLabel74.StylePriority.UsePadding = false;
            xrLabel74.StylePriority.UseTextAlignment = false;
            xrLabel74.Text = "Trees  /Acre";
            xrLabel74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel75
            // 
            xrLabel75.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel75.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel75.LocationFloat = new DevExpress.Utils.PointFloat(125.0001F, 165.0021F);
            xrLabel75.Name = "xrLabel75";
            xrLabel75.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 0, 0, 0, 100F);
            xrLabel75.SizeF = new SizeF(50F, 50F);
            xrLabel75.StylePriority.UseBorders = false;
            xrLabel75.StylePriority.UseFont = false;
            xrLabel75.StylePriority.UsePadding = false;
            xrLabel75.StylePriority.UseTextAlignment = false;
            xrLabel75.Text = "BA      /Acre";
            xrLabel75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel91
            // 
            xrLabel91.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel91.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel91.LocationFloat = new DevExpress.Utils.PointFloat(40.00003F, 165.0021F);
            xrLabel91.Name = "xrLabel91";
            xrLabel91.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel91.SizeF = new SizeF(35F, 50F);
            xrLabel91.StylePriority.UseBorders = false;
            xrLabel91.StylePriority.UseFont = false;
            xrLabel91.StylePriority.UsePadding = false;
            xrLabel91.StylePriority.UseTextAlignment = false;
            xrLabel91.Text = "Status";
            xrLabel91.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel92
            // 
            xrLabel92.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel92.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel92.LocationFloat = new DevExpress.Utils.PointFloat(0F, 165.0021F);
            xrLabel92.Name = "xrLabel92";
            xrLabel92.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel92.SizeF = new SizeF(40F, 50F);
            xrLabel92.StylePriority.UseBorders = false;
            xrLabel92.StylePriority.UseFont = false;
            xrLabel92.StylePriority.UsePadding = false;
            xrLabel92.StylePriority.UseTextAlignment = false;
            xrLabel92.Text = "Species";
            xrLabel92.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel130
            // 
            xrLabel130.Font = new DevExpress.Drawing.DXFont("Times New Roman", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel130.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel130.Name = "xrLabel130";
            xrLabel130.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel130.SizeF = new SizeF(750F, 50.00048F);
            xrLabel130.StylePriority.UseFont = false;
            xrLabel130.StylePriority.UseTextAlignment = false;
            xrLabel130.Text = "Species Summary - Trees, BA, QMD, Volumes";
            xrLabel130.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // EpilogReport
            // 
            EpilogReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { epilogBand, EpilogHeader });
            EpilogReport.Level = 0;
            EpilogReport.Name = "EpilogReport";
            EpilogReport.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            EpilogReport.DataSourceDemanded += EpilogReport_DataSourceDemanded;
            EpilogReport.BeforePrint += EpilogReport_BeforePrint;
            // 
            // epilogBand
            // 
            epilogBand.HeightF = 15F;
            epilogBand.Name = "epilogBand";
            // 
            // EpilogHeader
            // 
            EpilogHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPageInfo1, xrLabel11, xrLabel12, xrPageInfo2, xrlEpilog_Tract, xrlEpilog_Stand, xrlEpilog_State, xrlEpilog_County, xrLabel9, xrLabel7 });
            EpilogHeader.Name = "EpilogHeader";
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(674.9998F, 49.99997F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.SizeF = new SizeF(75F, 23F);
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel11
            // 
            xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(625F, 72.99995F);
            xrLabel11.Name = "xrLabel11";
            xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel11.SizeF = new SizeF(49.99976F, 23F);
            xrLabel11.StylePriority.UseTextAlignment = false;
            xrLabel11.Text = "Date:";
            xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel12
            // 
            xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(624.9999F, 49.99994F);
            xrLabel12.Name = "xrLabel12";
            xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel12.SizeF = new SizeF(49.99963F, 23F);
            xrLabel12.StylePriority.UseTextAlignment = false;
            xrLabel12.Text = "Page:";
            xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo2
            // 
            xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(674.9998F, 72.99998F);
            xrPageInfo2.Name = "xrPageInfo2";
            xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo2.SizeF = new SizeF(75F, 23F);
            xrPageInfo2.StylePriority.UseTextAlignment = false;
            xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrPageInfo2.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrlEpilog_Tract
            // 
            xrlEpilog_Tract.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_Tract.LocationFloat = new DevExpress.Utils.PointFloat(0F, 72.99995F);
            xrlEpilog_Tract.Name = "xrlEpilog_Tract";
            xrlEpilog_Tract.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_Tract.SizeF = new SizeF(175F, 22.99998F);
            xrlEpilog_Tract.StylePriority.UseBorders = false;
            xrlEpilog_Tract.StylePriority.UsePadding = false;
            xrlEpilog_Tract.StylePriority.UseTextAlignment = false;
            xrlEpilog_Tract.Text = "Tract";
            xrlEpilog_Tract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_Stand
            // 
            xrlEpilog_Stand.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_Stand.LocationFloat = new DevExpress.Utils.PointFloat(175F, 72.99995F);
            xrlEpilog_Stand.Name = "xrlEpilog_Stand";
            xrlEpilog_Stand.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_Stand.SizeF = new SizeF(200F, 22.99998F);
            xrlEpilog_Stand.StylePriority.UseBorders = false;
            xrlEpilog_Stand.StylePriority.UsePadding = false;
            xrlEpilog_Stand.StylePriority.UseTextAlignment = false;
            xrlEpilog_Stand.Text = "Stand";
            xrlEpilog_Stand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_State
            // 
            xrlEpilog_State.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_State.LocationFloat = new DevExpress.Utils.PointFloat(375F, 72.99995F);
            xrlEpilog_State.Name = "xrlEpilog_State";
            xrlEpilog_State.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_State.SizeF = new SizeF(50F, 22.99998F);
            xrlEpilog_State.StylePriority.UseBorders = false;
            xrlEpilog_State.StylePriority.UsePadding = false;
            xrlEpilog_State.StylePriority.UseTextAlignment = false;
            xrlEpilog_State.Text = "State";
            xrlEpilog_State.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_County
            // 
            xrlEpilog_County.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_County.CanGrow = false;
            xrlEpilog_County.LocationFloat = new DevExpress.Utils.PointFloat(425F, 72.99995F);
            xrlEpilog_County.Name = "xrlEpilog_County";
            xrlEpilog_County.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_County.SizeF = new SizeF(200F, 22.99998F);
            xrlEpilog_County.StylePriority.UseBorders = false;
            xrlEpilog_County.StylePriority.UsePadding = false;
            xrlEpilog_County.StylePriority.UseTextAlignment = false;
            xrlEpilog_County.Text = "County";
            xrlEpilog_County.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlEpilog_County.WordWrap = false;
            // 
            // xrLabel9
            // 
            xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrLabel9.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 49.99994F);
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.SizeF = new SizeF(625F, 23F);
            xrLabel9.StylePriority.UseBorders = false;
            xrLabel9.StylePriority.UseFont = false;
            xrLabel9.StylePriority.UseTextAlignment = false;
            xrLabel9.Text = "List of Stands Processed";
            xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel7
            // 
            xrLabel7.Font = new DevExpress.Drawing.DXFont("Times New Roman", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new SizeF(750F, 50F);
            xrLabel7.StylePriority.UseFont = false;
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.Text = "Species Summary - Trees, BA, QMD, Volumes";
            xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // SpeciesSummaryBAQMDReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, BottomMargin, MainHeader, EpilogReport });
            Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
            Version = "23.2";
            xrWatermark1.Id = "Watermark1";
            Watermarks.Add(xrWatermark1);
            DataSourceDemanded += SpeciesSummaryBAQMDReport_DataSourceDemanded;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
