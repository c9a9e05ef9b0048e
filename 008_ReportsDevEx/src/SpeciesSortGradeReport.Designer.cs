namespace Reports_DevEx
{
	partial class SpeciesSortGradeReport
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
			if(disposing && (components != null))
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
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.EpilogReport = new DevExpress.XtraReports.UI.DetailReportBand();
			this.epilogBand = new DevExpress.XtraReports.UI.DetailBand();
			this.EpilogHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.xrLabel54 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlEpilog_Tract = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlEpilog_Stand = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlEpilog_State = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlEpilog_County = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel52 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrPageInfo5 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.xrLabel53 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrPageInfo6 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.xrlEpilogXxxTitle = new DevExpress.XtraReports.UI.XRLabel();
			this.MainGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlLthsAndDias = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLenClass1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLenClass2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLenClass3 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLenClass4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLenClass5 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLenClass6 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLenClass7 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLenClass8 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrXxxMultiMiniPerAcre = new DevExpress.XtraReports.UI.XRLabel();
			this.xrNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
			this.xrXxxTitle = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlNumCount = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlNumMeasured = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel124 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel123 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel122 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlNumTrees = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlModifiedDate = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlNumPlots = new DevExpress.XtraReports.UI.XRLabel();
			this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.xrlSpeciesTable = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlPricesTable = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlGradesTable = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlSortsTable = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlCostsTable = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlCruiseDate = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlGrownDate = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlCounty = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlState = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlProject = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlTract = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlStand = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlAcres = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel115 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel116 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel117 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel118 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel119 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel120 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel121 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel125 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel126 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel127 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel128 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel129 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrXxxMultiPercentOfNetMini = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel60 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel61 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrGrossColHdr = new DevExpress.XtraReports.UI.XRLabel();
			this.xrPercentDef = new DevExpress.XtraReports.UI.XRLabel();
			this.xrClass3 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrClass4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrClass7 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrClass6 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrXxxTotalNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
			this.xrXxxPercentNetMiniColHdr = new DevExpress.XtraReports.UI.XRLabel();
			this.xrClass1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrClass2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrClass5 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrClass8 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrXxxAvgMiniPerLog = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrCuFtPerLen = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrSubreport1});
			this.Detail.Name = "Detail";
			this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
			this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// xrSubreport1
			// 
			this.xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xrSubreport1.Name = "xrSubreport1";
			this.xrSubreport1.ReportSource = new Reports_DevEx.SpeciesSortGradeSubReport();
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
			// PageHeader
			// 
			this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.PageHeader.HeightF = 0F;
			this.PageHeader.Name = "PageHeader";
			this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportFooter;
			this.PageHeader.StylePriority.UseBorders = false;
			this.PageHeader.Visible = false;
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
			this.xrLabel54,
			this.xrlEpilog_Tract,
			this.xrlEpilog_Stand,
			this.xrlEpilog_State,
			this.xrlEpilog_County,
			this.xrLabel52,
			this.xrPageInfo5,
			this.xrLabel53,
			this.xrPageInfo6,
			this.xrlEpilogXxxTitle});
			this.EpilogHeader.HeightF = 95.99995F;
			this.EpilogHeader.Name = "EpilogHeader";
			// 
			// xrLabel54
			// 
			this.xrLabel54.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.xrLabel54.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrLabel54.LocationFloat = new DevExpress.Utils.PointFloat(0F, 49.99994F);
			this.xrLabel54.Name = "xrLabel54";
			this.xrLabel54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel54.SizeF = new System.Drawing.SizeF(810.0011F, 23.00002F);
			this.xrLabel54.StylePriority.UseBorders = false;
			this.xrLabel54.StylePriority.UseFont = false;
			this.xrLabel54.StylePriority.UseTextAlignment = false;
			this.xrLabel54.Text = "List of Stands Processed";
			this.xrLabel54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlEpilog_Tract
			// 
			this.xrlEpilog_Tract.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrlEpilog_Tract.LocationFloat = new DevExpress.Utils.PointFloat(0F, 72.99995F);
			this.xrlEpilog_Tract.Name = "xrlEpilog_Tract";
			this.xrlEpilog_Tract.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.xrlEpilog_Tract.SizeF = new System.Drawing.SizeF(245.0002F, 22.99998F);
			this.xrlEpilog_Tract.StylePriority.UseBorders = false;
			this.xrlEpilog_Tract.StylePriority.UsePadding = false;
			this.xrlEpilog_Tract.StylePriority.UseTextAlignment = false;
			this.xrlEpilog_Tract.Text = "Tract";
			this.xrlEpilog_Tract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlEpilog_Stand
			// 
			this.xrlEpilog_Stand.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrlEpilog_Stand.LocationFloat = new DevExpress.Utils.PointFloat(245.0002F, 72.99995F);
			this.xrlEpilog_Stand.Name = "xrlEpilog_Stand";
			this.xrlEpilog_Stand.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.xrlEpilog_Stand.SizeF = new System.Drawing.SizeF(259.9999F, 22.99998F);
			this.xrlEpilog_Stand.StylePriority.UseBorders = false;
			this.xrlEpilog_Stand.StylePriority.UsePadding = false;
			this.xrlEpilog_Stand.StylePriority.UseTextAlignment = false;
			this.xrlEpilog_Stand.Text = "Stand";
			this.xrlEpilog_Stand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlEpilog_State
			// 
			this.xrlEpilog_State.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrlEpilog_State.LocationFloat = new DevExpress.Utils.PointFloat(505.0001F, 72.99995F);
			this.xrlEpilog_State.Name = "xrlEpilog_State";
			this.xrlEpilog_State.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.xrlEpilog_State.SizeF = new System.Drawing.SizeF(69.99994F, 22.99998F);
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
			this.xrlEpilog_County.LocationFloat = new DevExpress.Utils.PointFloat(575.0002F, 72.99995F);
			this.xrlEpilog_County.Name = "xrlEpilog_County";
			this.xrlEpilog_County.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.xrlEpilog_County.SizeF = new System.Drawing.SizeF(235.0009F, 22.99998F);
			this.xrlEpilog_County.StylePriority.UseBorders = false;
			this.xrlEpilog_County.StylePriority.UsePadding = false;
			this.xrlEpilog_County.StylePriority.UseTextAlignment = false;
			this.xrlEpilog_County.Text = "County";
			this.xrlEpilog_County.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrlEpilog_County.WordWrap = false;
			// 
			// xrLabel52
			// 
			this.xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(810.0011F, 49.99994F);
			this.xrLabel52.Name = "xrLabel52";
			this.xrLabel52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel52.SizeF = new System.Drawing.SizeF(64.99994F, 23F);
			this.xrLabel52.StylePriority.UseTextAlignment = false;
			this.xrLabel52.Text = "Page:";
			this.xrLabel52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrPageInfo5
			// 
			this.xrPageInfo5.LocationFloat = new DevExpress.Utils.PointFloat(875.001F, 49.99994F);
			this.xrPageInfo5.Name = "xrPageInfo5";
			this.xrPageInfo5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPageInfo5.SizeF = new System.Drawing.SizeF(124.9985F, 23F);
			this.xrPageInfo5.StylePriority.UseTextAlignment = false;
			this.xrPageInfo5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel53
			// 
			this.xrLabel53.LocationFloat = new DevExpress.Utils.PointFloat(810.0011F, 72.99995F);
			this.xrLabel53.Name = "xrLabel53";
			this.xrLabel53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel53.SizeF = new System.Drawing.SizeF(64.99994F, 23F);
			this.xrLabel53.StylePriority.UseTextAlignment = false;
			this.xrLabel53.Text = "Date:";
			this.xrLabel53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrPageInfo6
			// 
			this.xrPageInfo6.LocationFloat = new DevExpress.Utils.PointFloat(875.001F, 72.99995F);
			this.xrPageInfo6.Name = "xrPageInfo6";
			this.xrPageInfo6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPageInfo6.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
			this.xrPageInfo6.SizeF = new System.Drawing.SizeF(124.9985F, 23F);
			this.xrPageInfo6.StylePriority.UseTextAlignment = false;
			this.xrPageInfo6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrPageInfo6.TextFormatString = "{0:MM/dd/yyyy}";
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
			this.xrlEpilogXxxTitle.Text = "Species, Sort, Grade - {0} by Species, Sort, Grade; Summarized:  Len, Dia Classes";
			this.xrlEpilogXxxTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// MainGroupHeader
			// 
			this.MainGroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel12,
			this.xrlLthsAndDias,
			this.xrLenClass1,
			this.xrLenClass2,
			this.xrLenClass3,
			this.xrLenClass4,
			this.xrLenClass5,
			this.xrLenClass6,
			this.xrLenClass7,
			this.xrLenClass8,
			this.xrLabel6,
			this.xrLabel14,
			this.xrLabel13,
			this.xrXxxMultiMiniPerAcre,
			this.xrNetColHdr,
			this.xrXxxTitle,
			this.xrlNumCount,
			this.xrLabel8,
			this.xrlNumMeasured,
			this.xrLabel10,
			this.xrLabel124,
			this.xrLabel123,
			this.xrLabel122,
			this.xrlNumTrees,
			this.xrlModifiedDate,
			this.xrlNumPlots,
			this.xrPageInfo2,
			this.xrLabel4,
			this.xrLabel3,
			this.xrPageInfo1,
			this.xrlSpeciesTable,
			this.xrlPricesTable,
			this.xrlGradesTable,
			this.xrlSortsTable,
			this.xrlCostsTable,
			this.xrlCruiseDate,
			this.xrlGrownDate,
			this.xrlCounty,
			this.xrlState,
			this.xrlProject,
			this.xrlTract,
			this.xrlStand,
			this.xrlAcres,
			this.xrLabel115,
			this.xrLabel116,
			this.xrLabel117,
			this.xrLabel118,
			this.xrLabel119,
			this.xrLabel120,
			this.xrLabel121,
			this.xrLabel125,
			this.xrLabel126,
			this.xrLabel127,
			this.xrLabel128,
			this.xrLabel129,
			this.xrLabel9,
			this.xrXxxMultiPercentOfNetMini,
			this.xrLabel60,
			this.xrLabel61,
			this.xrGrossColHdr,
			this.xrPercentDef,
			this.xrClass3,
			this.xrClass4,
			this.xrClass7,
			this.xrClass6,
			this.xrXxxTotalNetColHdr,
			this.xrXxxPercentNetMiniColHdr,
			this.xrClass1,
			this.xrClass2,
			this.xrClass5,
			this.xrClass8,
			this.xrLabel2,
			this.xrLabel5,
			this.xrXxxAvgMiniPerLog,
			this.xrLabel7,
			this.xrLabel1,
			this.xrCuFtPerLen,
			this.xrLabel11});
			this.MainGroupHeader.HeightF = 220.0001F;
			this.MainGroupHeader.Name = "MainGroupHeader";
			this.MainGroupHeader.RepeatEveryPage = true;
			this.MainGroupHeader.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.MainHeader_BeforePrint);
			// 
			// xrLabel12
			// 
			this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(355.0001F, 50.00019F);
			this.xrLabel12.Name = "xrLabel12";
			this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel12.SizeF = new System.Drawing.SizeF(80.00006F, 23.00001F);
			this.xrLabel12.StylePriority.UseTextAlignment = false;
			this.xrLabel12.Text = "Lths and Dias:";
			this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrlLthsAndDias
			// 
			this.xrlLthsAndDias.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "LthsAndDiasTable")});
			this.xrlLthsAndDias.LocationFloat = new DevExpress.Utils.PointFloat(435.0002F, 50.00022F);
			this.xrlLthsAndDias.Name = "xrlLthsAndDias";
			this.xrlLthsAndDias.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlLthsAndDias.SizeF = new System.Drawing.SizeF(139.9999F, 23F);
			this.xrlLthsAndDias.StylePriority.UseTextAlignment = false;
			this.xrlLthsAndDias.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLenClass1
			// 
			this.xrLenClass1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrLenClass1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrLenClass1.LocationFloat = new DevExpress.Utils.PointFloat(610.0004F, 205F);
			this.xrLenClass1.Name = "xrLenClass1";
			this.xrLenClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLenClass1.SizeF = new System.Drawing.SizeF(25F, 15F);
			this.xrLenClass1.StylePriority.UseBorders = false;
			this.xrLenClass1.StylePriority.UseFont = false;
			this.xrLenClass1.StylePriority.UseTextAlignment = false;
			this.xrLenClass1.Text = "12-15";
			this.xrLenClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLenClass2
			// 
			this.xrLenClass2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLenClass2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrLenClass2.LocationFloat = new DevExpress.Utils.PointFloat(635.0004F, 205F);
			this.xrLenClass2.Name = "xrLenClass2";
			this.xrLenClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLenClass2.SizeF = new System.Drawing.SizeF(25F, 15F);
			this.xrLenClass2.StylePriority.UseBorders = false;
			this.xrLenClass2.StylePriority.UseFont = false;
			this.xrLenClass2.StylePriority.UseTextAlignment = false;
			this.xrLenClass2.Text = "16-21";
			this.xrLenClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLenClass3
			// 
			this.xrLenClass3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLenClass3.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrLenClass3.LocationFloat = new DevExpress.Utils.PointFloat(660.0004F, 205.0001F);
			this.xrLenClass3.Name = "xrLenClass3";
			this.xrLenClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLenClass3.SizeF = new System.Drawing.SizeF(25F, 15F);
			this.xrLenClass3.StylePriority.UseBorders = false;
			this.xrLenClass3.StylePriority.UseFont = false;
			this.xrLenClass3.StylePriority.UseTextAlignment = false;
			this.xrLenClass3.Text = "22-23";
			this.xrLenClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLenClass4
			// 
			this.xrLenClass4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLenClass4.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrLenClass4.LocationFloat = new DevExpress.Utils.PointFloat(685.0004F, 205F);
			this.xrLenClass4.Name = "xrLenClass4";
			this.xrLenClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLenClass4.SizeF = new System.Drawing.SizeF(25F, 15F);
			this.xrLenClass4.StylePriority.UseBorders = false;
			this.xrLenClass4.StylePriority.UseFont = false;
			this.xrLenClass4.StylePriority.UseTextAlignment = false;
			this.xrLenClass4.Text = "24-27";
			this.xrLenClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLenClass5
			// 
			this.xrLenClass5.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLenClass5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrLenClass5.LocationFloat = new DevExpress.Utils.PointFloat(710.0004F, 205.0001F);
			this.xrLenClass5.Name = "xrLenClass5";
			this.xrLenClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLenClass5.SizeF = new System.Drawing.SizeF(25F, 15F);
			this.xrLenClass5.StylePriority.UseBorders = false;
			this.xrLenClass5.StylePriority.UseFont = false;
			this.xrLenClass5.StylePriority.UseTextAlignment = false;
			this.xrLenClass5.Text = "28-31";
			this.xrLenClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLenClass6
			// 
			this.xrLenClass6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLenClass6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrLenClass6.LocationFloat = new DevExpress.Utils.PointFloat(735.0004F, 205F);
			this.xrLenClass6.Name = "xrLenClass6";
			this.xrLenClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLenClass6.SizeF = new System.Drawing.SizeF(25F, 15F);
			this.xrLenClass6.StylePriority.UseBorders = false;
			this.xrLenClass6.StylePriority.UseFont = false;
			this.xrLenClass6.StylePriority.UseTextAlignment = false;
			this.xrLenClass6.Text = "32-35";
			this.xrLenClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLenClass7
			// 
			this.xrLenClass7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLenClass7.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrLenClass7.LocationFloat = new DevExpress.Utils.PointFloat(760.0004F, 205F);
			this.xrLenClass7.Name = "xrLenClass7";
			this.xrLenClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLenClass7.SizeF = new System.Drawing.SizeF(25F, 15F);
			this.xrLenClass7.StylePriority.UseBorders = false;
			this.xrLenClass7.StylePriority.UseFont = false;
			this.xrLenClass7.StylePriority.UseTextAlignment = false;
			this.xrLenClass7.Text = "36-39";
			this.xrLenClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLenClass8
			// 
			this.xrLenClass8.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLenClass8.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrLenClass8.LocationFloat = new DevExpress.Utils.PointFloat(785.0004F, 205.0001F);
			this.xrLenClass8.Name = "xrLenClass8";
			this.xrLenClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLenClass8.SizeF = new System.Drawing.SizeF(25F, 15F);
			this.xrLenClass8.StylePriority.UseBorders = false;
			this.xrLenClass8.StylePriority.UseFont = false;
			this.xrLenClass8.StylePriority.UseTextAlignment = false;
			this.xrLenClass8.Text = "40+";
			this.xrLenClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel6
			// 
			this.xrLabel6.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrLabel6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(610.0004F, 185F);
			this.xrLabel6.Name = "xrLabel6";
			this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel6.SizeF = new System.Drawing.SizeF(199.9994F, 20F);
			this.xrLabel6.StylePriority.UseBorders = false;
			this.xrLabel6.StylePriority.UseFont = false;
			this.xrLabel6.StylePriority.UseTextAlignment = false;
			this.xrLabel6.Text = "Log Length";
			this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel14
			// 
			this.xrLabel14.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrLabel14.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(330.0001F, 185F);
			this.xrLabel14.Name = "xrLabel14";
			this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel14.SizeF = new System.Drawing.SizeF(280.0001F, 20F);
			this.xrLabel14.StylePriority.UseBorders = false;
			this.xrLabel14.StylePriority.UseFont = false;
			this.xrLabel14.StylePriority.UseTextAlignment = false;
			this.xrLabel14.Text = "Log Scale Dia";
			this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel13
			// 
			this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.xrLabel13.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(809.9998F, 165F);
			this.xrLabel13.Name = "xrLabel13";
			this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel13.SizeF = new System.Drawing.SizeF(134.9998F, 20F);
			this.xrLabel13.StylePriority.UseBorders = false;
			this.xrLabel13.StylePriority.UseFont = false;
			this.xrLabel13.StylePriority.UseTextAlignment = false;
			this.xrLabel13.Text = "Average Log";
			this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrXxxMultiMiniPerAcre
			// 
			this.xrXxxMultiMiniPerAcre.Borders = DevExpress.XtraPrinting.BorderSide.All;
			this.xrXxxMultiMiniPerAcre.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrXxxMultiMiniPerAcre.LocationFloat = new DevExpress.Utils.PointFloat(165F, 165.0001F);
			this.xrXxxMultiMiniPerAcre.Name = "xrXxxMultiMiniPerAcre";
			this.xrXxxMultiMiniPerAcre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrXxxMultiMiniPerAcre.SizeF = new System.Drawing.SizeF(120.0002F, 20F);
			this.xrXxxMultiMiniPerAcre.StylePriority.UseBorders = false;
			this.xrXxxMultiMiniPerAcre.StylePriority.UseFont = false;
			this.xrXxxMultiMiniPerAcre.StylePriority.UseTextAlignment = false;
			this.xrXxxMultiMiniPerAcre.Text = "{2} per Acre";
			this.xrXxxMultiMiniPerAcre.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrNetColHdr
			// 
			this.xrNetColHdr.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrNetColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(245.0001F, 185.0001F);
			this.xrNetColHdr.Name = "xrNetColHdr";
			this.xrNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrNetColHdr.SizeF = new System.Drawing.SizeF(40F, 35F);
			this.xrNetColHdr.StylePriority.UseBorders = false;
			this.xrNetColHdr.StylePriority.UseFont = false;
			this.xrNetColHdr.StylePriority.UseTextAlignment = false;
			this.xrNetColHdr.Text = "Net";
			this.xrNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrXxxTitle
			// 
			this.xrXxxTitle.Font = new DevExpress.Drawing.DXFont("Times New Roman", 13F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.xrXxxTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xrXxxTitle.Name = "xrXxxTitle";
			this.xrXxxTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrXxxTitle.SizeF = new System.Drawing.SizeF(999.9996F, 50F);
			this.xrXxxTitle.StylePriority.UseFont = false;
			this.xrXxxTitle.StylePriority.UseTextAlignment = false;
			this.xrXxxTitle.Text = "Species, Sort, Grade - {0} by Species, Sort, Grade; Summarized:  Len, Dia Classes";
			this.xrXxxTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrlNumCount
			// 
			this.xrlNumCount.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "nCountTrees")});
			this.xrlNumCount.LocationFloat = new DevExpress.Utils.PointFloat(435.0004F, 142F);
			this.xrlNumCount.Name = "xrlNumCount";
			this.xrlNumCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlNumCount.SizeF = new System.Drawing.SizeF(139.9996F, 23F);
			this.xrlNumCount.StylePriority.UseTextAlignment = false;
			this.xrlNumCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel8
			// 
			this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(355.0001F, 142F);
			this.xrLabel8.Name = "xrLabel8";
			this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel8.SizeF = new System.Drawing.SizeF(80.00031F, 23F);
			this.xrLabel8.StylePriority.UseTextAlignment = false;
			this.xrLabel8.Text = "# Count Trees:";
			this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrlNumMeasured
			// 
			this.xrlNumMeasured.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "nMeasuredTrees")});
			this.xrlNumMeasured.LocationFloat = new DevExpress.Utils.PointFloat(435.0004F, 119F);
			this.xrlNumMeasured.Name = "xrlNumMeasured";
			this.xrlNumMeasured.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlNumMeasured.SizeF = new System.Drawing.SizeF(139.9996F, 22.99998F);
			this.xrlNumMeasured.StylePriority.UseTextAlignment = false;
			this.xrlNumMeasured.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel10
			// 
			this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(355.0001F, 119F);
			this.xrLabel10.Name = "xrLabel10";
			this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel10.SizeF = new System.Drawing.SizeF(80.00031F, 22.99998F);
			this.xrLabel10.StylePriority.UseTextAlignment = false;
			this.xrLabel10.Text = "# Meas Trees:";
			this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel124
			// 
			this.xrLabel124.LocationFloat = new DevExpress.Utils.PointFloat(355.0001F, 96.00016F);
			this.xrLabel124.Name = "xrLabel124";
			this.xrLabel124.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel124.SizeF = new System.Drawing.SizeF(80.00031F, 23.00001F);
			this.xrLabel124.StylePriority.UseTextAlignment = false;
			this.xrLabel124.Text = "# Trees:";
			this.xrLabel124.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel123
			// 
			this.xrLabel123.LocationFloat = new DevExpress.Utils.PointFloat(355.0001F, 73.00021F);
			this.xrLabel123.Name = "xrLabel123";
			this.xrLabel123.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel123.SizeF = new System.Drawing.SizeF(80.00031F, 23.00001F);
			this.xrLabel123.StylePriority.UseTextAlignment = false;
			this.xrLabel123.Text = "# Plots:";
			this.xrLabel123.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel122
			// 
			this.xrLabel122.LocationFloat = new DevExpress.Utils.PointFloat(810.001F, 142F);
			this.xrLabel122.Name = "xrLabel122";
			this.xrLabel122.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel122.SizeF = new System.Drawing.SizeF(64.99969F, 23.00002F);
			this.xrLabel122.StylePriority.UseTextAlignment = false;
			this.xrLabel122.Text = "Edited:";
			this.xrLabel122.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrlNumTrees
			// 
			this.xrlNumTrees.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "nTrees")});
			this.xrlNumTrees.LocationFloat = new DevExpress.Utils.PointFloat(435.0004F, 96.0002F);
			this.xrlNumTrees.Name = "xrlNumTrees";
			this.xrlNumTrees.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlNumTrees.SizeF = new System.Drawing.SizeF(139.9996F, 22.99997F);
			this.xrlNumTrees.StylePriority.UseTextAlignment = false;
			this.xrlNumTrees.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlModifiedDate
			// 
			this.xrlModifiedDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "ModifiedDate", "{0:MM/dd/yyyy}")});
			this.xrlModifiedDate.LocationFloat = new DevExpress.Utils.PointFloat(875.001F, 142F);
			this.xrlModifiedDate.Name = "xrlModifiedDate";
			this.xrlModifiedDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlModifiedDate.SizeF = new System.Drawing.SizeF(124.999F, 23.00002F);
			this.xrlModifiedDate.StylePriority.UseTextAlignment = false;
			this.xrlModifiedDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlNumPlots
			// 
			this.xrlNumPlots.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "nPlots", "{0:#,#}")});
			this.xrlNumPlots.LocationFloat = new DevExpress.Utils.PointFloat(435.0004F, 73.00014F);
			this.xrlNumPlots.Name = "xrlNumPlots";
			this.xrlNumPlots.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlNumPlots.SizeF = new System.Drawing.SizeF(139.9996F, 23F);
			this.xrlNumPlots.StylePriority.UseTextAlignment = false;
			this.xrlNumPlots.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrPageInfo2
			// 
			this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(875.0008F, 72.99995F);
			this.xrPageInfo2.Name = "xrPageInfo2";
			this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
			this.xrPageInfo2.SizeF = new System.Drawing.SizeF(124.9987F, 23F);
			this.xrPageInfo2.StylePriority.UseTextAlignment = false;
			this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrPageInfo2.TextFormatString = "{0:MM/dd/yyyy}";
			// 
			// xrLabel4
			// 
			this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(810.0009F, 49.99994F);
			this.xrLabel4.Name = "xrLabel4";
			this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel4.SizeF = new System.Drawing.SizeF(65.00006F, 23F);
			this.xrLabel4.StylePriority.UseTextAlignment = false;
			this.xrLabel4.Text = "Page:";
			this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel3
			// 
			this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(810.0009F, 72.99995F);
			this.xrLabel3.Name = "xrLabel3";
			this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel3.SizeF = new System.Drawing.SizeF(65.00012F, 23F);
			this.xrLabel3.StylePriority.UseTextAlignment = false;
			this.xrLabel3.Text = "Date:";
			this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrPageInfo1
			// 
			this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(875.0008F, 49.99997F);
			this.xrPageInfo1.Name = "xrPageInfo1";
			this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPageInfo1.SizeF = new System.Drawing.SizeF(124.9987F, 23F);
			this.xrPageInfo1.StylePriority.UseTextAlignment = false;
			this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlSpeciesTable
			// 
			this.xrlSpeciesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "SpeciesTable")});
			this.xrlSpeciesTable.LocationFloat = new DevExpress.Utils.PointFloat(635.001F, 50F);
			this.xrlSpeciesTable.Name = "xrlSpeciesTable";
			this.xrlSpeciesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlSpeciesTable.SizeF = new System.Drawing.SizeF(175F, 23F);
			this.xrlSpeciesTable.StylePriority.UseTextAlignment = false;
			this.xrlSpeciesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlPricesTable
			// 
			this.xrlPricesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "PricesTable")});
			this.xrlPricesTable.LocationFloat = new DevExpress.Utils.PointFloat(635.0004F, 119F);
			this.xrlPricesTable.Name = "xrlPricesTable";
			this.xrlPricesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlPricesTable.SizeF = new System.Drawing.SizeF(175F, 22.99998F);
			this.xrlPricesTable.StylePriority.UseTextAlignment = false;
			this.xrlPricesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlGradesTable
			// 
			this.xrlGradesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "GradesTable")});
			this.xrlGradesTable.LocationFloat = new DevExpress.Utils.PointFloat(635.001F, 96.00004F);
			this.xrlGradesTable.Name = "xrlGradesTable";
			this.xrlGradesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlGradesTable.SizeF = new System.Drawing.SizeF(175F, 23.00002F);
			this.xrlGradesTable.StylePriority.UseTextAlignment = false;
			this.xrlGradesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlSortsTable
			// 
			this.xrlSortsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "SortsTable")});
			this.xrlSortsTable.LocationFloat = new DevExpress.Utils.PointFloat(635.001F, 73.00008F);
			this.xrlSortsTable.Name = "xrlSortsTable";
			this.xrlSortsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlSortsTable.SizeF = new System.Drawing.SizeF(175F, 22.99999F);
			this.xrlSortsTable.StylePriority.UseTextAlignment = false;
			this.xrlSortsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlCostsTable
			// 
			this.xrlCostsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "CostsTable")});
			this.xrlCostsTable.LocationFloat = new DevExpress.Utils.PointFloat(635.0004F, 142F);
			this.xrlCostsTable.Name = "xrlCostsTable";
			this.xrlCostsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlCostsTable.SizeF = new System.Drawing.SizeF(175F, 23.00002F);
			this.xrlCostsTable.StylePriority.UseTextAlignment = false;
			this.xrlCostsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlCruiseDate
			// 
			this.xrlCruiseDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "CruiseDate", "{0:MM/dd/yyyy}")});
			this.xrlCruiseDate.LocationFloat = new DevExpress.Utils.PointFloat(875.001F, 95.99991F);
			this.xrlCruiseDate.Name = "xrlCruiseDate";
			this.xrlCruiseDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlCruiseDate.SizeF = new System.Drawing.SizeF(124.999F, 23.00001F);
			this.xrlCruiseDate.StylePriority.UseTextAlignment = false;
			this.xrlCruiseDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlGrownDate
			// 
			this.xrlGrownDate.LocationFloat = new DevExpress.Utils.PointFloat(875.0008F, 119.0002F);
			this.xrlGrownDate.Name = "xrlGrownDate";
			this.xrlGrownDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlGrownDate.SizeF = new System.Drawing.SizeF(124.999F, 23.00002F);
			this.xrlGrownDate.StylePriority.UseTextAlignment = false;
			this.xrlGrownDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrlGrownDate.Visible = false;
			// 
			// xrlCounty
			// 
			this.xrlCounty.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "County")});
			this.xrlCounty.LocationFloat = new DevExpress.Utils.PointFloat(125.0003F, 49.99994F);
			this.xrlCounty.Name = "xrlCounty";
			this.xrlCounty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlCounty.SizeF = new System.Drawing.SizeF(229.9998F, 23F);
			this.xrlCounty.StylePriority.UseTextAlignment = false;
			this.xrlCounty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlState
			// 
			this.xrlState.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "State")});
			this.xrlState.LocationFloat = new DevExpress.Utils.PointFloat(95.00021F, 49.99994F);
			this.xrlState.Name = "xrlState";
			this.xrlState.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlState.SizeF = new System.Drawing.SizeF(30.00005F, 23F);
			this.xrlState.StylePriority.UseTextAlignment = false;
			this.xrlState.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlProject
			// 
			this.xrlProject.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectName")});
			this.xrlProject.LocationFloat = new DevExpress.Utils.PointFloat(95.00021F, 73.00008F);
			this.xrlProject.Name = "xrlProject";
			this.xrlProject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlProject.SizeF = new System.Drawing.SizeF(259.9998F, 23F);
			this.xrlProject.StylePriority.UseTextAlignment = false;
			this.xrlProject.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlTract
			// 
			this.xrlTract.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "TractName")});
			this.xrlTract.LocationFloat = new DevExpress.Utils.PointFloat(95.00021F, 96.00004F);
			this.xrlTract.Name = "xrlTract";
			this.xrlTract.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlTract.SizeF = new System.Drawing.SizeF(259.9998F, 23.00001F);
			this.xrlTract.StylePriority.UseTextAlignment = false;
			this.xrlTract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlStand
			// 
			this.xrlStand.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "StandName")});
			this.xrlStand.LocationFloat = new DevExpress.Utils.PointFloat(95.00021F, 119F);
			this.xrlStand.Name = "xrlStand";
			this.xrlStand.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlStand.SizeF = new System.Drawing.SizeF(259.9998F, 22.99998F);
			this.xrlStand.StylePriority.UseTextAlignment = false;
			this.xrlStand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrlAcres
			// 
			this.xrlAcres.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
			new DevExpress.XtraReports.UI.XRBinding("Text", null, "Acres", "{0:n2}")});
			this.xrlAcres.LocationFloat = new DevExpress.Utils.PointFloat(95.00021F, 142F);
			this.xrlAcres.Name = "xrlAcres";
			this.xrlAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrlAcres.SizeF = new System.Drawing.SizeF(69.99995F, 23F);
			this.xrlAcres.StylePriority.UseTextAlignment = false;
			this.xrlAcres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel115
			// 
			this.xrLabel115.LocationFloat = new DevExpress.Utils.PointFloat(575.0002F, 49.99997F);
			this.xrLabel115.Name = "xrLabel115";
			this.xrLabel115.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel115.SizeF = new System.Drawing.SizeF(60.00012F, 23.00001F);
			this.xrLabel115.StylePriority.UseTextAlignment = false;
			this.xrLabel115.Text = "Species:";
			this.xrLabel115.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel116
			// 
			this.xrLabel116.LocationFloat = new DevExpress.Utils.PointFloat(575.0002F, 73.00008F);
			this.xrLabel116.Name = "xrLabel116";
			this.xrLabel116.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel116.SizeF = new System.Drawing.SizeF(60.00012F, 23F);
			this.xrLabel116.StylePriority.UseTextAlignment = false;
			this.xrLabel116.Text = "Sort:";
			this.xrLabel116.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel117
			// 
			this.xrLabel117.LocationFloat = new DevExpress.Utils.PointFloat(575.0002F, 96.00004F);
			this.xrLabel117.Name = "xrLabel117";
			this.xrLabel117.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel117.SizeF = new System.Drawing.SizeF(60.00012F, 23.00001F);
			this.xrLabel117.StylePriority.UseTextAlignment = false;
			this.xrLabel117.Text = "Grade:";
			this.xrLabel117.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel118
			// 
			this.xrLabel118.LocationFloat = new DevExpress.Utils.PointFloat(575.0002F, 119F);
			this.xrLabel118.Name = "xrLabel118";
			this.xrLabel118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel118.SizeF = new System.Drawing.SizeF(60.00012F, 22.99998F);
			this.xrLabel118.StylePriority.UseTextAlignment = false;
			this.xrLabel118.Text = "Price:";
			this.xrLabel118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel119
			// 
			this.xrLabel119.LocationFloat = new DevExpress.Utils.PointFloat(575.0002F, 142F);
			this.xrLabel119.Name = "xrLabel119";
			this.xrLabel119.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel119.SizeF = new System.Drawing.SizeF(60.00012F, 23F);
			this.xrLabel119.StylePriority.UseTextAlignment = false;
			this.xrLabel119.Text = "Cost:";
			this.xrLabel119.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel120
			// 
			this.xrLabel120.LocationFloat = new DevExpress.Utils.PointFloat(810.0009F, 95.99991F);
			this.xrLabel120.Name = "xrLabel120";
			this.xrLabel120.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel120.SizeF = new System.Drawing.SizeF(65.00012F, 23.00002F);
			this.xrLabel120.StylePriority.UseTextAlignment = false;
			this.xrLabel120.Text = "Cruised:";
			this.xrLabel120.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel121
			// 
			this.xrLabel121.LocationFloat = new DevExpress.Utils.PointFloat(810.001F, 119F);
			this.xrLabel121.Multiline = true;
			this.xrLabel121.Name = "xrLabel121";
			this.xrLabel121.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.xrLabel121.SizeF = new System.Drawing.SizeF(64.99969F, 22.99998F);
			this.xrLabel121.StylePriority.UsePadding = false;
			this.xrLabel121.StylePriority.UseTextAlignment = false;
			this.xrLabel121.Text = "Grown:";
			this.xrLabel121.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel125
			// 
			this.xrLabel125.LocationFloat = new DevExpress.Utils.PointFloat(0F, 142F);
			this.xrLabel125.Name = "xrLabel125";
			this.xrLabel125.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel125.SizeF = new System.Drawing.SizeF(95.00021F, 23F);
			this.xrLabel125.StylePriority.UseTextAlignment = false;
			this.xrLabel125.Text = "Acres:";
			this.xrLabel125.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel126
			// 
			this.xrLabel126.LocationFloat = new DevExpress.Utils.PointFloat(0F, 119F);
			this.xrLabel126.Name = "xrLabel126";
			this.xrLabel126.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel126.SizeF = new System.Drawing.SizeF(95.00021F, 22.99998F);
			this.xrLabel126.StylePriority.UseTextAlignment = false;
			this.xrLabel126.Text = "Stand:";
			this.xrLabel126.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel127
			// 
			this.xrLabel127.LocationFloat = new DevExpress.Utils.PointFloat(0F, 96.00004F);
			this.xrLabel127.Name = "xrLabel127";
			this.xrLabel127.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel127.SizeF = new System.Drawing.SizeF(95.00021F, 23F);
			this.xrLabel127.StylePriority.UseTextAlignment = false;
			this.xrLabel127.Text = "Tract:";
			this.xrLabel127.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel128
			// 
			this.xrLabel128.LocationFloat = new DevExpress.Utils.PointFloat(0F, 73.00018F);
			this.xrLabel128.Name = "xrLabel128";
			this.xrLabel128.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel128.SizeF = new System.Drawing.SizeF(95.00021F, 23F);
			this.xrLabel128.StylePriority.UseTextAlignment = false;
			this.xrLabel128.Text = "Project:";
			this.xrLabel128.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel129
			// 
			this.xrLabel129.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
			this.xrLabel129.Name = "xrLabel129";
			this.xrLabel129.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel129.SizeF = new System.Drawing.SizeF(95.00021F, 23F);
			this.xrLabel129.StylePriority.UseTextAlignment = false;
			this.xrLabel129.Text = "State, County:";
			this.xrLabel129.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel9
			// 
			this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(165.0002F, 142F);
			this.xrLabel9.Name = "xrLabel9";
			this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel9.SizeF = new System.Drawing.SizeF(189.9999F, 23F);
			this.xrLabel9.StylePriority.UseTextAlignment = false;
			this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrXxxMultiPercentOfNetMini
			// 
			this.xrXxxMultiPercentOfNetMini.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrXxxMultiPercentOfNetMini.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrXxxMultiPercentOfNetMini.LocationFloat = new DevExpress.Utils.PointFloat(330.0001F, 165F);
			this.xrXxxMultiPercentOfNetMini.Name = "xrXxxMultiPercentOfNetMini";
			this.xrXxxMultiPercentOfNetMini.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrXxxMultiPercentOfNetMini.SizeF = new System.Drawing.SizeF(479.9997F, 20F);
			this.xrXxxMultiPercentOfNetMini.StylePriority.UseBorders = false;
			this.xrXxxMultiPercentOfNetMini.StylePriority.UseFont = false;
			this.xrXxxMultiPercentOfNetMini.StylePriority.UseTextAlignment = false;
			this.xrXxxMultiPercentOfNetMini.Text = "Percent (%) of Net {2} Volume";
			this.xrXxxMultiPercentOfNetMini.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel60
			// 
			this.xrLabel60.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrLabel60.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel60.LocationFloat = new DevExpress.Utils.PointFloat(0F, 165F);
			this.xrLabel60.Name = "xrLabel60";
			this.xrLabel60.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.xrLabel60.SizeF = new System.Drawing.SizeF(40F, 55.00002F);
			this.xrLabel60.StylePriority.UseBorders = false;
			this.xrLabel60.StylePriority.UseFont = false;
			this.xrLabel60.StylePriority.UsePadding = false;
			this.xrLabel60.StylePriority.UseTextAlignment = false;
			this.xrLabel60.Text = "Species";
			this.xrLabel60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrLabel61
			// 
			this.xrLabel61.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrLabel61.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel61.LocationFloat = new DevExpress.Utils.PointFloat(65.00015F, 165F);
			this.xrLabel61.Name = "xrLabel61";
			this.xrLabel61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel61.SizeF = new System.Drawing.SizeF(30F, 55.00002F);
			this.xrLabel61.StylePriority.UseBorders = false;
			this.xrLabel61.StylePriority.UseFont = false;
			this.xrLabel61.StylePriority.UseTextAlignment = false;
			this.xrLabel61.Text = "Srt";
			this.xrLabel61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrGrossColHdr
			// 
			this.xrGrossColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrGrossColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrGrossColHdr.LocationFloat = new DevExpress.Utils.PointFloat(205.0001F, 185F);
			this.xrGrossColHdr.Name = "xrGrossColHdr";
			this.xrGrossColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrGrossColHdr.SizeF = new System.Drawing.SizeF(40F, 35F);
			this.xrGrossColHdr.StylePriority.UseBorders = false;
			this.xrGrossColHdr.StylePriority.UseFont = false;
			this.xrGrossColHdr.StylePriority.UseTextAlignment = false;
			this.xrGrossColHdr.Text = "Gross";
			this.xrGrossColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrPercentDef
			// 
			this.xrPercentDef.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrPercentDef.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrPercentDef.LocationFloat = new DevExpress.Utils.PointFloat(165.0002F, 185F);
			this.xrPercentDef.Name = "xrPercentDef";
			this.xrPercentDef.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPercentDef.SizeF = new System.Drawing.SizeF(39.99998F, 35.00002F);
			this.xrPercentDef.StylePriority.UseBorders = false;
			this.xrPercentDef.StylePriority.UseFont = false;
			this.xrPercentDef.StylePriority.UseTextAlignment = false;
			this.xrPercentDef.Text = "% Def";
			this.xrPercentDef.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrClass3
			// 
			this.xrClass3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrClass3.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrClass3.LocationFloat = new DevExpress.Utils.PointFloat(400.0002F, 205F);
			this.xrClass3.Name = "xrClass3";
			this.xrClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrClass3.SizeF = new System.Drawing.SizeF(35F, 15F);
			this.xrClass3.StylePriority.UseBorders = false;
			this.xrClass3.StylePriority.UseFont = false;
			this.xrClass3.StylePriority.UseTextAlignment = false;
			this.xrClass3.Text = "8-11";
			this.xrClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrClass4
			// 
			this.xrClass4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrClass4.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrClass4.LocationFloat = new DevExpress.Utils.PointFloat(435.0002F, 205F);
			this.xrClass4.Name = "xrClass4";
			this.xrClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrClass4.SizeF = new System.Drawing.SizeF(35F, 15F);
			this.xrClass4.StylePriority.UseBorders = false;
			this.xrClass4.StylePriority.UseFont = false;
			this.xrClass4.StylePriority.UseTextAlignment = false;
			this.xrClass4.Text = "12-15";
			this.xrClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrClass7
			// 
			this.xrClass7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrClass7.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrClass7.LocationFloat = new DevExpress.Utils.PointFloat(540.0001F, 205F);
			this.xrClass7.Name = "xrClass7";
			this.xrClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrClass7.SizeF = new System.Drawing.SizeF(35F, 15F);
			this.xrClass7.StylePriority.UseBorders = false;
			this.xrClass7.StylePriority.UseFont = false;
			this.xrClass7.StylePriority.UseTextAlignment = false;
			this.xrClass7.Text = "24-29";
			this.xrClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrClass6
			// 
			this.xrClass6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrClass6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrClass6.LocationFloat = new DevExpress.Utils.PointFloat(505.0001F, 205F);
			this.xrClass6.Name = "xrClass6";
			this.xrClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrClass6.SizeF = new System.Drawing.SizeF(35F, 15F);
			this.xrClass6.StylePriority.UseBorders = false;
			this.xrClass6.StylePriority.UseFont = false;
			this.xrClass6.StylePriority.UseTextAlignment = false;
			this.xrClass6.Text = "20-23";
			this.xrClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrXxxTotalNetColHdr
			// 
			this.xrXxxTotalNetColHdr.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrXxxTotalNetColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrXxxTotalNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(285.0002F, 165F);
			this.xrXxxTotalNetColHdr.Name = "xrXxxTotalNetColHdr";
			this.xrXxxTotalNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrXxxTotalNetColHdr.SizeF = new System.Drawing.SizeF(44.99988F, 55.00012F);
			this.xrXxxTotalNetColHdr.StylePriority.UseBorders = false;
			this.xrXxxTotalNetColHdr.StylePriority.UseFont = false;
			this.xrXxxTotalNetColHdr.StylePriority.UseTextAlignment = false;
			this.xrXxxTotalNetColHdr.Text = "Total Net {0}";
			this.xrXxxTotalNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrXxxPercentNetMiniColHdr
			// 
			this.xrXxxPercentNetMiniColHdr.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrXxxPercentNetMiniColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrXxxPercentNetMiniColHdr.LocationFloat = new DevExpress.Utils.PointFloat(125.0001F, 165.0001F);
			this.xrXxxPercentNetMiniColHdr.Name = "xrXxxPercentNetMiniColHdr";
			this.xrXxxPercentNetMiniColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrXxxPercentNetMiniColHdr.SizeF = new System.Drawing.SizeF(40F, 55.00002F);
			this.xrXxxPercentNetMiniColHdr.StylePriority.UseBorders = false;
			this.xrXxxPercentNetMiniColHdr.StylePriority.UseFont = false;
			this.xrXxxPercentNetMiniColHdr.StylePriority.UseTextAlignment = false;
			this.xrXxxPercentNetMiniColHdr.Text = "% Net {2}";
			this.xrXxxPercentNetMiniColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrClass1
			// 
			this.xrClass1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrClass1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrClass1.LocationFloat = new DevExpress.Utils.PointFloat(330.0002F, 205F);
			this.xrClass1.Name = "xrClass1";
			this.xrClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrClass1.SizeF = new System.Drawing.SizeF(35F, 15F);
			this.xrClass1.StylePriority.UseBorders = false;
			this.xrClass1.StylePriority.UseFont = false;
			this.xrClass1.StylePriority.UseTextAlignment = false;
			this.xrClass1.Text = "0-5";
			this.xrClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrClass2
			// 
			this.xrClass2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrClass2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrClass2.LocationFloat = new DevExpress.Utils.PointFloat(365.0002F, 205F);
			this.xrClass2.Name = "xrClass2";
			this.xrClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrClass2.SizeF = new System.Drawing.SizeF(35F, 15F);
			this.xrClass2.StylePriority.UseBorders = false;
			this.xrClass2.StylePriority.UseFont = false;
			this.xrClass2.StylePriority.UseTextAlignment = false;
			this.xrClass2.Text = "6-7";
			this.xrClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrClass5
			// 
			this.xrClass5.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrClass5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrClass5.LocationFloat = new DevExpress.Utils.PointFloat(470.0002F, 205F);
			this.xrClass5.Name = "xrClass5";
			this.xrClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrClass5.SizeF = new System.Drawing.SizeF(35F, 15F);
			this.xrClass5.StylePriority.UseBorders = false;
			this.xrClass5.StylePriority.UseFont = false;
			this.xrClass5.StylePriority.UseTextAlignment = false;
			this.xrClass5.Text = "16-19";
			this.xrClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrClass8
			// 
			this.xrClass8.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrClass8.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrClass8.LocationFloat = new DevExpress.Utils.PointFloat(575.0002F, 205F);
			this.xrClass8.Name = "xrClass8";
			this.xrClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrClass8.SizeF = new System.Drawing.SizeF(35F, 15F);
			this.xrClass8.StylePriority.UseBorders = false;
			this.xrClass8.StylePriority.UseFont = false;
			this.xrClass8.StylePriority.UseTextAlignment = false;
			this.xrClass8.Text = "30+";
			this.xrClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrLabel2
			// 
			this.xrLabel2.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrLabel2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(95.00015F, 165F);
			this.xrLabel2.Name = "xrLabel2";
			this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel2.SizeF = new System.Drawing.SizeF(29.99998F, 55.00002F);
			this.xrLabel2.StylePriority.UseBorders = false;
			this.xrLabel2.StylePriority.UseFont = false;
			this.xrLabel2.StylePriority.UseTextAlignment = false;
			this.xrLabel2.Text = "Grd";
			this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrLabel5
			// 
			this.xrLabel5.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrLabel5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(40.00015F, 165F);
			this.xrLabel5.Name = "xrLabel5";
			this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel5.SizeF = new System.Drawing.SizeF(25F, 55F);
			this.xrLabel5.StylePriority.UseBorders = false;
			this.xrLabel5.StylePriority.UseFont = false;
			this.xrLabel5.StylePriority.UseTextAlignment = false;
			this.xrLabel5.Text = "Stat";
			this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrXxxAvgMiniPerLog
			// 
			this.xrXxxAvgMiniPerLog.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrXxxAvgMiniPerLog.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrXxxAvgMiniPerLog.LocationFloat = new DevExpress.Utils.PointFloat(875.0004F, 185F);
			this.xrXxxAvgMiniPerLog.Name = "xrXxxAvgMiniPerLog";
			this.xrXxxAvgMiniPerLog.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrXxxAvgMiniPerLog.SizeF = new System.Drawing.SizeF(35F, 35.00002F);
			this.xrXxxAvgMiniPerLog.StylePriority.UseBorders = false;
			this.xrXxxAvgMiniPerLog.StylePriority.UseFont = false;
			this.xrXxxAvgMiniPerLog.StylePriority.UseTextAlignment = false;
			this.xrXxxAvgMiniPerLog.Text = "{2}";
			this.xrXxxAvgMiniPerLog.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrLabel7
			// 
			this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.xrLabel7.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(840.0004F, 185F);
			this.xrLabel7.Name = "xrLabel7";
			this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel7.SizeF = new System.Drawing.SizeF(35F, 35.00002F);
			this.xrLabel7.StylePriority.UseBorders = false;
			this.xrLabel7.StylePriority.UseFont = false;
			this.xrLabel7.StylePriority.UseTextAlignment = false;
			this.xrLabel7.Text = "Dia (In)";
			this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrLabel1
			// 
			this.xrLabel1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(810.0004F, 185F);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel1.SizeF = new System.Drawing.SizeF(30F, 35.00002F);
			this.xrLabel1.StylePriority.UseBorders = false;
			this.xrLabel1.StylePriority.UseFont = false;
			this.xrLabel1.StylePriority.UseTextAlignment = false;
			this.xrLabel1.Text = "Len (Ft)";
			this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrCuFtPerLen
			// 
			this.xrCuFtPerLen.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrCuFtPerLen.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrCuFtPerLen.LocationFloat = new DevExpress.Utils.PointFloat(910.0004F, 185F);
			this.xrCuFtPerLen.Name = "xrCuFtPerLen";
			this.xrCuFtPerLen.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrCuFtPerLen.SizeF = new System.Drawing.SizeF(35F, 35.00002F);
			this.xrCuFtPerLen.StylePriority.UseBorders = false;
			this.xrCuFtPerLen.StylePriority.UseFont = false;
			this.xrCuFtPerLen.StylePriority.UseTextAlignment = false;
			this.xrCuFtPerLen.Text = "CuFt / Len";
			this.xrCuFtPerLen.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// xrLabel11
			// 
			this.xrLabel11.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.xrLabel11.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
			this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(945.0005F, 165F);
			this.xrLabel11.Name = "xrLabel11";
			this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(22, 2, 0, 0, 100F);
			this.xrLabel11.SizeF = new System.Drawing.SizeF(54.99951F, 55F);
			this.xrLabel11.StylePriority.UseBorders = false;
			this.xrLabel11.StylePriority.UseFont = false;
			this.xrLabel11.StylePriority.UsePadding = false;
			this.xrLabel11.StylePriority.UseTextAlignment = false;
			this.xrLabel11.Text = "Logs  /Acre";
			this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			// 
			// SpeciesSortGradeReport
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.Detail,
			this.TopMargin,
			this.BottomMargin,
			this.PageHeader,
			this.EpilogReport,
			this.MainGroupHeader});
			this.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
			new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
			this.Landscape = true;
			this.Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
			this.PageHeight = 850;
			this.PageWidth = 1100;
			this.Version = "23.2";
			this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.LogStockSortGradeReport_DataSourceDemanded);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
		private DevExpress.XtraReports.UI.DetailReportBand EpilogReport;
		private DevExpress.XtraReports.UI.DetailBand epilogBand;
		private DevExpress.XtraReports.UI.ReportHeaderBand EpilogHeader;
		private DevExpress.XtraReports.UI.XRLabel xrLabel54;
		private DevExpress.XtraReports.UI.XRLabel xrlEpilog_Tract;
		private DevExpress.XtraReports.UI.XRLabel xrlEpilog_Stand;
		private DevExpress.XtraReports.UI.XRLabel xrlEpilog_State;
		private DevExpress.XtraReports.UI.XRLabel xrlEpilog_County;
		private DevExpress.XtraReports.UI.XRLabel xrLabel52;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo5;
		private DevExpress.XtraReports.UI.XRLabel xrLabel53;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo6;
		private DevExpress.XtraReports.UI.XRLabel xrlEpilogXxxTitle;
		private DevExpress.XtraReports.UI.GroupHeaderBand MainGroupHeader;
		private DevExpress.XtraReports.UI.XRLabel xrXxxTitle;
		private DevExpress.XtraReports.UI.XRLabel xrlNumCount;
		private DevExpress.XtraReports.UI.XRLabel xrLabel8;
		private DevExpress.XtraReports.UI.XRLabel xrlNumMeasured;
		private DevExpress.XtraReports.UI.XRLabel xrLabel10;
		private DevExpress.XtraReports.UI.XRLabel xrLabel124;
		private DevExpress.XtraReports.UI.XRLabel xrLabel123;
		private DevExpress.XtraReports.UI.XRLabel xrLabel122;
		private DevExpress.XtraReports.UI.XRLabel xrlNumTrees;
		private DevExpress.XtraReports.UI.XRLabel xrlModifiedDate;
		private DevExpress.XtraReports.UI.XRLabel xrlNumPlots;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
		private DevExpress.XtraReports.UI.XRLabel xrLabel4;
		private DevExpress.XtraReports.UI.XRLabel xrLabel3;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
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
		private DevExpress.XtraReports.UI.XRLabel xrLabel9;
		private DevExpress.XtraReports.UI.XRLabel xrXxxMultiPercentOfNetMini;
		private DevExpress.XtraReports.UI.XRLabel xrLabel60;
		private DevExpress.XtraReports.UI.XRLabel xrLabel61;
		private DevExpress.XtraReports.UI.XRLabel xrGrossColHdr;
		private DevExpress.XtraReports.UI.XRLabel xrPercentDef;
		private DevExpress.XtraReports.UI.XRLabel xrClass3;
		private DevExpress.XtraReports.UI.XRLabel xrClass4;
		private DevExpress.XtraReports.UI.XRLabel xrClass7;
		private DevExpress.XtraReports.UI.XRLabel xrClass6;
		private DevExpress.XtraReports.UI.XRLabel xrXxxTotalNetColHdr;
		private DevExpress.XtraReports.UI.XRLabel xrXxxPercentNetMiniColHdr;
		private DevExpress.XtraReports.UI.XRLabel xrClass1;
		private DevExpress.XtraReports.UI.XRLabel xrClass2;
		private DevExpress.XtraReports.UI.XRLabel xrClass5;
		private DevExpress.XtraReports.UI.XRLabel xrClass8;
		private DevExpress.XtraReports.UI.XRLabel xrLabel2;
		private DevExpress.XtraReports.UI.XRLabel xrLabel5;
		private DevExpress.XtraReports.UI.XRLabel xrXxxAvgMiniPerLog;
		private DevExpress.XtraReports.UI.XRLabel xrLabel7;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private DevExpress.XtraReports.UI.XRLabel xrCuFtPerLen;
		private DevExpress.XtraReports.UI.XRLabel xrLabel11;
		private DevExpress.XtraReports.UI.XRLabel xrNetColHdr;
		private DevExpress.XtraReports.UI.XRLabel xrXxxMultiMiniPerAcre;
		private DevExpress.XtraReports.UI.XRLabel xrLenClass1;
		private DevExpress.XtraReports.UI.XRLabel xrLenClass2;
		private DevExpress.XtraReports.UI.XRLabel xrLenClass3;
		private DevExpress.XtraReports.UI.XRLabel xrLenClass4;
		private DevExpress.XtraReports.UI.XRLabel xrLenClass5;
		private DevExpress.XtraReports.UI.XRLabel xrLenClass6;
		private DevExpress.XtraReports.UI.XRLabel xrLenClass7;
		private DevExpress.XtraReports.UI.XRLabel xrLenClass8;
		private DevExpress.XtraReports.UI.XRLabel xrLabel6;
		private DevExpress.XtraReports.UI.XRLabel xrLabel14;
		private DevExpress.XtraReports.UI.XRLabel xrLabel13;
		private DevExpress.XtraReports.UI.XRLabel xrLabel12;
		private DevExpress.XtraReports.UI.XRLabel xrlLthsAndDias;
	}
}
