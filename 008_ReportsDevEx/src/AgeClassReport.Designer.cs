namespace Reports_DevEx
  {
  public partial class AgeClassReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            MainHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrTotalTons = new DevExpress.XtraReports.UI.XRLabel();
            xrYyyTotalNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
            xrXxxGrossColHdr = new DevExpress.XtraReports.UI.XRLabel();
            xrXxxPercentDef = new DevExpress.XtraReports.UI.XRLabel();
            xrXxxNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
            xrXxxPercentTotalColHdr = new DevExpress.XtraReports.UI.XRLabel();
            xrXxxMultiColHdr = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel129 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel128 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel127 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel126 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel125 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel121 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel120 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel119 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel118 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel117 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel116 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel115 = new DevExpress.XtraReports.UI.XRLabel();
            xrlAcres = new DevExpress.XtraReports.UI.XRLabel();
            xrlStand = new DevExpress.XtraReports.UI.XRLabel();
            xrlTract = new DevExpress.XtraReports.UI.XRLabel();
            xrlProject = new DevExpress.XtraReports.UI.XRLabel();
            xrlState = new DevExpress.XtraReports.UI.XRLabel();
            xrlCounty = new DevExpress.XtraReports.UI.XRLabel();
            xrlGrownDate = new DevExpress.XtraReports.UI.XRLabel();
            xrlCruiseDate = new DevExpress.XtraReports.UI.XRLabel();
            xrlCostsTable = new DevExpress.XtraReports.UI.XRLabel();
            xrlSortsTable = new DevExpress.XtraReports.UI.XRLabel();
            xrlGradesTable = new DevExpress.XtraReports.UI.XRLabel();
            xrlPricesTable = new DevExpress.XtraReports.UI.XRLabel();
            xrlSpeciesTable = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo4 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel98 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel97 = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo3 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrlNumPlots = new DevExpress.XtraReports.UI.XRLabel();
            xrlModifiedDate = new DevExpress.XtraReports.UI.XRLabel();
            xrlNumTrees = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel122 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel123 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel124 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            xrlNumMeasured = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            xrlNumCount = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel40 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel41 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel58 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel59 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel130 = new DevExpress.XtraReports.UI.XRLabel();
            bindingHdr = new System.Windows.Forms.BindingSource(components);
            bindingFtr = new System.Windows.Forms.BindingSource(components);
            bindingDtl = new System.Windows.Forms.BindingSource(components);
            EpilogReport = new DevExpress.XtraReports.UI.DetailReportBand();
            epilogBand = new DevExpress.XtraReports.UI.DetailBand();
            EpilogHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrlEpilog_Tract = new DevExpress.XtraReports.UI.XRLabel();
            xrlEpilog_Stand = new DevExpress.XtraReports.UI.XRLabel();
            xrlEpilog_State = new DevExpress.XtraReports.UI.XRLabel();
            xrlEpilog_County = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            xrlLthsAndDias = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(bindingHdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingFtr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingDtl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrSubreport1 });
            Detail.HeightF = 45F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrSubreport1
            // 
            xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrSubreport1.Name = "xrSubreport1";
            xrSubreport1.ReportSource = new AgeClassSubReport();
            xrSubreport1.SizeF = new System.Drawing.SizeF(750F, 45F);
            xrSubreport1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(xrSubreport1_BeforePrint);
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
            MainHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrlLthsAndDias, xrLabel10, xrLabel1, xrTotalTons, xrYyyTotalNetColHdr, xrXxxGrossColHdr, xrXxxPercentDef, xrXxxNetColHdr, xrXxxPercentTotalColHdr, xrXxxMultiColHdr, xrLabel6, xrLabel5, xrLabel129, xrLabel128, xrLabel127, xrLabel126, xrLabel125, xrLabel121, xrLabel120, xrLabel119, xrLabel118, xrLabel117, xrLabel116, xrLabel115, xrlAcres, xrlStand, xrlTract, xrlProject, xrlState, xrlCounty, xrlGrownDate, xrlCruiseDate, xrlCostsTable, xrlSortsTable, xrlGradesTable, xrlPricesTable, xrlSpeciesTable, xrPageInfo4, xrLabel98, xrLabel97, xrPageInfo3, xrlNumPlots, xrlModifiedDate, xrlNumTrees, xrLabel122, xrLabel123, xrLabel124, xrLabel3, xrlNumMeasured, xrLabel4, xrlNumCount, xrLabel37, xrLabel40, xrLabel41, xrLabel58, xrLabel59, xrLabel130 });
            MainHeader.HeightF = 220.0001F;
            MainHeader.Name = "MainHeader";
            // 
            // xrLabel1
            // 
            xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(260.0007F, 165F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(329.9999F, 20F);
            xrLabel1.StylePriority.UseBorders = false;
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "per Acre Data";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTotalTons
            // 
            xrTotalTons.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTotalTons.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTotalTons.LocationFloat = new DevExpress.Utils.PointFloat(260.0007F, 185F);
            xrTotalTons.Name = "xrTotalTons";
            xrTotalTons.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTotalTons.SizeF = new System.Drawing.SizeF(65F, 35F);
            xrTotalTons.StylePriority.UseBorders = false;
            xrTotalTons.StylePriority.UseFont = false;
            xrTotalTons.StylePriority.UseTextAlignment = false;
            xrTotalTons.Text = "Trees";
            xrTotalTons.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrYyyTotalNetColHdr
            // 
            xrYyyTotalNetColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrYyyTotalNetColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrYyyTotalNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(325.0007F, 185F);
            xrYyyTotalNetColHdr.Name = "xrYyyTotalNetColHdr";
            xrYyyTotalNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrYyyTotalNetColHdr.SizeF = new System.Drawing.SizeF(64.99988F, 35F);
            xrYyyTotalNetColHdr.StylePriority.UseBorders = false;
            xrYyyTotalNetColHdr.StylePriority.UseFont = false;
            xrYyyTotalNetColHdr.StylePriority.UseTextAlignment = false;
            xrYyyTotalNetColHdr.Text = "BA";
            xrYyyTotalNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxGrossColHdr
            // 
            xrXxxGrossColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxGrossColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrXxxGrossColHdr.LocationFloat = new DevExpress.Utils.PointFloat(390.0006F, 185F);
            xrXxxGrossColHdr.Name = "xrXxxGrossColHdr";
            xrXxxGrossColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrXxxGrossColHdr.SizeF = new System.Drawing.SizeF(40F, 35F);
            xrXxxGrossColHdr.StylePriority.UseBorders = false;
            xrXxxGrossColHdr.StylePriority.UseFont = false;
            xrXxxGrossColHdr.StylePriority.UsePadding = false;
            xrXxxGrossColHdr.StylePriority.UseTextAlignment = false;
            xrXxxGrossColHdr.Text = "QM DBH";
            xrXxxGrossColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxPercentDef
            // 
            xrXxxPercentDef.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxPercentDef.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrXxxPercentDef.LocationFloat = new DevExpress.Utils.PointFloat(430.0006F, 185F);
            xrXxxPercentDef.Name = "xrXxxPercentDef";
            xrXxxPercentDef.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrXxxPercentDef.SizeF = new System.Drawing.SizeF(40F, 35F);
            xrXxxPercentDef.StylePriority.UseBorders = false;
            xrXxxPercentDef.StylePriority.UseFont = false;
            xrXxxPercentDef.StylePriority.UseTextAlignment = false;
            xrXxxPercentDef.Text = "Avg Ht";
            xrXxxPercentDef.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxNetColHdr
            // 
            xrXxxNetColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxNetColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrXxxNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(470.0007F, 185F);
            xrXxxNetColHdr.Name = "xrXxxNetColHdr";
            xrXxxNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrXxxNetColHdr.SizeF = new System.Drawing.SizeF(60.00003F, 35F);
            xrXxxNetColHdr.StylePriority.UseBorders = false;
            xrXxxNetColHdr.StylePriority.UseFont = false;
            xrXxxNetColHdr.StylePriority.UseTextAlignment = false;
            xrXxxNetColHdr.Text = "Net CuFt";
            xrXxxNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxPercentTotalColHdr
            // 
            xrXxxPercentTotalColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxPercentTotalColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrXxxPercentTotalColHdr.LocationFloat = new DevExpress.Utils.PointFloat(530.0006F, 185F);
            xrXxxPercentTotalColHdr.Name = "xrXxxPercentTotalColHdr";
            xrXxxPercentTotalColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrXxxPercentTotalColHdr.SizeF = new System.Drawing.SizeF(60F, 35F);
            xrXxxPercentTotalColHdr.StylePriority.UseBorders = false;
            xrXxxPercentTotalColHdr.StylePriority.UseFont = false;
            xrXxxPercentTotalColHdr.StylePriority.UseTextAlignment = false;
            xrXxxPercentTotalColHdr.Text = "Net BdFt";
            xrXxxPercentTotalColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxMultiColHdr
            // 
            xrXxxMultiColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrXxxMultiColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrXxxMultiColHdr.LocationFloat = new DevExpress.Utils.PointFloat(590.0007F, 165F);
            xrXxxMultiColHdr.Name = "xrXxxMultiColHdr";
            xrXxxMultiColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrXxxMultiColHdr.SizeF = new System.Drawing.SizeF(159.9998F, 20F);
            xrXxxMultiColHdr.StylePriority.UseBorders = false;
            xrXxxMultiColHdr.StylePriority.UseFont = false;
            xrXxxMultiColHdr.StylePriority.UseTextAlignment = false;
            xrXxxMultiColHdr.Text = "Total Volumes";
            xrXxxMultiColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel6
            // 
            xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(590.0006F, 185F);
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel6.SizeF = new System.Drawing.SizeF(79.99994F, 35F);
            xrLabel6.StylePriority.UseBorders = false;
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.Text = "Total Ccf";
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel5
            // 
            xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(670.001F, 185F);
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.SizeF = new System.Drawing.SizeF(79.99902F, 35F);
            xrLabel5.StylePriority.UseBorders = false;
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "Total Mbf";
            xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel129
            // 
            xrLabel129.LocationFloat = new DevExpress.Utils.PointFloat(0.0002384186F, 50.00006F);
            xrLabel129.Name = "xrLabel129";
            xrLabel129.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel129.SizeF = new System.Drawing.SizeF(75.00027F, 23F);
            xrLabel129.StylePriority.UseTextAlignment = false;
            xrLabel129.Text = "State, County:";
            xrLabel129.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel128
            // 
            xrLabel128.LocationFloat = new DevExpress.Utils.PointFloat(0F, 72.99995F);
            xrLabel128.Name = "xrLabel128";
            xrLabel128.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel128.SizeF = new System.Drawing.SizeF(74.99998F, 23F);
            xrLabel128.StylePriority.UseTextAlignment = false;
            xrLabel128.Text = "Project:";
            xrLabel128.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel127
            // 
            xrLabel127.LocationFloat = new DevExpress.Utils.PointFloat(0.0005404155F, 95.99991F);
            xrLabel127.Name = "xrLabel127";
            xrLabel127.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel127.SizeF = new System.Drawing.SizeF(74.99998F, 23F);
            xrLabel127.StylePriority.UseTextAlignment = false;
            xrLabel127.Text = "Tract:";
            xrLabel127.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel126
            // 
            xrLabel126.LocationFloat = new DevExpress.Utils.PointFloat(0.0006357829F, 119F);
            xrLabel126.Name = "xrLabel126";
            xrLabel126.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel126.SizeF = new System.Drawing.SizeF(74.99998F, 22.99998F);
            xrLabel126.StylePriority.UseTextAlignment = false;
            xrLabel126.Text = "Stand:";
            xrLabel126.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel125
            // 
            xrLabel125.LocationFloat = new DevExpress.Utils.PointFloat(0.0002702077F, 142F);
            xrLabel125.Name = "xrLabel125";
            xrLabel125.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel125.SizeF = new System.Drawing.SizeF(74.99998F, 23.00002F);
            xrLabel125.StylePriority.UseTextAlignment = false;
            xrLabel125.Text = "Acres:";
            xrLabel125.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel121
            // 
            this.xrLabel121.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel121.LocationFloat = new DevExpress.Utils.PointFloat(590.0007F, 119.0001F);
            xrLabel121.Multiline = true;
            xrLabel121.Name = "xrLabel121";
            xrLabel121.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            xrLabel121.SizeF = new System.Drawing.SizeF(79.99994F, 23.00002F);
            xrLabel121.StylePriority.UseFont = false;
            xrLabel121.StylePriority.UsePadding = false;
            xrLabel121.StylePriority.UseTextAlignment = false;
            xrLabel121.Text = "Grown To:";
            xrLabel121.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel121.WordWrap = false;
            // 
            // xrLabel120
            // 
            xrLabel120.LocationFloat = new DevExpress.Utils.PointFloat(590.001F, 96.00001F);
            xrLabel120.Name = "xrLabel120";
            xrLabel120.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel120.SizeF = new System.Drawing.SizeF(79.99994F, 22.99999F);
            xrLabel120.StylePriority.UseTextAlignment = false;
            xrLabel120.Text = "Cruised:";
            xrLabel120.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel119
            // 
            xrLabel119.LocationFloat = new DevExpress.Utils.PointFloat(430.0005F, 142F);
            xrLabel119.Name = "xrLabel119";
            xrLabel119.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel119.SizeF = new System.Drawing.SizeF(40.00015F, 23F);
            xrLabel119.StylePriority.UseTextAlignment = false;
            xrLabel119.Text = "Cost:";
            xrLabel119.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel118
            // 
            xrLabel118.LocationFloat = new DevExpress.Utils.PointFloat(430.0005F, 119F);
            xrLabel118.Name = "xrLabel118";
            xrLabel118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel118.SizeF = new System.Drawing.SizeF(40.00015F, 23.00001F);
            xrLabel118.StylePriority.UseTextAlignment = false;
            xrLabel118.Text = "Price:";
            xrLabel118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel117
            // 
            xrLabel117.LocationFloat = new DevExpress.Utils.PointFloat(430.0011F, 95.99991F);
            xrLabel117.Name = "xrLabel117";
            xrLabel117.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel117.SizeF = new System.Drawing.SizeF(40.00015F, 23F);
            xrLabel117.StylePriority.UseTextAlignment = false;
            xrLabel117.Text = "Grade:";
            xrLabel117.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel116
            // 
            xrLabel116.LocationFloat = new DevExpress.Utils.PointFloat(430.0005F, 72.99995F);
            xrLabel116.Name = "xrLabel116";
            xrLabel116.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel116.SizeF = new System.Drawing.SizeF(40.00015F, 23F);
            xrLabel116.StylePriority.UseTextAlignment = false;
            xrLabel116.Text = "Sort:";
            xrLabel116.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel115
            // 
            xrLabel115.LocationFloat = new DevExpress.Utils.PointFloat(430.0005F, 50.00006F);
            xrLabel115.Name = "xrLabel115";
            xrLabel115.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLabel115.SizeF = new System.Drawing.SizeF(40.00015F, 23F);
            xrLabel115.StylePriority.UsePadding = false;
            xrLabel115.StylePriority.UseTextAlignment = false;
            xrLabel115.Text = "Species";
            xrLabel115.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlAcres
            // 
            xrlAcres.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Acres", "{0:n2}") });
            xrlAcres.LocationFloat = new DevExpress.Utils.PointFloat(75.00025F, 142F);
            xrlAcres.Name = "xrlAcres";
            xrlAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlAcres.SizeF = new System.Drawing.SizeF(185.0001F, 23F);
            xrlAcres.StylePriority.UseTextAlignment = false;
            xrlAcres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlStand
            // 
            xrlStand.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "StandName") });
            xrlStand.LocationFloat = new DevExpress.Utils.PointFloat(75.00051F, 119F);
            xrlStand.Name = "xrlStand";
            xrlStand.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlStand.SizeF = new System.Drawing.SizeF(184.9998F, 23.00001F);
            xrlStand.StylePriority.UseTextAlignment = false;
            xrlStand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlTract
            // 
            xrlTract.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TractName") });
            xrlTract.LocationFloat = new DevExpress.Utils.PointFloat(75.00051F, 96.00004F);
            xrlTract.Name = "xrlTract";
            xrlTract.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlTract.SizeF = new System.Drawing.SizeF(249.9997F, 22.99999F);
            xrlTract.StylePriority.UseTextAlignment = false;
            xrlTract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlProject
            // 
            xrlProject.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectName") });
            xrlProject.LocationFloat = new DevExpress.Utils.PointFloat(75F, 72.99995F);
            xrlProject.Name = "xrlProject";
            xrlProject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProject.SizeF = new System.Drawing.SizeF(250.0002F, 23F);
            xrlProject.StylePriority.UseTextAlignment = false;
            xrlProject.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlState
            // 
            xrlState.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "State") });
            xrlState.LocationFloat = new DevExpress.Utils.PointFloat(75.00051F, 50F);
            xrlState.Name = "xrlState";
            xrlState.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlState.SizeF = new System.Drawing.SizeF(34.99934F, 23F);
            xrlState.StylePriority.UseTextAlignment = false;
            xrlState.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCounty
            // 
            xrlCounty.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "County") });
            xrlCounty.LocationFloat = new DevExpress.Utils.PointFloat(110.0001F, 50.00006F);
            xrlCounty.Name = "xrlCounty";
            xrlCounty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCounty.SizeF = new System.Drawing.SizeF(150.0003F, 23F);
            xrlCounty.StylePriority.UseTextAlignment = false;
            xrlCounty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlGrownDate
            // 
            xrlGrownDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "GrownDateStar") });
            xrlGrownDate.LocationFloat = new DevExpress.Utils.PointFloat(670.0008F, 119.0001F);
            xrlGrownDate.Name = "xrlGrownDate";
            xrlGrownDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlGrownDate.SizeF = new System.Drawing.SizeF(79.99951F, 23.00002F);
            xrlGrownDate.StylePriority.UseTextAlignment = false;
            xrlGrownDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlGrownDate.TextFormatString = "{0:yyyy}";
            // 
            // xrlCruiseDate
            // 
            xrlCruiseDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "CruiseDate", "{0:MM/dd/yyyy}") });
            xrlCruiseDate.LocationFloat = new DevExpress.Utils.PointFloat(670.0008F, 96.00001F);
            xrlCruiseDate.Name = "xrlCruiseDate";
            xrlCruiseDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCruiseDate.SizeF = new System.Drawing.SizeF(79.99933F, 22.99999F);
            xrlCruiseDate.StylePriority.UseTextAlignment = false;
            xrlCruiseDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCostsTable
            // 
            xrlCostsTable.CanGrow = false;
            xrlCostsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "CostsTable") });
            xrlCostsTable.LocationFloat = new DevExpress.Utils.PointFloat(470.0007F, 142F);
            xrlCostsTable.Name = "xrlCostsTable";
            xrlCostsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCostsTable.SizeF = new System.Drawing.SizeF(119.9997F, 22.99998F);
            xrlCostsTable.StylePriority.UseTextAlignment = false;
            xrlCostsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlCostsTable.WordWrap = false;
            // 
            // xrlSortsTable
            // 
            xrlSortsTable.CanGrow = false;
            xrlSortsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "SortsTable") });
            xrlSortsTable.LocationFloat = new DevExpress.Utils.PointFloat(470.0007F, 72.99995F);
            xrlSortsTable.Name = "xrlSortsTable";
            xrlSortsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlSortsTable.SizeF = new System.Drawing.SizeF(119.9997F, 23F);
            xrlSortsTable.StylePriority.UseTextAlignment = false;
            xrlSortsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlSortsTable.WordWrap = false;
            // 
            // xrlGradesTable
            // 
            xrlGradesTable.CanGrow = false;
            xrlGradesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "GradesTable") });
            xrlGradesTable.LocationFloat = new DevExpress.Utils.PointFloat(470.0012F, 96F);
            xrlGradesTable.Name = "xrlGradesTable";
            xrlGradesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlGradesTable.SizeF = new System.Drawing.SizeF(119.9999F, 23F);
            xrlGradesTable.StylePriority.UseTextAlignment = false;
            xrlGradesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlGradesTable.WordWrap = false;
            // 
            // xrlPricesTable
            // 
            xrlPricesTable.CanGrow = false;
            xrlPricesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "PricesTable") });
            xrlPricesTable.LocationFloat = new DevExpress.Utils.PointFloat(470.0007F, 119.0001F);
            xrlPricesTable.Name = "xrlPricesTable";
            xrlPricesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlPricesTable.SizeF = new System.Drawing.SizeF(119.9997F, 22.99998F);
            xrlPricesTable.StylePriority.UseTextAlignment = false;
            xrlPricesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlPricesTable.WordWrap = false;
            // 
            // xrlSpeciesTable
            // 
            xrlSpeciesTable.CanGrow = false;
            xrlSpeciesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "SpeciesTable") });
            xrlSpeciesTable.LocationFloat = new DevExpress.Utils.PointFloat(470.0007F, 50F);
            xrlSpeciesTable.Name = "xrlSpeciesTable";
            xrlSpeciesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlSpeciesTable.SizeF = new System.Drawing.SizeF(119.9997F, 23F);
            xrlSpeciesTable.StylePriority.UseTextAlignment = false;
            xrlSpeciesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlSpeciesTable.WordWrap = false;
            // 
            // xrPageInfo4
            // 
            xrPageInfo4.LocationFloat = new DevExpress.Utils.PointFloat(670.0006F, 50F);
            xrPageInfo4.Name = "xrPageInfo4";
            xrPageInfo4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo4.SizeF = new System.Drawing.SizeF(79.99939F, 22.99998F);
            xrPageInfo4.StylePriority.UseTextAlignment = false;
            xrPageInfo4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel98
            // 
            xrLabel98.LocationFloat = new DevExpress.Utils.PointFloat(590.0007F, 72.99973F);
            xrLabel98.Name = "xrLabel98";
            xrLabel98.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel98.SizeF = new System.Drawing.SizeF(79.99994F, 22.99999F);
            xrLabel98.StylePriority.UseTextAlignment = false;
            xrLabel98.Text = "Date:";
            xrLabel98.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel97
            // 
            xrLabel97.LocationFloat = new DevExpress.Utils.PointFloat(590.0006F, 50F);
            xrLabel97.Name = "xrLabel97";
            xrLabel97.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel97.SizeF = new System.Drawing.SizeF(80F, 23F);
            xrLabel97.StylePriority.UseTextAlignment = false;
            xrLabel97.Text = "Page:";
            xrLabel97.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo3
            // 
            xrPageInfo3.LocationFloat = new DevExpress.Utils.PointFloat(670.0005F, 72.99979F);
            xrPageInfo3.Name = "xrPageInfo3";
            xrPageInfo3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo3.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo3.SizeF = new System.Drawing.SizeF(79.99945F, 23F);
            xrPageInfo3.StylePriority.UseTextAlignment = false;
            xrPageInfo3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrPageInfo3.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrlNumPlots
            // 
            xrlNumPlots.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "nPlots", "{0:#,#}") });
            xrlNumPlots.LocationFloat = new DevExpress.Utils.PointFloat(390.0007F, 73.00002F);
            xrlNumPlots.Name = "xrlNumPlots";
            xrlNumPlots.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumPlots.SizeF = new System.Drawing.SizeF(39.99988F, 23.00001F);
            xrlNumPlots.StylePriority.UseTextAlignment = false;
            xrlNumPlots.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlModifiedDate
            // 
            xrlModifiedDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "ModifiedDate", "{0:MM/dd/yyyy}") });
            xrlModifiedDate.LocationFloat = new DevExpress.Utils.PointFloat(670.001F, 142F);
            xrlModifiedDate.Name = "xrlModifiedDate";
            xrlModifiedDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlModifiedDate.SizeF = new System.Drawing.SizeF(79.99945F, 23F);
            xrlModifiedDate.StylePriority.UseTextAlignment = false;
            xrlModifiedDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlNumTrees
            // 
            xrlNumTrees.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "nTrees") });
            xrlNumTrees.LocationFloat = new DevExpress.Utils.PointFloat(390.0002F, 96.00004F);
            xrlNumTrees.Name = "xrlNumTrees";
            xrlNumTrees.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumTrees.SizeF = new System.Drawing.SizeF(39.99991F, 22.99999F);
            xrlNumTrees.StylePriority.UseTextAlignment = false;
            xrlNumTrees.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlNumTrees.TextFormatString = "{0:#,#}";
            // 
            // xrLabel122
            // 
            xrLabel122.LocationFloat = new DevExpress.Utils.PointFloat(590.0006F, 142F);
            xrLabel122.Name = "xrLabel122";
            xrLabel122.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel122.SizeF = new System.Drawing.SizeF(79.99994F, 23F);
            xrLabel122.StylePriority.UseTextAlignment = false;
            xrLabel122.Text = "Edited:";
            xrLabel122.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel123
            // 
            xrLabel123.LocationFloat = new DevExpress.Utils.PointFloat(325.0008F, 73.00002F);
            xrLabel123.Name = "xrLabel123";
            xrLabel123.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel123.SizeF = new System.Drawing.SizeF(64.99991F, 23.00001F);
            xrLabel123.StylePriority.UseTextAlignment = false;
            xrLabel123.Text = "# Plots:";
            xrLabel123.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel124
            // 
            xrLabel124.LocationFloat = new DevExpress.Utils.PointFloat(325.0002F, 95.99994F);
            xrLabel124.Name = "xrLabel124";
            xrLabel124.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel124.SizeF = new System.Drawing.SizeF(64.99991F, 23.00001F);
            xrLabel124.StylePriority.UseTextAlignment = false;
            xrLabel124.Text = "# Trees:";
            xrLabel124.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(260.0006F, 119F);
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLabel3.SizeF = new System.Drawing.SizeF(129.999F, 22.99998F);
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UsePadding = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            xrLabel3.Text = "# Measured Trees:";
            xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlNumMeasured
            // 
            xrlNumMeasured.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "nMeasuredTrees") });
            xrlNumMeasured.LocationFloat = new DevExpress.Utils.PointFloat(389.9996F, 119F);
            xrlNumMeasured.Name = "xrlNumMeasured";
            xrlNumMeasured.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumMeasured.SizeF = new System.Drawing.SizeF(39.99991F, 22.99998F);
            xrlNumMeasured.StylePriority.UseTextAlignment = false;
            xrlNumMeasured.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlNumMeasured.TextFormatString = "{0:#,#}";
            // 
            // xrLabel4
            // 
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(260.0006F, 142F);
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.SizeF = new System.Drawing.SizeF(129.999F, 23F);
            xrLabel4.StylePriority.UseTextAlignment = false;
            xrLabel4.Text = "# Count Trees:";
            xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlNumCount
            // 
            xrlNumCount.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "nCountTrees") });
            xrlNumCount.LocationFloat = new DevExpress.Utils.PointFloat(389.9996F, 142F);
            xrlNumCount.Name = "xrlNumCount";
            xrlNumCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlNumCount.SizeF = new System.Drawing.SizeF(39.99991F, 23F);
            xrlNumCount.StylePriority.UseTextAlignment = false;
            xrlNumCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlNumCount.TextFormatString = "{0:#,#}";
            // 
            // xrLabel37
            // 
            xrLabel37.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel37.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(0.0002366655F, 165F);
            xrLabel37.Name = "xrLabel37";
            xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel37.SizeF = new System.Drawing.SizeF(75.00001F, 55.00002F);
            xrLabel37.StylePriority.UseBorders = false;
            xrLabel37.StylePriority.UseFont = false;
            xrLabel37.StylePriority.UseTextAlignment = false;
            xrLabel37.Text = "Age Class";
            xrLabel37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel40
            // 
            xrLabel40.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel40.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel40.LocationFloat = new DevExpress.Utils.PointFloat(190.0004F, 165F);
            xrLabel40.Name = "xrLabel40";
            xrLabel40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel40.SizeF = new System.Drawing.SizeF(35.00002F, 55.00002F);
            xrLabel40.StylePriority.UseBorders = false;
            xrLabel40.StylePriority.UseFont = false;
            xrLabel40.StylePriority.UseTextAlignment = false;
            xrLabel40.Text = "% Ac";
            xrLabel40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel41
            // 
            xrLabel41.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel41.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel41.LocationFloat = new DevExpress.Utils.PointFloat(74.99997F, 165.0001F);
            xrLabel41.Name = "xrLabel41";
            xrLabel41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel41.SizeF = new System.Drawing.SizeF(34.99999F, 54.99992F);
            xrLabel41.StylePriority.UseBorders = false;
            xrLabel41.StylePriority.UseFont = false;
            xrLabel41.StylePriority.UseTextAlignment = false;
            xrLabel41.Text = "Spp";
            xrLabel41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel58
            // 
            xrLabel58.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel58.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel58.LocationFloat = new DevExpress.Utils.PointFloat(110F, 165F);
            xrLabel58.Name = "xrLabel58";
            xrLabel58.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel58.SizeF = new System.Drawing.SizeF(80.00005F, 55.00008F);
            xrLabel58.StylePriority.UseBorders = false;
            xrLabel58.StylePriority.UseFont = false;
            xrLabel58.StylePriority.UseTextAlignment = false;
            xrLabel58.Text = "Acres";
            xrLabel58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel59
            // 
            xrLabel59.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel59.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel59.LocationFloat = new DevExpress.Utils.PointFloat(225.0004F, 165F);
            xrLabel59.Name = "xrLabel59";
            xrLabel59.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel59.SizeF = new System.Drawing.SizeF(34.99998F, 55.00002F);
            xrLabel59.StylePriority.UseBorders = false;
            xrLabel59.StylePriority.UseFont = false;
            xrLabel59.StylePriority.UseTextAlignment = false;
            xrLabel59.Text = "SI";
            xrLabel59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel130
            // 
            this.xrLabel130.Font = new DevExpress.Drawing.DXFont("Times New Roman", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel130.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel130.Name = "xrLabel130";
            xrLabel130.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel130.SizeF = new System.Drawing.SizeF(750.0001F, 50F);
            xrLabel130.StylePriority.UseFont = false;
            xrLabel130.StylePriority.UseTextAlignment = false;
            xrLabel130.Text = "Age Class 5 year - Per Acre Data, Total Volumes";
            xrLabel130.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // bindingHdr
            // 
            bindingHdr.DataSource = typeof(DTOs.ReadStandHeader);
            // 
            // bindingFtr
            // 
            bindingFtr.DataSource = typeof(DTOs.ComputesSpeciesAgeClassFooter);
            // 
            // bindingDtl
            // 
            bindingDtl.DataSource = typeof(DTOs.ComputesSpeciesAgeClassRecord);
            // 
            // EpilogReport
            // 
            EpilogReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { epilogBand, EpilogHeader });
            EpilogReport.DataSource = bindingDtl;
            EpilogReport.Level = 0;
            EpilogReport.Name = "EpilogReport";
            EpilogReport.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            EpilogReport.DataSourceDemanded += new System.EventHandler<System.EventArgs>(EpilogReport_DataSourceDemanded);
            EpilogReport.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(EpilogReport_BeforePrint);
            // 
            // epilogBand
            // 
            epilogBand.HeightF = 15F;
            epilogBand.Name = "epilogBand";
            // 
            // EpilogHeader
            // 
            EpilogHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrlEpilog_Tract, xrlEpilog_Stand, xrlEpilog_State, xrlEpilog_County, xrLabel9, xrLabel2, xrPageInfo1, xrLabel7, xrLabel8, xrPageInfo2 });
            EpilogHeader.Name = "EpilogHeader";
            // 
            // xrlEpilog_Tract
            // 
            xrlEpilog_Tract.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_Tract.LocationFloat = new DevExpress.Utils.PointFloat(0F, 72.99995F);
            xrlEpilog_Tract.Name = "xrlEpilog_Tract";
            xrlEpilog_Tract.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_Tract.SizeF = new System.Drawing.SizeF(190.0001F, 22.99998F);
            xrlEpilog_Tract.StylePriority.UseBorders = false;
            xrlEpilog_Tract.StylePriority.UsePadding = false;
            xrlEpilog_Tract.StylePriority.UseTextAlignment = false;
            xrlEpilog_Tract.Text = "Tract";
            xrlEpilog_Tract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_Stand
            // 
            xrlEpilog_Stand.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_Stand.LocationFloat = new DevExpress.Utils.PointFloat(190.0004F, 72.99995F);
            xrlEpilog_Stand.Name = "xrlEpilog_Stand";
            xrlEpilog_Stand.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_Stand.SizeF = new System.Drawing.SizeF(135.0004F, 22.99998F);
            xrlEpilog_Stand.StylePriority.UseBorders = false;
            xrlEpilog_Stand.StylePriority.UsePadding = false;
            xrlEpilog_Stand.StylePriority.UseTextAlignment = false;
            xrlEpilog_Stand.Text = "Stand";
            xrlEpilog_Stand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_State
            // 
            xrlEpilog_State.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlEpilog_State.LocationFloat = new DevExpress.Utils.PointFloat(325.0008F, 72.99995F);
            xrlEpilog_State.Name = "xrlEpilog_State";
            xrlEpilog_State.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_State.SizeF = new System.Drawing.SizeF(64.99985F, 22.99998F);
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
            xrlEpilog_County.LocationFloat = new DevExpress.Utils.PointFloat(390.0013F, 72.99995F);
            xrlEpilog_County.Name = "xrlEpilog_County";
            xrlEpilog_County.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrlEpilog_County.SizeF = new System.Drawing.SizeF(199.9993F, 22.99998F);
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
            this.xrLabel9.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 49.99994F);
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.SizeF = new System.Drawing.SizeF(590.0005F, 23F);
            xrLabel9.StylePriority.UseBorders = false;
            xrLabel9.StylePriority.UseFont = false;
            xrLabel9.StylePriority.UseTextAlignment = false;
            xrLabel9.Text = "List of Stands Processed";
            xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel2
            // 
            xrLabel2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(750.0001F, 50F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "Age Class 5 year - Per Acre Data, Total Volumes";
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(670.0005F, 72.99979F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo1.SizeF = new System.Drawing.SizeF(79.99945F, 23F);
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrPageInfo1.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrLabel7
            // 
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(590.0006F, 50F);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new System.Drawing.SizeF(80F, 23F);
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.Text = "Page:";
            xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel8
            // 
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(590.0007F, 72.99973F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new System.Drawing.SizeF(79.99994F, 22.99999F);
            xrLabel8.StylePriority.UseTextAlignment = false;
            xrLabel8.Text = "Date:";
            xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo2
            // 
            xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(670.0011F, 50F);
            xrPageInfo2.Name = "xrPageInfo2";
            xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo2.SizeF = new System.Drawing.SizeF(79.99939F, 22.99998F);
            xrPageInfo2.StylePriority.UseTextAlignment = false;
            xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel10
            // 
            xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(260.0006F, 49.99997F);
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLabel10.SizeF = new System.Drawing.SizeF(65.00015F, 23F);
            xrLabel10.StylePriority.UsePadding = false;
            xrLabel10.StylePriority.UseTextAlignment = false;
            xrLabel10.Text = "Lths & Dias:";
            xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlLthsAndDias
            // 
            xrlLthsAndDias.CanGrow = false;
            xrlLthsAndDias.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "LthsAndDiasTable") });
            xrlLthsAndDias.LocationFloat = new DevExpress.Utils.PointFloat(325.0008F, 49.99997F);
            xrlLthsAndDias.Name = "xrlLthsAndDias";
            xrlLthsAndDias.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlLthsAndDias.SizeF = new System.Drawing.SizeF(104.9988F, 23F);
            xrlLthsAndDias.StylePriority.UseTextAlignment = false;
            xrlLthsAndDias.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlLthsAndDias.WordWrap = false;
            // 
            // AgeClassReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, BottomMargin, MainHeader, EpilogReport });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { bindingHdr });
            DataSource = bindingHdr;
            Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))) });
            Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
            Version = "23.2";
            DataSourceDemanded += new System.EventHandler<System.EventArgs>(AgeClassReport_DataSourceDemanded);
            ((System.ComponentModel.ISupportInitialize)(bindingHdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingFtr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingDtl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

    #endregion

    private DevExpress.XtraReports.UI.DetailBand Detail;
    private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    private DevExpress.XtraReports.UI.PageHeaderBand MainHeader;
    private DevExpress.XtraReports.UI.XRLabel xrLabel130;
    private System.Windows.Forms.BindingSource bindingHdr;
    private System.Windows.Forms.BindingSource bindingFtr;
    private System.Windows.Forms.BindingSource bindingDtl;
    private DevExpress.XtraReports.UI.DetailReportBand EpilogReport;
    private DevExpress.XtraReports.UI.DetailBand epilogBand;
    private DevExpress.XtraReports.UI.XRLabel xrLabel129;
    private DevExpress.XtraReports.UI.XRLabel xrLabel128;
    private DevExpress.XtraReports.UI.XRLabel xrLabel127;
    private DevExpress.XtraReports.UI.XRLabel xrLabel126;
    private DevExpress.XtraReports.UI.XRLabel xrLabel125;
    private DevExpress.XtraReports.UI.XRLabel xrLabel121;
    private DevExpress.XtraReports.UI.XRLabel xrLabel120;
    private DevExpress.XtraReports.UI.XRLabel xrLabel119;
    private DevExpress.XtraReports.UI.XRLabel xrLabel118;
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
    private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo4;
    private DevExpress.XtraReports.UI.XRLabel xrLabel98;
    private DevExpress.XtraReports.UI.XRLabel xrLabel97;
    private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
    private DevExpress.XtraReports.UI.XRLabel xrlNumPlots;
    private DevExpress.XtraReports.UI.XRLabel xrlModifiedDate;
    private DevExpress.XtraReports.UI.XRLabel xrlNumTrees;
    private DevExpress.XtraReports.UI.XRLabel xrLabel122;
    private DevExpress.XtraReports.UI.XRLabel xrLabel123;
    private DevExpress.XtraReports.UI.XRLabel xrLabel124;
    private DevExpress.XtraReports.UI.XRLabel xrLabel3;
    private DevExpress.XtraReports.UI.XRLabel xrlNumMeasured;
    private DevExpress.XtraReports.UI.XRLabel xrLabel4;
    private DevExpress.XtraReports.UI.XRLabel xrlNumCount;
    private DevExpress.XtraReports.UI.XRLabel xrLabel37;
    private DevExpress.XtraReports.UI.XRLabel xrLabel40;
    private DevExpress.XtraReports.UI.XRLabel xrLabel41;
    private DevExpress.XtraReports.UI.XRLabel xrLabel58;
    private DevExpress.XtraReports.UI.XRLabel xrLabel59;
    private DevExpress.XtraReports.UI.XRLabel xrLabel117;
    private DevExpress.XtraReports.UI.XRLabel xrLabel1;
    private DevExpress.XtraReports.UI.XRLabel xrTotalTons;
    private DevExpress.XtraReports.UI.XRLabel xrYyyTotalNetColHdr;
    private DevExpress.XtraReports.UI.XRLabel xrXxxGrossColHdr;
    private DevExpress.XtraReports.UI.XRLabel xrXxxPercentDef;
    private DevExpress.XtraReports.UI.XRLabel xrXxxNetColHdr;
    private DevExpress.XtraReports.UI.XRLabel xrXxxPercentTotalColHdr;
    private DevExpress.XtraReports.UI.XRLabel xrXxxMultiColHdr;
    private DevExpress.XtraReports.UI.XRLabel xrLabel6;
    private DevExpress.XtraReports.UI.XRLabel xrLabel5;
    private DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
    private DevExpress.XtraReports.UI.ReportHeaderBand EpilogHeader;
    private DevExpress.XtraReports.UI.XRLabel xrLabel2;
    private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
    private DevExpress.XtraReports.UI.XRLabel xrLabel7;
    private DevExpress.XtraReports.UI.XRLabel xrLabel8;
    private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
    private DevExpress.XtraReports.UI.XRLabel xrlEpilog_Tract;
    private DevExpress.XtraReports.UI.XRLabel xrlEpilog_Stand;
    private DevExpress.XtraReports.UI.XRLabel xrlEpilog_State;
    private DevExpress.XtraReports.UI.XRLabel xrlEpilog_County;
    private DevExpress.XtraReports.UI.XRLabel xrLabel9;
    private DevExpress.XtraReports.UI.XRLabel xrlLthsAndDias;
    private DevExpress.XtraReports.UI.XRLabel xrLabel10;
    }
  }
