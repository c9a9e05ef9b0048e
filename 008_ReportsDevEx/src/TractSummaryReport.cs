/*
 * Prints a tract summary: a page header bound to stand-header rows, a detail band whose subreport
 * lists tract rows and a footer, and an optional stand list on its own pages. The constructor lays
 * out the bands, then adds epilog detail labels built from the epilog header's controls. At print
 * time the event handlers swap the design-time binding sources for the Header, Epilog and Details
 * lists, and pass Footers to the subreport. MainHeader is hidden while the epilog prints and shown
 * again when a document starts or a detail row prints, so set these properties before the document
 * is created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DTOs;

namespace Reports_DevEx
{
    public class TractSummaryReport : XtraReport, IReportHeader<ReadStandHeader>, IReportEpilogs<ReadStandHeader>,
                                            IReportDetails<ReadTract>, IReportFooter<ReadTract>
    {
        public List<ReadStandHeader> Header { get; set; }

        /// <summary>
        /// A null or empty list hides the whole epilog section.
        /// </summary>
        public List<ReadStandHeader> Epilog { get; set; }

        public List<ReadTract> Details { get; set; }
        /// <summary>
        /// Reaches the subreport only when its source is a TractSummarySubReport.
        /// </summary>
        public ReadTract Footers { get; set; }

        public TractSummaryReport()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates EpilogHeader and epilogBand.
            buildEpilog();
        }

        public void buildEpilog()
        {
            if (IsDisposed)
                return;
            // The labels and widths come from BuildEpilogDetails, given every control of
            // EpilogHeader; the labels join epilogBand before their positions are applied.
            var details = BuildEpilogDetails.buildDetailRow(EpilogHeader.AllControls<XRControl>());
            epilogBand.Controls.AddRange(details.labels);
            BuildEpilogDetails.applyPositions(details.labels, details.widths);
        }

        private void EpilogReport_DataSourceDemanded(object sender, EventArgs e)
        {
            if (sender is DetailReportBand Report)
                Report.DataSource = Epilog;
        }

        private void EpilogReport_BeforePrint(object sender, CancelEventArgs e)
        {
            // A null Epilog makes Count null, and null > 0 is false, so null and empty are treated
            // alike.
            var showEpilog = Epilog?.Count > 0;
            if (showEpilog)
                MainHeader.Visible = false;
            EpilogReport.Visible = showEpilog;
        }

        private void StandListReport_DataSourceDemanded(object sender, EventArgs e)
        {
            // At print time, the Header list replaces the design-time bindingHdr source.
            // MainHeader's bound fields read from this source. A new document starts with
            // MainHeader shown again, though an earlier epilog hid it.
            MainHeader.Visible = true;
            if (sender is XtraReport Report)
                Report.DataSource = Header;
        }

        private void xrSubreport1_BeforePrint(object sender, CancelEventArgs e)
        {
            // Each detail row prints under the page header again, including rows after an epilog.
            MainHeader.Visible = true;
            if (!(sender is XRSubreport subRpt))
                return;

            // Details is assigned whatever the subreport's type, before the type check below.
            subRpt.ReportSource.DataSource = Details;
            if (!(subRpt.ReportSource is TractSummarySubReport subReport))
                return;
            subReport.Footers = Footers;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns bindingHdr and binding.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header columns at y 165 run 0–210, then six 90-wide columns ending at 750, matching the
        /// title and xrSubreport1 width. EpilogReport uses PageBreak.BeforeBand, so the stand list
        /// starts on a new page. The report's DataSource starts as bindingHdr, typed as
        /// ReadStandHeader, so the bound field names resolve at design time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            XRWatermark xrWatermark1 = new XRWatermark();
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.MainHeader = new PageHeaderBand();
            this.xrLabel5 = new XRLabel();
            this.xrLabel4 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabel1 = new XRLabel();
            this.xrLabel129 = new XRLabel();
            this.xrLabel128 = new XRLabel();
            this.xrLabel127 = new XRLabel();
            this.xrLabel126 = new XRLabel();
            this.xrLabel125 = new XRLabel();
            this.xrLabel121 = new XRLabel();
            this.xrLabel120 = new XRLabel();
            this.xrLabel119 = new XRLabel();
            this.xrLabel118 = new XRLabel();
            this.xrLabel117 = new XRLabel();
            this.xrLabel116 = new XRLabel();
            this.xrLabel115 = new XRLabel();
            this.xrlAcres = new XRLabel();
            this.xrlStand = new XRLabel();
            this.xrlTract = new XRLabel();
            this.xrlProject = new XRLabel();
            this.xrlState = new XRLabel();
            this.xrlCounty = new XRLabel();
            this.xrlGrownDate = new XRLabel();
            this.xrlCruiseDate = new XRLabel();
            this.xrlCostsTable = new XRLabel();
            this.xrlSortsTable = new XRLabel();
            this.xrlGradesTable = new XRLabel();
            this.xrlPricesTable = new XRLabel();
            this.xrlSpeciesTable = new XRLabel();
            this.xrPageInfo4 = new XRPageInfo();
            this.xrLabel98 = new XRLabel();
            this.xrLabel97 = new XRLabel();
            this.xrPageInfo3 = new XRPageInfo();
            this.xrlNumPlots = new XRLabel();
            this.xrlModifiedDate = new XRLabel();
            this.xrlNumTrees = new XRLabel();
            this.xrLabel122 = new XRLabel();
            this.xrLabel123 = new XRLabel();
            this.xrLabel124 = new XRLabel();
            this.xrLabel16 = new XRLabel();
            this.xrlNumMeasured = new XRLabel();
            this.xrLabel17 = new XRLabel();
            this.xrlNumCount = new XRLabel();
            this.xrLabel66 = new XRLabel();
            this.xrLabel67 = new XRLabel();
            this.xrLabel89 = new XRLabel();
            this.xrLabel130 = new XRLabel();
            this.bindingHdr = new BindingSource(this.components);
            this.binding = new BindingSource(this.components);
            this.EpilogReport = new DetailReportBand();
            this.epilogBand = new DetailBand();
            this.EpilogHeader = new ReportHeaderBand();
            this.xrlEpilog_Tract = new XRLabel();
            this.xrlEpilog_Stand = new XRLabel();
            this.xrlEpilog_State = new XRLabel();
            this.xrlEpilog_County = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel2 = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLabel6 = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.xrPageInfo2 = new XRPageInfo();
            this.xrLabel9 = new XRLabel();
            this.xrLabel10 = new XRLabel();
            this.xrSubreport1 = new XRSubreport();
            ((ISupportInitialize)(this.bindingHdr)).BeginInit();
            ((ISupportInitialize)(this.binding)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrSubreport1});
            this.Detail.HeightF = 45F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 50F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // MainHeader
            // 
            this.MainHeader.Controls.AddRange(new XRControl[] {
            this.xrLabel10,
            this.xrLabel9,
            this.xrLabel5,
            this.xrLabel4,
            this.xrLabel3,
            this.xrLabel1,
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
            this.xrPageInfo4,
            this.xrLabel98,
            this.xrLabel97,
            this.xrPageInfo3,
            this.xrlNumPlots,
            this.xrlModifiedDate,
            this.xrlNumTrees,
            this.xrLabel122,
            this.xrLabel123,
            this.xrLabel124,
            this.xrLabel16,
            this.xrlNumMeasured,
            this.xrLabel17,
            this.xrlNumCount,
            this.xrLabel66,
            this.xrLabel67,
            this.xrLabel89,
            this.xrLabel130});
            this.MainHeader.HeightF = 210F;
            this.MainHeader.Name = "MainHeader";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = BorderSide.Top | BorderSide.Bottom;
            this.xrLabel5.BorderWidth = 2F;
            this.xrLabel5.Font = new DXFont("Times New Roman", 8.25F, DXFontStyle.Bold);
            this.xrLabel5.LocationFloat = new PointFloat(210.0002F, 165F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(15, 0, 0, 0, 100F);
            this.xrLabel5.SizeF = new SizeF(90.00002F, 45.00002F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseBorderWidth = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UsePadding = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Total Acres";
            this.xrLabel5.TextAlignment = TextAlignment.BottomCenter;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = BorderSide.Top | BorderSide.Bottom;
            this.xrLabel4.BorderWidth = 2F;
            this.xrLabel4.Font = new DXFont("Times New Roman", 8.25F, DXFontStyle.Bold);
            this.xrLabel4.LocationFloat = new PointFloat(300.0002F, 165F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new PaddingInfo(15, 0, 0, 0, 100F);
            this.xrLabel4.SizeF = new SizeF(90F, 45.00002F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseBorderWidth = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UsePadding = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "Timber Acres";
            this.xrLabel4.TextAlignment = TextAlignment.BottomCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = BorderSide.Top | BorderSide.Bottom;
            this.xrLabel3.BorderWidth = 2F;
            this.xrLabel3.Font = new DXFont("Times New Roman", 8.25F, DXFontStyle.Bold);
            this.xrLabel3.LocationFloat = new PointFloat(480.0002F, 165F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(15, 0, 0, 0, 100F);
            this.xrLabel3.SizeF = new SizeF(90F, 45.00002F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseBorderWidth = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UsePadding = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Non-Timbered Acres";
            this.xrLabel3.TextAlignment = TextAlignment.BottomCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = BorderSide.Top | BorderSide.Bottom;
            this.xrLabel1.BorderWidth = 2F;
            this.xrLabel1.Font = new DXFont("Times New Roman", 8.25F, DXFontStyle.Bold);
            this.xrLabel1.LocationFloat = new PointFloat(0F, 165F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new SizeF(210.0002F, 45F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseBorderWidth = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Tract Name";
            this.xrLabel1.TextAlignment = TextAlignment.BottomCenter;
            // 
            // xrLabel129
            // 
            this.xrLabel129.LocationFloat = new PointFloat(0F, 50F);
            this.xrLabel129.Name = "xrLabel129";
            this.xrLabel129.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel129.SizeF = new SizeF(75F, 23F);
            this.xrLabel129.StylePriority.UseTextAlignment = false;
            this.xrLabel129.Text = "State, County:";
            this.xrLabel129.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel128
            // 
            this.xrLabel128.LocationFloat = new PointFloat(0F, 73.00008F);
            this.xrLabel128.Name = "xrLabel128";
            this.xrLabel128.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel128.SizeF = new SizeF(75F, 23F);
            this.xrLabel128.StylePriority.UseTextAlignment = false;
            this.xrLabel128.Text = "Project:";
            this.xrLabel128.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel127
            // 
            this.xrLabel127.LocationFloat = new PointFloat(0F, 96.00004F);
            this.xrLabel127.Name = "xrLabel127";
            this.xrLabel127.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel127.SizeF = new SizeF(75F, 23F);
            this.xrLabel127.StylePriority.UseTextAlignment = false;
            this.xrLabel127.Text = "Tract:";
            this.xrLabel127.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel126
            // 
            this.xrLabel126.LocationFloat = new PointFloat(0F, 119F);
            this.xrLabel126.Name = "xrLabel126";
            this.xrLabel126.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel126.SizeF = new SizeF(75F, 22.99998F);
            this.xrLabel126.StylePriority.UseTextAlignment = false;
            this.xrLabel126.Text = "Stand:";
            this.xrLabel126.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel125
            // 
            this.xrLabel125.LocationFloat = new PointFloat(0F, 142F);
            this.xrLabel125.Name = "xrLabel125";
            this.xrLabel125.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel125.SizeF = new SizeF(75F, 23F);
            this.xrLabel125.StylePriority.UseTextAlignment = false;
            this.xrLabel125.Text = "Acres:";
            this.xrLabel125.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel121
            // 
            this.xrLabel121.Font = new DXFont("Times New Roman", 6.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", (byte)0)});
            this.xrLabel121.LocationFloat = new PointFloat(570.0002F, 119F);
            this.xrLabel121.Name = "xrLabel121";
            this.xrLabel121.Padding = new PaddingInfo(0, 2, 0, 0, 100F);
            this.xrLabel121.SizeF = new SizeF(90F, 22.99998F);
            this.xrLabel121.StylePriority.UseFont = false;
            this.xrLabel121.StylePriority.UseTextAlignment = false;
            this.xrLabel121.Text = "Grown To:";
            this.xrLabel121.TextAlignment = TextAlignment.MiddleRight;
            this.xrLabel121.WordWrap = false;
            // 
            // xrLabel120
            // 
            this.xrLabel120.LocationFloat = new PointFloat(570.0002F, 95.99997F);
            this.xrLabel120.Name = "xrLabel120";
            this.xrLabel120.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel120.SizeF = new SizeF(90F, 23F);
            this.xrLabel120.StylePriority.UseTextAlignment = false;
            this.xrLabel120.Text = "Cruised:";
            this.xrLabel120.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel119
            // 
            this.xrLabel119.LocationFloat = new PointFloat(390.0002F, 142F);
            this.xrLabel119.Name = "xrLabel119";
            this.xrLabel119.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel119.SizeF = new SizeF(89.99997F, 23F);
            this.xrLabel119.StylePriority.UseTextAlignment = false;
            this.xrLabel119.Text = "Cost:";
            this.xrLabel119.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel118
            // 
            this.xrLabel118.LocationFloat = new PointFloat(390.0002F, 119F);
            this.xrLabel118.Name = "xrLabel118";
            this.xrLabel118.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel118.SizeF = new SizeF(89.99997F, 22.99998F);
            this.xrLabel118.StylePriority.UseTextAlignment = false;
            this.xrLabel118.Text = "Price:";
            this.xrLabel118.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel117
            // 
            this.xrLabel117.LocationFloat = new PointFloat(390.0002F, 96.00004F);
            this.xrLabel117.Name = "xrLabel117";
            this.xrLabel117.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel117.SizeF = new SizeF(89.99997F, 23F);
            this.xrLabel117.StylePriority.UseTextAlignment = false;
            this.xrLabel117.Text = "Grade:";
            this.xrLabel117.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel116
            // 
            this.xrLabel116.LocationFloat = new PointFloat(390.0002F, 73.00008F);
            this.xrLabel116.Name = "xrLabel116";
            this.xrLabel116.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel116.SizeF = new SizeF(89.99997F, 23F);
            this.xrLabel116.StylePriority.UseTextAlignment = false;
            this.xrLabel116.Text = "Sort:";
            this.xrLabel116.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel115
            // 
            this.xrLabel115.LocationFloat = new PointFloat(390.0002F, 49.99997F);
            this.xrLabel115.Name = "xrLabel115";
            this.xrLabel115.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel115.SizeF = new SizeF(89.99997F, 23F);
            this.xrLabel115.StylePriority.UseTextAlignment = false;
            this.xrLabel115.Text = "Species:";
            this.xrLabel115.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrlAcres
            // 
            this.xrlAcres.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Acres", "{0:n2}")});
            this.xrlAcres.LocationFloat = new PointFloat(75F, 142F);
            this.xrlAcres.Name = "xrlAcres";
            this.xrlAcres.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlAcres.SizeF = new SizeF(135.0001F, 23F);
            this.xrlAcres.StylePriority.UseTextAlignment = false;
            this.xrlAcres.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlStand
            // 
            this.xrlStand.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "StandName")});
            this.xrlStand.LocationFloat = new PointFloat(74.99999F, 119F);
            this.xrlStand.Name = "xrlStand";
            this.xrlStand.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStand.SizeF = new SizeF(135.0002F, 22.99999F);
            this.xrlStand.StylePriority.UseTextAlignment = false;
            this.xrlStand.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlTract
            // 
            this.xrlTract.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "TractName")});
            this.xrlTract.LocationFloat = new PointFloat(74.99999F, 96.00003F);
            this.xrlTract.Name = "xrlTract";
            this.xrlTract.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlTract.SizeF = new SizeF(135.0002F, 23F);
            this.xrlTract.StylePriority.UseTextAlignment = false;
            this.xrlTract.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlProject
            // 
            this.xrlProject.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "ProjectName")});
            this.xrlProject.LocationFloat = new PointFloat(74.99999F, 73.00006F);
            this.xrlProject.Name = "xrlProject";
            this.xrlProject.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlProject.SizeF = new SizeF(135.0002F, 23.00001F);
            this.xrlProject.StylePriority.UseTextAlignment = false;
            this.xrlProject.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlState
            // 
            this.xrlState.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "State")});
            this.xrlState.LocationFloat = new PointFloat(75F, 50F);
            this.xrlState.Name = "xrlState";
            this.xrlState.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlState.SizeF = new SizeF(35F, 23F);
            this.xrlState.StylePriority.UseTextAlignment = false;
            this.xrlState.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlCounty
            // 
            this.xrlCounty.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "County")});
            this.xrlCounty.LocationFloat = new PointFloat(110.0001F, 50F);
            this.xrlCounty.Name = "xrlCounty";
            this.xrlCounty.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCounty.SizeF = new SizeF(100.0003F, 23F);
            this.xrlCounty.StylePriority.UseTextAlignment = false;
            this.xrlCounty.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlGrownDate
            // 
            this.xrlGrownDate.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "GrownDateStar")});
            this.xrlGrownDate.LocationFloat = new PointFloat(660.0001F, 119.0002F);
            this.xrlGrownDate.Name = "xrlGrownDate";
            this.xrlGrownDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlGrownDate.SizeF = new SizeF(89.99988F, 23.00002F);
            this.xrlGrownDate.StylePriority.UseTextAlignment = false;
            this.xrlGrownDate.TextAlignment = TextAlignment.MiddleLeft;
            this.xrlGrownDate.TextFormatString = "{0:yyyy}";
            // 
            // xrlCruiseDate
            // 
            this.xrlCruiseDate.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "CruiseDate", "{0:MM/dd/yyyy}")});
            this.xrlCruiseDate.LocationFloat = new PointFloat(660.0002F, 95.99997F);
            this.xrlCruiseDate.Name = "xrlCruiseDate";
            this.xrlCruiseDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCruiseDate.SizeF = new SizeF(89.99976F, 23F);
            this.xrlCruiseDate.StylePriority.UseTextAlignment = false;
            this.xrlCruiseDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlCostsTable
            // 
            this.xrlCostsTable.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "CostsTable")});
            this.xrlCostsTable.LocationFloat = new PointFloat(480.0002F, 142F);
            this.xrlCostsTable.Name = "xrlCostsTable";
            this.xrlCostsTable.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCostsTable.SizeF = new SizeF(90F, 23F);
            this.xrlCostsTable.StylePriority.UseTextAlignment = false;
            this.xrlCostsTable.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlSortsTable
            // 
            this.xrlSortsTable.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "SortsTable")});
            this.xrlSortsTable.LocationFloat = new PointFloat(480.0002F, 73.00008F);
            this.xrlSortsTable.Name = "xrlSortsTable";
            this.xrlSortsTable.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSortsTable.SizeF = new SizeF(90F, 22.99999F);
            this.xrlSortsTable.StylePriority.UseTextAlignment = false;
            this.xrlSortsTable.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlGradesTable
            // 
            this.xrlGradesTable.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "GradesTable")});
            this.xrlGradesTable.LocationFloat = new PointFloat(480.0002F, 96.00004F);
            this.xrlGradesTable.Name = "xrlGradesTable";
            this.xrlGradesTable.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlGradesTable.SizeF = new SizeF(90F, 23F);
            this.xrlGradesTable.StylePriority.UseTextAlignment = false;
            this.xrlGradesTable.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlPricesTable
            // 
            this.xrlPricesTable.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "PricesTable")});
            this.xrlPricesTable.LocationFloat = new PointFloat(480.0002F, 119F);
            this.xrlPricesTable.Name = "xrlPricesTable";
            this.xrlPricesTable.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPricesTable.SizeF = new SizeF(90F, 22.99998F);
            this.xrlPricesTable.StylePriority.UseTextAlignment = false;
            this.xrlPricesTable.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlSpeciesTable
            // 
            this.xrlSpeciesTable.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "SpeciesTable")});
            this.xrlSpeciesTable.LocationFloat = new PointFloat(480.0002F, 49.99997F);
            this.xrlSpeciesTable.Name = "xrlSpeciesTable";
            this.xrlSpeciesTable.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSpeciesTable.SizeF = new SizeF(89.99994F, 23F);
            this.xrlSpeciesTable.StylePriority.UseTextAlignment = false;
            this.xrlSpeciesTable.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrPageInfo4
            // 
            this.xrPageInfo4.LocationFloat = new PointFloat(660.0001F, 49.99997F);
            this.xrPageInfo4.Name = "xrPageInfo4";
            this.xrPageInfo4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo4.SizeF = new SizeF(89.99976F, 23F);
            this.xrPageInfo4.StylePriority.UseTextAlignment = false;
            this.xrPageInfo4.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel98
            // 
            this.xrLabel98.LocationFloat = new PointFloat(570.0002F, 72.99995F);
            this.xrLabel98.Name = "xrLabel98";
            this.xrLabel98.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel98.SizeF = new SizeF(90F, 23F);
            this.xrLabel98.StylePriority.UseTextAlignment = false;
            this.xrLabel98.Text = "Date:";
            this.xrLabel98.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel97
            // 
            this.xrLabel97.LocationFloat = new PointFloat(570.0001F, 49.99994F);
            this.xrLabel97.Name = "xrLabel97";
            this.xrLabel97.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel97.SizeF = new SizeF(89.99988F, 23F);
            this.xrLabel97.StylePriority.UseTextAlignment = false;
            this.xrLabel97.Text = "Page:";
            this.xrLabel97.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrPageInfo3
            // 
            this.xrPageInfo3.LocationFloat = new PointFloat(660.0001F, 72.99995F);
            this.xrPageInfo3.Name = "xrPageInfo3";
            this.xrPageInfo3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo3.PageInfo = PageInfo.DateTime;
            this.xrPageInfo3.SizeF = new SizeF(89.99976F, 23F);
            this.xrPageInfo3.StylePriority.UseTextAlignment = false;
            this.xrPageInfo3.TextAlignment = TextAlignment.MiddleLeft;
            this.xrPageInfo3.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrlNumPlots
            // 
            this.xrlNumPlots.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "nPlots", "{0:#,#}")});
            this.xrlNumPlots.LocationFloat = new PointFloat(300.0002F, 72.99995F);
            this.xrlNumPlots.Name = "xrlNumPlots";
            this.xrlNumPlots.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumPlots.SizeF = new SizeF(89.99991F, 23F);
            this.xrlNumPlots.StylePriority.UseTextAlignment = false;
            this.xrlNumPlots.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlModifiedDate
            // 
            this.xrlModifiedDate.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "ModifiedDate", "{0:MM/dd/yyyy}")});
            this.xrlModifiedDate.LocationFloat = new PointFloat(660.0002F, 142F);
            this.xrlModifiedDate.Name = "xrlModifiedDate";
            this.xrlModifiedDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlModifiedDate.SizeF = new SizeF(89.99988F, 23.00002F);
            this.xrlModifiedDate.StylePriority.UseTextAlignment = false;
            this.xrlModifiedDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlNumTrees
            // 
            this.xrlNumTrees.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "nTrees")});
            this.xrlNumTrees.LocationFloat = new PointFloat(300.0002F, 96.00021F);
            this.xrlNumTrees.Name = "xrlNumTrees";
            this.xrlNumTrees.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumTrees.SizeF = new SizeF(90F, 23F);
            this.xrlNumTrees.StylePriority.UseTextAlignment = false;
            this.xrlNumTrees.TextAlignment = TextAlignment.MiddleLeft;
            this.xrlNumTrees.TextFormatString = "{0:#,#}";
            // 
            // xrLabel122
            // 
            this.xrLabel122.LocationFloat = new PointFloat(570.0002F, 142F);
            this.xrLabel122.Name = "xrLabel122";
            this.xrLabel122.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel122.SizeF = new SizeF(90F, 23.00002F);
            this.xrLabel122.StylePriority.UseTextAlignment = false;
            this.xrLabel122.Text = "Edited:";
            this.xrLabel122.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel123
            // 
            this.xrLabel123.LocationFloat = new PointFloat(210.0001F, 72.99995F);
            this.xrLabel123.Name = "xrLabel123";
            this.xrLabel123.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel123.SizeF = new SizeF(90.00014F, 23F);
            this.xrLabel123.StylePriority.UseTextAlignment = false;
            this.xrLabel123.Text = "# Plots:";
            this.xrLabel123.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel124
            // 
            this.xrLabel124.LocationFloat = new PointFloat(210.0002F, 96.00021F);
            this.xrLabel124.Name = "xrLabel124";
            this.xrLabel124.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel124.SizeF = new SizeF(89.99997F, 23.00001F);
            this.xrLabel124.StylePriority.UseTextAlignment = false;
            this.xrLabel124.Text = "# Trees:";
            this.xrLabel124.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel16
            // 
            this.xrLabel16.Font = new DXFont("Times New Roman", 6.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", (byte)0)});
            this.xrLabel16.LocationFloat = new PointFloat(210.0002F, 119F);
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel16.SizeF = new SizeF(89.99997F, 22.99999F);
            this.xrLabel16.StylePriority.UseFont = false;
            this.xrLabel16.StylePriority.UsePadding = false;
            this.xrLabel16.StylePriority.UseTextAlignment = false;
            this.xrLabel16.Text = "# Measured Trees:";
            this.xrLabel16.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrlNumMeasured
            // 
            this.xrlNumMeasured.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "nMeasuredTrees")});
            this.xrlNumMeasured.LocationFloat = new PointFloat(300.0002F, 119F);
            this.xrlNumMeasured.Name = "xrlNumMeasured";
            this.xrlNumMeasured.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumMeasured.SizeF = new SizeF(90F, 22.99999F);
            this.xrlNumMeasured.StylePriority.UseTextAlignment = false;
            this.xrlNumMeasured.TextAlignment = TextAlignment.MiddleLeft;
            this.xrlNumMeasured.TextFormatString = "{0:#,#}";
            // 
            // xrLabel17
            // 
            this.xrLabel17.LocationFloat = new PointFloat(210.0003F, 142F);
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel17.SizeF = new SizeF(89.99989F, 23F);
            this.xrLabel17.StylePriority.UseTextAlignment = false;
            this.xrLabel17.Text = "# Count Trees:";
            this.xrLabel17.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrlNumCount
            // 
            this.xrlNumCount.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "nCountTrees")});
            this.xrlNumCount.LocationFloat = new PointFloat(300.0002F, 142F);
            this.xrlNumCount.Name = "xrlNumCount";
            this.xrlNumCount.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumCount.SizeF = new SizeF(90F, 23F);
            this.xrlNumCount.StylePriority.UseTextAlignment = false;
            this.xrlNumCount.TextAlignment = TextAlignment.MiddleLeft;
            this.xrlNumCount.TextFormatString = "{0:#,#}";
            // 
            // xrLabel66
            // 
            this.xrLabel66.Borders = BorderSide.Top | BorderSide.Bottom;
            this.xrLabel66.BorderWidth = 2F;
            this.xrLabel66.Font = new DXFont("Times New Roman", 8.25F, DXFontStyle.Bold);
            this.xrLabel66.LocationFloat = new PointFloat(660.0002F, 165F);
            this.xrLabel66.Name = "xrLabel66";
            this.xrLabel66.Padding = new PaddingInfo(15, 5, 0, 0, 100F);
            this.xrLabel66.SizeF = new SizeF(90F, 45F);
            this.xrLabel66.StylePriority.UseBorders = false;
            this.xrLabel66.StylePriority.UseBorderWidth = false;
            this.xrLabel66.StylePriority.UseFont = false;
            this.xrLabel66.StylePriority.UsePadding = false;
            this.xrLabel66.StylePriority.UseTextAlignment = false;
            this.xrLabel66.Text = "Net Mbf";
            this.xrLabel66.TextAlignment = TextAlignment.BottomCenter;
            // 
            // xrLabel67
            // 
            this.xrLabel67.Borders = BorderSide.Top | BorderSide.Bottom;
            this.xrLabel67.BorderWidth = 2F;
            this.xrLabel67.Font = new DXFont("Times New Roman", 8.25F, DXFontStyle.Bold);
            this.xrLabel67.LocationFloat = new PointFloat(570.0002F, 165F);
            this.xrLabel67.Name = "xrLabel67";
            this.xrLabel67.Padding = new PaddingInfo(20, 0, 0, 0, 100F);
            this.xrLabel67.SizeF = new SizeF(90F, 45F);
            this.xrLabel67.StylePriority.UseBorders = false;
            this.xrLabel67.StylePriority.UseBorderWidth = false;
            this.xrLabel67.StylePriority.UseFont = false;
            this.xrLabel67.StylePriority.UsePadding = false;
            this.xrLabel67.StylePriority.UseTextAlignment = false;
            this.xrLabel67.Text = "Net Ccf";
            this.xrLabel67.TextAlignment = TextAlignment.BottomCenter;
            // 
            // xrLabel89
            // 
            this.xrLabel89.Borders = BorderSide.Top | BorderSide.Bottom;
            this.xrLabel89.BorderWidth = 2F;
            this.xrLabel89.Font = new DXFont("Times New Roman", 8.25F, DXFontStyle.Bold);
            this.xrLabel89.LocationFloat = new PointFloat(390.0002F, 165F);
            this.xrLabel89.Name = "xrLabel89";
            this.xrLabel89.Padding = new PaddingInfo(15, 0, 0, 0, 100F);
            this.xrLabel89.SizeF = new SizeF(90F, 45F);
            this.xrLabel89.StylePriority.UseBorders = false;
            this.xrLabel89.StylePriority.UseBorderWidth = false;
            this.xrLabel89.StylePriority.UseFont = false;
            this.xrLabel89.StylePriority.UsePadding = false;
            this.xrLabel89.StylePriority.UseTextAlignment = false;
            this.xrLabel89.Text = "Non-Stocked Acres";
            this.xrLabel89.TextAlignment = TextAlignment.BottomCenter;
            // 
            // xrLabel130
            // 
            this.xrLabel130.Font = new DXFont("Times New Roman", 14.25F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", (byte)0)});
            this.xrLabel130.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel130.Name = "xrLabel130";
            this.xrLabel130.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel130.SizeF = new SizeF(750.0001F, 50F);
            this.xrLabel130.StylePriority.UseFont = false;
            this.xrLabel130.StylePriority.UseTextAlignment = false;
            this.xrLabel130.Text = "Tract Summary Report";
            this.xrLabel130.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // bindingHdr
            // 
            this.bindingHdr.DataSource = typeof(ReadStandHeader);
            // 
            // binding
            // 
            this.binding.DataSource = typeof(ReadTract);
            // 
            // EpilogReport
            // 
            this.EpilogReport.Bands.AddRange(new Band[] {
            this.epilogBand,
            this.EpilogHeader});
            this.EpilogReport.Level = 0;
            this.EpilogReport.Name = "EpilogReport";
            this.EpilogReport.PageBreak = PageBreak.BeforeBand;
            this.EpilogReport.DataSourceDemanded += new EventHandler<EventArgs>(this.EpilogReport_DataSourceDemanded);
            this.EpilogReport.BeforePrint += new BeforePrintEventHandler(this.EpilogReport_BeforePrint);
            // 
            // epilogBand
            // 
            this.epilogBand.HeightF = 15F;
            this.epilogBand.Name = "epilogBand";
            // 
            // EpilogHeader
            // 
            this.EpilogHeader.Controls.AddRange(new XRControl[] {
            this.xrlEpilog_Tract,
            this.xrlEpilog_Stand,
            this.xrlEpilog_State,
            this.xrlEpilog_County,
            this.xrLabel8,
            this.xrLabel2,
            this.xrPageInfo1,
            this.xrLabel6,
            this.xrLabel7,
            this.xrPageInfo2});
            this.EpilogHeader.Name = "EpilogHeader";
            // 
            // xrlEpilog_Tract
            // 
            this.xrlEpilog_Tract.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrlEpilog_Tract.LocationFloat = new PointFloat(0F, 72.99995F);
            this.xrlEpilog_Tract.Name = "xrlEpilog_Tract";
            this.xrlEpilog_Tract.Padding = new PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_Tract.SizeF = new SizeF(210.0002F, 22.99998F);
            this.xrlEpilog_Tract.StylePriority.UseBorders = false;
            this.xrlEpilog_Tract.StylePriority.UsePadding = false;
            this.xrlEpilog_Tract.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_Tract.Text = "Tract";
            this.xrlEpilog_Tract.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_Stand
            // 
            this.xrlEpilog_Stand.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrlEpilog_Stand.LocationFloat = new PointFloat(210.0002F, 72.99995F);
            this.xrlEpilog_Stand.Name = "xrlEpilog_Stand";
            this.xrlEpilog_Stand.Padding = new PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_Stand.SizeF = new SizeF(89.99998F, 22.99998F);
            this.xrlEpilog_Stand.StylePriority.UseBorders = false;
            this.xrlEpilog_Stand.StylePriority.UsePadding = false;
            this.xrlEpilog_Stand.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_Stand.Text = "Stand";
            this.xrlEpilog_Stand.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_State
            // 
            this.xrlEpilog_State.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrlEpilog_State.LocationFloat = new PointFloat(300.0002F, 72.99995F);
            this.xrlEpilog_State.Name = "xrlEpilog_State";
            this.xrlEpilog_State.Padding = new PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_State.SizeF = new SizeF(90F, 22.99998F);
            this.xrlEpilog_State.StylePriority.UseBorders = false;
            this.xrlEpilog_State.StylePriority.UsePadding = false;
            this.xrlEpilog_State.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_State.Text = "State";
            this.xrlEpilog_State.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_County
            // 
            this.xrlEpilog_County.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrlEpilog_County.CanGrow = false;
            this.xrlEpilog_County.LocationFloat = new PointFloat(390.0002F, 72.99995F);
            this.xrlEpilog_County.Name = "xrlEpilog_County";
            this.xrlEpilog_County.Padding = new PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_County.SizeF = new SizeF(179.9999F, 22.99998F);
            this.xrlEpilog_County.StylePriority.UseBorders = false;
            this.xrlEpilog_County.StylePriority.UsePadding = false;
            this.xrlEpilog_County.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_County.Text = "County";
            this.xrlEpilog_County.TextAlignment = TextAlignment.MiddleLeft;
            this.xrlEpilog_County.WordWrap = false;
            // 
            // xrLabel8
            // 
            this.xrLabel8.Borders = BorderSide.All;
            this.xrLabel8.Font = new DXFont("Times New Roman", 8.25F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", (byte)0)});
            this.xrLabel8.LocationFloat = new PointFloat(0F, 49.99994F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new SizeF(570.0001F, 23F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "List of Stands Processed";
            this.xrLabel8.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new DXFont("Times New Roman", 14.25F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", (byte)0)});
            this.xrLabel2.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new SizeF(750.0001F, 50F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Tract Summary Report";
            this.xrLabel2.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new PointFloat(660.0001F, 72.99995F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new SizeF(89.99976F, 23F);
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = TextAlignment.MiddleLeft;
            this.xrPageInfo1.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrLabel6
            // 
            this.xrLabel6.LocationFloat = new PointFloat(570.0001F, 49.99994F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new SizeF(89.99988F, 23F);
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Page:";
            this.xrLabel6.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel7
            // 
            this.xrLabel7.LocationFloat = new PointFloat(570.0002F, 72.99995F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new SizeF(90F, 23F);
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Date:";
            this.xrLabel7.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.LocationFloat = new PointFloat(660.0001F, 49.99997F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.SizeF = new SizeF(89.99976F, 23F);
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel9
            // 
            this.xrLabel9.LocationFloat = new PointFloat(210.0004F, 50F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new SizeF(89.99997F, 23F);
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.Text = "Lths & Dias:";
            this.xrLabel9.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel10
            // 
            this.xrLabel10.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "LthsAndDiasTable")});
            this.xrLabel10.LocationFloat = new PointFloat(300.0002F, 50.00008F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new SizeF(90F, 22.99999F);
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrSubreport1
            // 
            this.xrSubreport1.LocationFloat = new PointFloat(0F, 0F);
            this.xrSubreport1.Name = "xrSubreport1";
            this.xrSubreport1.ReportSource = new TractSummarySubReport();
            this.xrSubreport1.SizeF = new SizeF(750F, 45F);
            this.xrSubreport1.BeforePrint += new BeforePrintEventHandler(this.xrSubreport1_BeforePrint);
            // 
            // TractSummaryReport
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.MainHeader,
            this.EpilogReport});
            this.ComponentStorage.AddRange(new IComponent[] {
            this.bindingHdr,
            this.binding});
            this.DataSource = this.bindingHdr;
            this.Font = new DXFont("Times New Roman", 8.25F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {
            new DXFontAdditionalProperty("GdiCharSet", (byte)0)});
            this.Margins = new DXMargins(50F, 50F, 50F, 50F);
            this.Version = "23.2";
            xrWatermark1.Id = "Watermark1";
            this.Watermarks.Add(xrWatermark1);
            this.DataSourceDemanded += new EventHandler<EventArgs>(this.StandListReport_DataSourceDemanded);
            ((ISupportInitialize)(this.bindingHdr)).EndInit();
            ((ISupportInitialize)(this.binding)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }

        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        /// <summary>
        /// Its Visible flag is set by three handlers; their firing order decides what each page
        /// shows.
        /// </summary>
        private PageHeaderBand MainHeader;
        private XRLabel xrLabel66;
        private XRLabel xrLabel67;
        private XRLabel xrLabel89;
        private XRLabel xrLabel130;
        private BindingSource bindingHdr;
        private BindingSource binding;
        private XRLabel xrLabel1;
        private XRLabel xrLabel129;
        private XRLabel xrLabel128;
        private XRLabel xrLabel127;
        private XRLabel xrLabel126;
        private XRLabel xrLabel125;
        private XRLabel xrLabel121;
        private XRLabel xrLabel120;
        private XRLabel xrLabel119;
        private XRLabel xrLabel118;
        private XRLabel xrLabel117;
        private XRLabel xrLabel116;
        private XRLabel xrLabel115;
        private XRLabel xrlAcres;
        private XRLabel xrlStand;
        private XRLabel xrlTract;
        private XRLabel xrlProject;
        private XRLabel xrlState;
        private XRLabel xrlCounty;
        private XRLabel xrlGrownDate;
        private XRLabel xrlCruiseDate;
        private XRLabel xrlCostsTable;
        private XRLabel xrlSortsTable;
        private XRLabel xrlGradesTable;
        private XRLabel xrlPricesTable;
        private XRLabel xrlSpeciesTable;
        private XRPageInfo xrPageInfo4;
        private XRLabel xrLabel98;
        private XRLabel xrLabel97;
        private XRPageInfo xrPageInfo3;
        private XRLabel xrlNumPlots;
        private XRLabel xrlModifiedDate;
        private XRLabel xrlNumTrees;
        private XRLabel xrLabel122;
        private XRLabel xrLabel123;
        private XRLabel xrLabel124;
        private XRLabel xrLabel16;
        private XRLabel xrlNumMeasured;
        private XRLabel xrLabel17;
        private XRLabel xrlNumCount;
        private XRLabel xrLabel5;
        private XRLabel xrLabel4;
        private XRLabel xrLabel3;
        private XRSubreport xrSubreport1;
        private DetailReportBand EpilogReport;
        /// <summary>
        /// Empty at design time; buildEpilog fills it with labels.
        /// </summary>
        private DetailBand epilogBand;
        private ReportHeaderBand EpilogHeader;
        private XRLabel xrLabel2;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel6;
        private XRLabel xrLabel7;
        private XRPageInfo xrPageInfo2;
        private XRLabel xrlEpilog_Tract;
        private XRLabel xrlEpilog_Stand;
        private XRLabel xrlEpilog_State;
        private XRLabel xrlEpilog_County;
        private XRLabel xrLabel8;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
    }
}
