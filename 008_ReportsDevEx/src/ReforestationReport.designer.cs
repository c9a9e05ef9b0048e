using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Reports_DevEx {
    partial class ReforestationReport {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DevExpress.XtraReports.UI.XRWatermark Watermark1 = new DevExpress.XtraReports.UI.XRWatermark();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            SubBand1 = new DevExpress.XtraReports.UI.SubBand();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            MainHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrlAcresPerPlot = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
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
            xrLabel130 = new DevExpress.XtraReports.UI.XRLabel();
            binding = new System.Windows.Forms.BindingSource(components);
            EpilogReport = new DevExpress.XtraReports.UI.DetailReportBand();
            epilogBand = new DevExpress.XtraReports.UI.DetailBand();
            EpilogHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrlEpilog_Tract = new DevExpress.XtraReports.UI.XRLabel();
            xrlEpilog_Stand = new DevExpress.XtraReports.UI.XRLabel();
            xrlEpilog_State = new DevExpress.XtraReports.UI.XRLabel();
            xrlEpilog_County = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            xrSubreport2 = new DevExpress.XtraReports.UI.XRSubreport();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            xrlLthsAndDias = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(binding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrSubreport1});
            Detail.HeightF = 120F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
            Detail.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            SubBand1});
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // SubBand1
            // 
            SubBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrSubreport2});
            SubBand1.HeightF = 120F;
            SubBand1.KeepTogether = true;
            SubBand1.Name = "SubBand1";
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
            MainHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrlLthsAndDias,
            xrLabel6,
            xrlAcresPerPlot,
            xrLabel4,
            xrLabel124,
            xrLabel123,
            xrLabel122,
            xrlNumTrees,
            xrlModifiedDate,
            xrlNumPlots,
            xrPageInfo3,
            xrLabel97,
            xrLabel98,
            xrPageInfo4,
            xrlSpeciesTable,
            xrlPricesTable,
            xrlGradesTable,
            xrlSortsTable,
            xrlCostsTable,
            xrlCruiseDate,
            xrlGrownDate,
            xrlCounty,
            xrlState,
            xrlProject,
            xrlTract,
            xrlStand,
            xrlAcres,
            xrLabel115,
            xrLabel116,
            xrLabel117,
            xrLabel118,
            xrLabel119,
            xrLabel120,
            xrLabel121,
            xrLabel125,
            xrLabel126,
            xrLabel127,
            xrLabel128,
            xrLabel129,
            xrLabel130});
            MainHeader.HeightF = 145F;
            MainHeader.Name = "MainHeader";
            MainHeader.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.PageHeader_BeforePrint);
            // 
            // xrlAcresPerPlot
            // 
            xrlAcresPerPlot.LocationFloat = new DevExpress.Utils.PointFloat(355.0001F, 122F);
            xrlAcresPerPlot.Name = "xrlAcresPerPlot";
            xrlAcresPerPlot.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlAcresPerPlot.SizeF = new System.Drawing.SizeF(90F, 23.00001F);
            xrlAcresPerPlot.StylePriority.UseTextAlignment = false;
            xrlAcresPerPlot.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlAcresPerPlot.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlAcresPerPlot_BeforePrint);
            // 
            // xrLabel4
            // 
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(290F, 122F);
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.SizeF = new System.Drawing.SizeF(65.00006F, 23.00001F);
            xrLabel4.StylePriority.UseTextAlignment = false;
            xrLabel4.Text = "Acres/Plot:";
            xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel124
            // 
            xrLabel124.LocationFloat = new DevExpress.Utils.PointFloat(290F, 76F);
            xrLabel124.Name = "xrLabel124";
            xrLabel124.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel124.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrLabel124.StylePriority.UseTextAlignment = false;
            xrLabel124.Text = "# Trees:";
            xrLabel124.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel123
            // 
            xrLabel123.LocationFloat = new DevExpress.Utils.PointFloat(290F, 98.99995F);
            xrLabel123.Name = "xrLabel123";
            xrLabel123.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel123.SizeF = new System.Drawing.SizeF(65.00003F, 23.00001F);
            xrLabel123.StylePriority.UseTextAlignment = false;
            xrLabel123.Text = "# Plots:";
            xrLabel123.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel122
            // 
            xrLabel122.LocationFloat = new DevExpress.Utils.PointFloat(620F, 122F);
            xrLabel122.Name = "xrLabel122";
            xrLabel122.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel122.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrLabel122.StylePriority.UseTextAlignment = false;
            xrLabel122.Text = "Edited:";
            xrLabel122.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlNumTrees
            // 
            xrlNumTrees.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nTrees")});
            xrlNumTrees.LocationFloat = new DevExpress.Utils.PointFloat(355.0001F, 76.00021F);
            xrlNumTrees.Name = "xrlNumTrees";
            xrlNumTrees.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumTrees.SizeF = new System.Drawing.SizeF(90F, 22.99999F);
            xrlNumTrees.StylePriority.UseTextAlignment = false;
            xrlNumTrees.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlModifiedDate
            // 
            xrlModifiedDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ModifiedDate", "{0:MM/dd/yyyy}")});
            xrlModifiedDate.LocationFloat = new DevExpress.Utils.PointFloat(685.0004F, 122F);
            xrlModifiedDate.Name = "xrlModifiedDate";
            xrlModifiedDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlModifiedDate.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrlModifiedDate.StylePriority.UseTextAlignment = false;
            xrlModifiedDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlNumPlots
            // 
            xrlNumPlots.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nPlots", "{0:#,#}")});
            xrlNumPlots.LocationFloat = new DevExpress.Utils.PointFloat(355.0001F, 98.99995F);
            xrlNumPlots.Name = "xrlNumPlots";
            xrlNumPlots.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumPlots.SizeF = new System.Drawing.SizeF(90F, 23.00001F);
            xrlNumPlots.StylePriority.UseTextAlignment = false;
            xrlNumPlots.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPageInfo3
            // 
            xrPageInfo3.LocationFloat = new DevExpress.Utils.PointFloat(685F, 52.99994F);
            xrPageInfo3.Name = "xrPageInfo3";
            xrPageInfo3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo3.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo3.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrPageInfo3.StylePriority.UseTextAlignment = false;
            xrPageInfo3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrPageInfo3.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrLabel97
            // 
            xrLabel97.LocationFloat = new DevExpress.Utils.PointFloat(620F, 29.99994F);
            xrLabel97.Name = "xrLabel97";
            xrLabel97.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel97.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrLabel97.StylePriority.UseTextAlignment = false;
            xrLabel97.Text = "Page:";
            xrLabel97.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel98
            // 
            xrLabel98.LocationFloat = new DevExpress.Utils.PointFloat(620F, 52.99994F);
            xrLabel98.Name = "xrLabel98";
            xrLabel98.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel98.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrLabel98.StylePriority.UseTextAlignment = false;
            xrLabel98.Text = "Date:";
            xrLabel98.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo4
            // 
            xrPageInfo4.LocationFloat = new DevExpress.Utils.PointFloat(685F, 29.99992F);
            xrPageInfo4.Name = "xrPageInfo4";
            xrPageInfo4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo4.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrPageInfo4.StylePriority.UseTextAlignment = false;
            xrPageInfo4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlSpeciesTable
            // 
            xrlSpeciesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SpeciesTable")});
            xrlSpeciesTable.LocationFloat = new DevExpress.Utils.PointFloat(490F, 29.99997F);
            xrlSpeciesTable.Name = "xrlSpeciesTable";
            xrlSpeciesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlSpeciesTable.SizeF = new System.Drawing.SizeF(130F, 23F);
            xrlSpeciesTable.StylePriority.UseTextAlignment = false;
            xrlSpeciesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlPricesTable
            // 
            xrlPricesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PricesTable")});
            xrlPricesTable.LocationFloat = new DevExpress.Utils.PointFloat(490F, 98.99998F);
            xrlPricesTable.Name = "xrlPricesTable";
            xrlPricesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlPricesTable.SizeF = new System.Drawing.SizeF(130F, 23F);
            xrlPricesTable.StylePriority.UseTextAlignment = false;
            xrlPricesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlGradesTable
            // 
            xrlGradesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GradesTable")});
            xrlGradesTable.LocationFloat = new DevExpress.Utils.PointFloat(490F, 76.00002F);
            xrlGradesTable.Name = "xrlGradesTable";
            xrlGradesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlGradesTable.SizeF = new System.Drawing.SizeF(130F, 23F);
            xrlGradesTable.StylePriority.UseTextAlignment = false;
            xrlGradesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlSortsTable
            // 
            xrlSortsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SortsTable")});
            xrlSortsTable.LocationFloat = new DevExpress.Utils.PointFloat(490F, 53.00007F);
            xrlSortsTable.Name = "xrlSortsTable";
            xrlSortsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlSortsTable.SizeF = new System.Drawing.SizeF(130F, 23F);
            xrlSortsTable.StylePriority.UseTextAlignment = false;
            xrlSortsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCostsTable
            // 
            xrlCostsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CostsTable")});
            xrlCostsTable.LocationFloat = new DevExpress.Utils.PointFloat(490F, 122F);
            xrlCostsTable.Name = "xrlCostsTable";
            xrlCostsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCostsTable.SizeF = new System.Drawing.SizeF(130F, 23F);
            xrlCostsTable.StylePriority.UseTextAlignment = false;
            xrlCostsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCruiseDate
            // 
            xrlCruiseDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CruiseDate", "{0:MM/dd/yyyy}")});
            xrlCruiseDate.LocationFloat = new DevExpress.Utils.PointFloat(685F, 75.99996F);
            xrlCruiseDate.Name = "xrlCruiseDate";
            xrlCruiseDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCruiseDate.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrlCruiseDate.StylePriority.UseTextAlignment = false;
            xrlCruiseDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlGrownDate
            // 
            xrlGrownDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GrownDateStar")});
            xrlGrownDate.LocationFloat = new DevExpress.Utils.PointFloat(685F, 99.00023F);
            xrlGrownDate.Name = "xrlGrownDate";
            xrlGrownDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlGrownDate.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrlGrownDate.StylePriority.UseTextAlignment = false;
            xrlGrownDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlGrownDate.TextFormatString = "{0:yyyy}";
            // 
            // xrlCounty
            // 
            xrlCounty.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "County")});
            xrlCounty.LocationFloat = new DevExpress.Utils.PointFloat(119.9999F, 29.99992F);
            xrlCounty.Name = "xrlCounty";
            xrlCounty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCounty.SizeF = new System.Drawing.SizeF(170F, 23F);
            xrlCounty.StylePriority.UseTextAlignment = false;
            xrlCounty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlState
            // 
            xrlState.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "State")});
            xrlState.LocationFloat = new DevExpress.Utils.PointFloat(75F, 29.99997F);
            xrlState.Name = "xrlState";
            xrlState.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlState.SizeF = new System.Drawing.SizeF(45F, 23F);
            xrlState.StylePriority.UseTextAlignment = false;
            xrlState.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlProject
            // 
            xrlProject.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectName")});
            xrlProject.LocationFloat = new DevExpress.Utils.PointFloat(75F, 53.00007F);
            xrlProject.Name = "xrlProject";
            xrlProject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProject.SizeF = new System.Drawing.SizeF(369.9999F, 23F);
            xrlProject.StylePriority.UseTextAlignment = false;
            xrlProject.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlTract
            // 
            xrlTract.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TractName")});
            xrlTract.LocationFloat = new DevExpress.Utils.PointFloat(75F, 76.00003F);
            xrlTract.Name = "xrlTract";
            xrlTract.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlTract.SizeF = new System.Drawing.SizeF(215F, 23.00002F);
            xrlTract.StylePriority.UseTextAlignment = false;
            xrlTract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlStand
            // 
            xrlStand.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StandName")});
            xrlStand.LocationFloat = new DevExpress.Utils.PointFloat(75F, 99F);
            xrlStand.Name = "xrlStand";
            xrlStand.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlStand.SizeF = new System.Drawing.SizeF(215F, 23F);
            xrlStand.StylePriority.UseTextAlignment = false;
            xrlStand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlAcres
            // 
            xrlAcres.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Acres", "{0:n2}")});
            xrlAcres.LocationFloat = new DevExpress.Utils.PointFloat(75F, 122F);
            xrlAcres.Name = "xrlAcres";
            xrlAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlAcres.SizeF = new System.Drawing.SizeF(215F, 22.99999F);
            xrlAcres.StylePriority.UseTextAlignment = false;
            xrlAcres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel115
            // 
            xrLabel115.LocationFloat = new DevExpress.Utils.PointFloat(445F, 29.99999F);
            xrLabel115.Name = "xrLabel115";
            xrLabel115.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel115.SizeF = new System.Drawing.SizeF(45F, 23F);
            xrLabel115.StylePriority.UseTextAlignment = false;
            xrLabel115.Text = "Species:";
            xrLabel115.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel116
            // 
            xrLabel116.LocationFloat = new DevExpress.Utils.PointFloat(445F, 53.00007F);
            xrLabel116.Name = "xrLabel116";
            xrLabel116.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel116.SizeF = new System.Drawing.SizeF(45F, 23F);
            xrLabel116.StylePriority.UseTextAlignment = false;
            xrLabel116.Text = "Sort:";
            xrLabel116.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel117
            // 
            xrLabel117.LocationFloat = new DevExpress.Utils.PointFloat(445F, 76.00003F);
            xrLabel117.Name = "xrLabel117";
            xrLabel117.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel117.SizeF = new System.Drawing.SizeF(45F, 23F);
            xrLabel117.StylePriority.UseTextAlignment = false;
            xrLabel117.Text = "Grade:";
            xrLabel117.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel118
            // 
            xrLabel118.LocationFloat = new DevExpress.Utils.PointFloat(445F, 98.99998F);
            xrLabel118.Name = "xrLabel118";
            xrLabel118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel118.SizeF = new System.Drawing.SizeF(45F, 23F);
            xrLabel118.StylePriority.UseTextAlignment = false;
            xrLabel118.Text = "Price:";
            xrLabel118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel119
            // 
            xrLabel119.LocationFloat = new DevExpress.Utils.PointFloat(445F, 122F);
            xrLabel119.Name = "xrLabel119";
            xrLabel119.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel119.SizeF = new System.Drawing.SizeF(45F, 23F);
            xrLabel119.StylePriority.UseTextAlignment = false;
            xrLabel119.Text = "Cost:";
            xrLabel119.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel120
            // 
            xrLabel120.LocationFloat = new DevExpress.Utils.PointFloat(620F, 75.99996F);
            xrLabel120.Name = "xrLabel120";
            xrLabel120.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel120.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrLabel120.StylePriority.UseTextAlignment = false;
            xrLabel120.Text = "Cruised:";
            xrLabel120.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel121
            // 
            xrLabel121.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel121.LocationFloat = new DevExpress.Utils.PointFloat(620F, 98.99998F);
            xrLabel121.Multiline = true;
            xrLabel121.Name = "xrLabel121";
            xrLabel121.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            xrLabel121.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrLabel121.StylePriority.UseFont = false;
            xrLabel121.StylePriority.UseTextAlignment = false;
            xrLabel121.Text = "Grown To:";
            xrLabel121.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel121.WordWrap = false;
            // 
            // xrLabel125
            // 
            xrLabel125.LocationFloat = new DevExpress.Utils.PointFloat(0F, 122F);
            xrLabel125.Name = "xrLabel125";
            xrLabel125.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel125.SizeF = new System.Drawing.SizeF(75F, 23F);
            xrLabel125.StylePriority.UseTextAlignment = false;
            xrLabel125.Text = "Acres:";
            xrLabel125.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel126
            // 
            xrLabel126.LocationFloat = new DevExpress.Utils.PointFloat(0F, 98.99998F);
            xrLabel126.Name = "xrLabel126";
            xrLabel126.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel126.SizeF = new System.Drawing.SizeF(75F, 22.99998F);
            xrLabel126.StylePriority.UseTextAlignment = false;
            xrLabel126.Text = "Stand:";
            xrLabel126.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel127
            // 
            xrLabel127.LocationFloat = new DevExpress.Utils.PointFloat(0F, 76.00002F);
            xrLabel127.Name = "xrLabel127";
            xrLabel127.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel127.SizeF = new System.Drawing.SizeF(75F, 23F);
            xrLabel127.StylePriority.UseTextAlignment = false;
            xrLabel127.Text = "Tract:";
            xrLabel127.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel128
            // 
            xrLabel128.LocationFloat = new DevExpress.Utils.PointFloat(0F, 53.00007F);
            xrLabel128.Name = "xrLabel128";
            xrLabel128.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel128.SizeF = new System.Drawing.SizeF(75F, 23F);
            xrLabel128.StylePriority.UseTextAlignment = false;
            xrLabel128.Text = "Project:";
            xrLabel128.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel129
            // 
            xrLabel129.LocationFloat = new DevExpress.Utils.PointFloat(0F, 30F);
            xrLabel129.Name = "xrLabel129";
            xrLabel129.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel129.SizeF = new System.Drawing.SizeF(75F, 23F);
            xrLabel129.StylePriority.UseTextAlignment = false;
            xrLabel129.Text = "State, County:";
            xrLabel129.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel130
            // 
            xrLabel130.Font = new DevExpress.Drawing.DXFont("Times New Roman", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel130.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel130.Name = "xrLabel130";
            xrLabel130.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel130.SizeF = new System.Drawing.SizeF(750F, 30F);
            xrLabel130.StylePriority.UseFont = false;
            xrLabel130.StylePriority.UseTextAlignment = false;
            xrLabel130.Text = "Reforestation Report";
            xrLabel130.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // binding
            // 
            binding.DataSource = typeof(DTOs.ReadStandHeader);
            // 
            // EpilogReport
            // 
            this.EpilogReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            epilogBand,
            EpilogHeader});
            this.EpilogReport.Level = 0;
            this.EpilogReport.Name = "EpilogReport";
            this.EpilogReport.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.EpilogReport.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.EpilogReport_DataSourceDemanded);
            this.EpilogReport.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.EpilogReport_BeforePrint);
            // 
            // epilogBand
            // 
            epilogBand.HeightF = 15F;
            epilogBand.Name = "epilogBand";
            // 
            // EpilogHeader
            // 
            EpilogHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrPageInfo1,
            xrLabel3,
            xrLabel5,
            xrPageInfo2,
            xrlEpilog_Tract,
            xrlEpilog_Stand,
            xrlEpilog_State,
            xrlEpilog_County,
            xrLabel2,
            xrLabel1});
            EpilogHeader.HeightF = 75.99999F;
            EpilogHeader.Name = "EpilogHeader";
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(685F, 29.99992F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(620F, 52.99994F);
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrLabel3.StylePriority.UseTextAlignment = false;
            xrLabel3.Text = "Date:";
            xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel5
            // 
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(620F, 29.99994F);
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "Page:";
            xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo2
            // 
            xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(685F, 52.99994F);
            xrPageInfo2.Name = "xrPageInfo2";
            xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo2.SizeF = new System.Drawing.SizeF(65F, 23F);
            xrPageInfo2.StylePriority.UseTextAlignment = false;
            xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrPageInfo2.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrlEpilog_Tract
            // 
            xrlEpilog_Tract.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_Tract.LocationFloat = new DevExpress.Utils.PointFloat(0F, 53F);
            xrlEpilog_Tract.Name = "xrlEpilog_Tract";
            xrlEpilog_Tract.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_Tract.SizeF = new System.Drawing.SizeF(290F, 22.99999F);
            xrlEpilog_Tract.StylePriority.UseBorders = false;
            xrlEpilog_Tract.StylePriority.UsePadding = false;
            xrlEpilog_Tract.StylePriority.UseTextAlignment = false;
            xrlEpilog_Tract.Text = "Tract";
            xrlEpilog_Tract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_Stand
            // 
            xrlEpilog_Stand.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_Stand.LocationFloat = new DevExpress.Utils.PointFloat(290F, 53F);
            xrlEpilog_Stand.Name = "xrlEpilog_Stand";
            xrlEpilog_Stand.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_Stand.SizeF = new System.Drawing.SizeF(154.9999F, 22.99999F);
            xrlEpilog_Stand.StylePriority.UseBorders = false;
            xrlEpilog_Stand.StylePriority.UsePadding = false;
            xrlEpilog_Stand.StylePriority.UseTextAlignment = false;
            xrlEpilog_Stand.Text = "Stand";
            xrlEpilog_Stand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_State
            // 
            xrlEpilog_State.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_State.LocationFloat = new DevExpress.Utils.PointFloat(444.9999F, 53F);
            xrlEpilog_State.Name = "xrlEpilog_State";
            xrlEpilog_State.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_State.SizeF = new System.Drawing.SizeF(45.00009F, 22.99999F);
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
            xrlEpilog_County.LocationFloat = new DevExpress.Utils.PointFloat(490F, 53F);
            xrlEpilog_County.Name = "xrlEpilog_County";
            xrlEpilog_County.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_County.SizeF = new System.Drawing.SizeF(129.9999F, 22.99999F);
            xrlEpilog_County.StylePriority.UseBorders = false;
            xrlEpilog_County.StylePriority.UsePadding = false;
            xrlEpilog_County.StylePriority.UseTextAlignment = false;
            xrlEpilog_County.Text = "County";
            xrlEpilog_County.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlEpilog_County.WordWrap = false;
            // 
            // xrLabel2
            // 
            xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrLabel2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 29.99999F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(620F, 23F);
            xrLabel2.StylePriority.UseBorders = false;
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "List of Stands Processed";
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(750F, 30F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "Reforestation Report";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrSubreport1
            // 
            xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrSubreport1.Name = "xrSubreport1";
            xrSubreport1.ReportSource = new Reports_DevEx.ReforestationSubReport();
            xrSubreport1.SizeF = new System.Drawing.SizeF(750F, 120F);
            xrSubreport1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrSubreport1_BeforePrint);
            // 
            // xrSubreport2
            // 
            xrSubreport2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrSubreport2.Name = "xrSubreport2";
            xrSubreport2.ReportSource = new Reports_DevEx.ReforestationSummarySubReport();
            xrSubreport2.SizeF = new System.Drawing.SizeF(750F, 120F);
            xrSubreport2.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrSubreport2_BeforePrint);
            // 
            // xrLabel6
            // 
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(289.9999F, 29.99992F);
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLabel6.SizeF = new System.Drawing.SizeF(65.00015F, 23F);
            xrLabel6.StylePriority.UsePadding = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.Text = "Lths & Dias:";
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlLthsAndDias
            // 
            xrlLthsAndDias.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LthsAndDiasTable")});
            xrlLthsAndDias.LocationFloat = new DevExpress.Utils.PointFloat(355.0001F, 30.00007F);
            xrlLthsAndDias.Name = "xrlLthsAndDias";
            xrlLthsAndDias.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlLthsAndDias.SizeF = new System.Drawing.SizeF(89.99988F, 23F);
            xrlLthsAndDias.StylePriority.UseTextAlignment = false;
            xrlLthsAndDias.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReforestationReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            Detail,
            TopMargin,
            BottomMargin,
            MainHeader,
            EpilogReport});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            binding});
            this.DataSource = binding;
            this.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
            this.Version = "23.2";
            Watermark1.Id = "Watermark1";
            this.Watermarks.Add(Watermark1);
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.ReforestReport_DataSourceDemanded);
            ((System.ComponentModel.ISupportInitialize)(binding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand MainHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel130;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport2;
        private DevExpress.XtraReports.UI.XRLabel xrlAcresPerPlot;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel124;
        private DevExpress.XtraReports.UI.XRLabel xrLabel123;
        private DevExpress.XtraReports.UI.XRLabel xrLabel122;
        private DevExpress.XtraReports.UI.XRLabel xrlNumTrees;
        private DevExpress.XtraReports.UI.XRLabel xrlModifiedDate;
        private DevExpress.XtraReports.UI.XRLabel xrlNumPlots;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel97;
        private DevExpress.XtraReports.UI.XRLabel xrLabel98;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo4;
        private DevExpress.XtraReports.UI.XRLabel xrlSpeciesTable;
        private DevExpress.XtraReports.UI.XRLabel xrlPricesTable;
        private DevExpress.XtraReports.UI.XRLabel xrlGradesTable;
        private DevExpress.XtraReports.UI.XRLabel xrlSortsTable;
        private DevExpress.XtraReports.UI.XRLabel xrlCostsTable;
        private DevExpress.XtraReports.UI.XRLabel xrlCruiseDate;
        private DevExpress.XtraReports.UI.XRLabel xrlGrownDate;
        private DevExpress.XtraReports.UI.XRLabel xrlCounty;
        private DevExpress.XtraReports.UI.XRLabel xrlState;
        private DevExpress.XtraReports.UI.XRLabel xrlProject;
        private DevExpress.XtraReports.UI.XRLabel xrlTract;
        private DevExpress.XtraReports.UI.XRLabel xrlStand;
        private DevExpress.XtraReports.UI.XRLabel xrlAcres;
        private DevExpress.XtraReports.UI.XRLabel xrLabel115;
        private DevExpress.XtraReports.UI.XRLabel xrLabel116;
        private DevExpress.XtraReports.UI.XRLabel xrLabel117;
        private DevExpress.XtraReports.UI.XRLabel xrLabel118;
        private DevExpress.XtraReports.UI.XRLabel xrLabel119;
        private DevExpress.XtraReports.UI.XRLabel xrLabel120;
        private DevExpress.XtraReports.UI.XRLabel xrLabel121;
        private DevExpress.XtraReports.UI.XRLabel xrLabel125;
        private DevExpress.XtraReports.UI.XRLabel xrLabel126;
        private DevExpress.XtraReports.UI.XRLabel xrLabel127;
        private DevExpress.XtraReports.UI.XRLabel xrLabel128;
        private DevExpress.XtraReports.UI.XRLabel xrLabel129;
        private DevExpress.XtraReports.UI.SubBand SubBand1;
        private System.Windows.Forms.BindingSource binding;

        private DevExpress.XtraReports.UI.DetailReportBand EpilogReport;
        private DevExpress.XtraReports.UI.DetailBand epilogBand;
        private DevExpress.XtraReports.UI.ReportHeaderBand EpilogHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_Tract;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_Stand;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_State;
        private DevExpress.XtraReports.UI.XRLabel xrlEpilog_County;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrlLthsAndDias;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
    }
}
