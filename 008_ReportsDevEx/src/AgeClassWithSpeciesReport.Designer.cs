using DevExpress.XtraPrinting;
namespace Reports_DevEx {
    partial class AgeClassWithSpeciesReport {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        ///  required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.MainHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxMultiColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrTotalTons = new DevExpress.XtraReports.UI.XRLabel();
            this.xrYyyTotalNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxPercentTotalColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxPercentDef = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel63 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxGrossColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel61 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel60 = new DevExpress.XtraReports.UI.XRLabel();
            this.EpilogReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.epilogBand = new DevExpress.XtraReports.UI.DetailBand();
            this.EpilogHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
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
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlLthsAndDias = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrSubreport1.ReportSource = new AgeClassWithSpeciesSubReport();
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
            this.MainHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.MainHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel7,
            this.xrlLthsAndDias,
            this.xrLabel11,
            this.xrXxxMultiColHdr,
            this.xrClass8,
            this.xrClass5,
            this.xrClass2,
            this.xrClass3,
            this.xrClass6,
            this.xrClass7,
            this.xrClass4,
            this.xrClass1,
            this.xrLabel12,
            this.xrLabel5,
            this.xrLabel6,
            this.xrLabel9,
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
            this.xrTotalTons,
            this.xrYyyTotalNetColHdr,
            this.xrLabel2,
            this.xrLabel1,
            this.xrXxxTitle,
            this.xrXxxPercentTotalColHdr,
            this.xrXxxNetColHdr,
            this.xrXxxPercentDef,
            this.xrLabel63,
            this.xrXxxGrossColHdr,
            this.xrLabel61,
            this.xrLabel60});
            this.MainHeader.HeightF = 215.0007F;
            this.MainHeader.Name = "MainHeader";
            this.MainHeader.StylePriority.UseBorders = false;
            this.MainHeader.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.PageHeader_BeforePrint);
            // 
            // xrLabel11
            // 
            this.xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel11.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(715.0004F, 165F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(284.9996F, 20F);
            this.xrLabel11.StylePriority.UseBorders = false;
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            this.xrLabel11.Text = "Species Groups: % Trees/Ac";
            this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrXxxMultiColHdr
            // 
            this.xrXxxMultiColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxMultiColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxMultiColHdr.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 165F);
            this.xrXxxMultiColHdr.Name = "xrXxxMultiColHdr";
            this.xrXxxMultiColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxMultiColHdr.SizeF = new System.Drawing.SizeF(150.0001F, 20F);
            this.xrXxxMultiColHdr.StylePriority.UseBorders = false;
            this.xrXxxMultiColHdr.StylePriority.UseFont = false;
            this.xrXxxMultiColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxMultiColHdr.Text = "Total Volumes";
            this.xrXxxMultiColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrClass8
            // 
            this.xrClass8.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass8.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass8.LocationFloat = new DevExpress.Utils.PointFloat(960F, 185F);
            this.xrClass8.Name = "xrClass8";
            this.xrClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass8.SizeF = new System.Drawing.SizeF(40F, 30F);
            this.xrClass8.StylePriority.UseBorders = false;
            this.xrClass8.StylePriority.UseFont = false;
            this.xrClass8.StylePriority.UseTextAlignment = false;
            this.xrClass8.Text = "OTHR";
            this.xrClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass5
            // 
            this.xrClass5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass5.LocationFloat = new DevExpress.Utils.PointFloat(855F, 185F);
            this.xrClass5.Name = "xrClass5";
            this.xrClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass5.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass5.StylePriority.UseBorders = false;
            this.xrClass5.StylePriority.UseFont = false;
            this.xrClass5.StylePriority.UseTextAlignment = false;
            this.xrClass5.Text = "OC";
            this.xrClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass2
            // 
            this.xrClass2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass2.LocationFloat = new DevExpress.Utils.PointFloat(750F, 185F);
            this.xrClass2.Name = "xrClass2";
            this.xrClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass2.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass2.StylePriority.UseBorders = false;
            this.xrClass2.StylePriority.UseFont = false;
            this.xrClass2.StylePriority.UseTextAlignment = false;
            this.xrClass2.Text = "WH";
            this.xrClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass3
            // 
            this.xrClass3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass3.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass3.LocationFloat = new DevExpress.Utils.PointFloat(785F, 185F);
            this.xrClass3.Name = "xrClass3";
            this.xrClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass3.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass3.StylePriority.UseBorders = false;
            this.xrClass3.StylePriority.UseFont = false;
            this.xrClass3.StylePriority.UseTextAlignment = false;
            this.xrClass3.Text = "WW";
            this.xrClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass6
            // 
            this.xrClass6.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass6.LocationFloat = new DevExpress.Utils.PointFloat(890F, 185F);
            this.xrClass6.Name = "xrClass6";
            this.xrClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass6.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass6.StylePriority.UseBorders = false;
            this.xrClass6.StylePriority.UseFont = false;
            this.xrClass6.StylePriority.UseTextAlignment = false;
            this.xrClass6.Text = "RA";
            this.xrClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass7
            // 
            this.xrClass7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass7.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass7.LocationFloat = new DevExpress.Utils.PointFloat(925F, 185F);
            this.xrClass7.Name = "xrClass7";
            this.xrClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass7.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass7.StylePriority.UseBorders = false;
            this.xrClass7.StylePriority.UseFont = false;
            this.xrClass7.StylePriority.UseTextAlignment = false;
            this.xrClass7.Text = "OH";
            this.xrClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass4
            // 
            this.xrClass4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass4.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass4.LocationFloat = new DevExpress.Utils.PointFloat(820F, 185F);
            this.xrClass4.Name = "xrClass4";
            this.xrClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass4.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass4.StylePriority.UseBorders = false;
            this.xrClass4.StylePriority.UseFont = false;
            this.xrClass4.StylePriority.UseTextAlignment = false;
            this.xrClass4.Text = "RC";
            this.xrClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass1
            // 
            this.xrClass1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass1.LocationFloat = new DevExpress.Utils.PointFloat(715F, 185F);
            this.xrClass1.Name = "xrClass1";
            this.xrClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass1.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass1.StylePriority.UseBorders = false;
            this.xrClass1.StylePriority.UseFont = false;
            this.xrClass1.StylePriority.UseTextAlignment = false;
            this.xrClass1.Text = "DF";
            this.xrClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel12
            // 
            this.xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel12.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(235F, 165.0002F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(329.9999F, 20F);
            this.xrLabel12.StylePriority.UseBorders = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            this.xrLabel12.Text = "per Acre Data";
            this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(639.9999F, 185.0002F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(75F, 30F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Total Mbf";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 185.0007F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(75F, 30F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Total Ccf";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel9
            // 
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(135F, 142F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(229.9999F, 23F);
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel129
            // 
            this.xrLabel129.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLabel129.Name = "xrLabel129";
            this.xrLabel129.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel129.SizeF = new System.Drawing.SizeF(75F, 23F);
            this.xrLabel129.StylePriority.UseTextAlignment = false;
            this.xrLabel129.Text = "State, County:";
            this.xrLabel129.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel128
            // 
            this.xrLabel128.LocationFloat = new DevExpress.Utils.PointFloat(3.178914E-05F, 73.00018F);
            this.xrLabel128.Name = "xrLabel128";
            this.xrLabel128.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel128.SizeF = new System.Drawing.SizeF(75F, 23F);
            this.xrLabel128.StylePriority.UseTextAlignment = false;
            this.xrLabel128.Text = "Project:";
            this.xrLabel128.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel127
            // 
            this.xrLabel127.LocationFloat = new DevExpress.Utils.PointFloat(0F, 96.00004F);
            this.xrLabel127.Name = "xrLabel127";
            this.xrLabel127.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel127.SizeF = new System.Drawing.SizeF(75F, 23F);
            this.xrLabel127.StylePriority.UseTextAlignment = false;
            this.xrLabel127.Text = "Tract:";
            this.xrLabel127.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel126
            // 
            this.xrLabel126.LocationFloat = new DevExpress.Utils.PointFloat(0F, 119F);
            this.xrLabel126.Name = "xrLabel126";
            this.xrLabel126.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel126.SizeF = new System.Drawing.SizeF(75F, 22.99998F);
            this.xrLabel126.StylePriority.UseTextAlignment = false;
            this.xrLabel126.Text = "Stand:";
            this.xrLabel126.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel125
            // 
            this.xrLabel125.LocationFloat = new DevExpress.Utils.PointFloat(0F, 142F);
            this.xrLabel125.Name = "xrLabel125";
            this.xrLabel125.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel125.SizeF = new System.Drawing.SizeF(75F, 23F);
            this.xrLabel125.StylePriority.UseTextAlignment = false;
            this.xrLabel125.Text = "Acres:";
            this.xrLabel125.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel121
            // 
            this.xrLabel121.Font = new DevExpress.Drawing.DXFont("Times New Roman", 6.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel121.LocationFloat = new DevExpress.Utils.PointFloat(820F, 119F);
            this.xrLabel121.Multiline = true;
            this.xrLabel121.Name = "xrLabel121";
            this.xrLabel121.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.xrLabel121.SizeF = new System.Drawing.SizeF(70.00012F, 22.99998F);
            this.xrLabel121.StylePriority.UseFont = false;
            this.xrLabel121.StylePriority.UsePadding = false;
            this.xrLabel121.StylePriority.UseTextAlignment = false;
            this.xrLabel121.Text = "Grown To:";
            this.xrLabel121.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel121.WordWrap = false;
            // 
            // xrLabel120
            // 
            this.xrLabel120.LocationFloat = new DevExpress.Utils.PointFloat(820F, 95.99989F);
            this.xrLabel120.Name = "xrLabel120";
            this.xrLabel120.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel120.SizeF = new System.Drawing.SizeF(70.00012F, 23.00001F);
            this.xrLabel120.StylePriority.UseTextAlignment = false;
            this.xrLabel120.Text = "Cruised:";
            this.xrLabel120.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel119
            // 
            this.xrLabel119.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 142F);
            this.xrLabel119.Name = "xrLabel119";
            this.xrLabel119.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel119.SizeF = new System.Drawing.SizeF(74.99994F, 23F);
            this.xrLabel119.StylePriority.UseTextAlignment = false;
            this.xrLabel119.Text = "Cost:";
            this.xrLabel119.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel118
            // 
            this.xrLabel118.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 119F);
            this.xrLabel118.Name = "xrLabel118";
            this.xrLabel118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel118.SizeF = new System.Drawing.SizeF(74.99994F, 22.99998F);
            this.xrLabel118.StylePriority.UseTextAlignment = false;
            this.xrLabel118.Text = "Price:";
            this.xrLabel118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel117
            // 
            this.xrLabel117.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 96.00004F);
            this.xrLabel117.Name = "xrLabel117";
            this.xrLabel117.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel117.SizeF = new System.Drawing.SizeF(74.99994F, 23.00001F);
            this.xrLabel117.StylePriority.UseTextAlignment = false;
            this.xrLabel117.Text = "Grade:";
            this.xrLabel117.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel116
            // 
            this.xrLabel116.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 73.00008F);
            this.xrLabel116.Name = "xrLabel116";
            this.xrLabel116.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel116.SizeF = new System.Drawing.SizeF(74.99994F, 23F);
            this.xrLabel116.StylePriority.UseTextAlignment = false;
            this.xrLabel116.Text = "Sort:";
            this.xrLabel116.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel115
            // 
            this.xrLabel115.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 49.99994F);
            this.xrLabel115.Name = "xrLabel115";
            this.xrLabel115.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel115.SizeF = new System.Drawing.SizeF(74.99994F, 23F);
            this.xrLabel115.StylePriority.UseTextAlignment = false;
            this.xrLabel115.Text = "Species:";
            this.xrLabel115.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlAcres
            // 
            this.xrlAcres.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Acres", "{0:n2}")});
            this.xrlAcres.LocationFloat = new DevExpress.Utils.PointFloat(75F, 142F);
            this.xrlAcres.Name = "xrlAcres";
            this.xrlAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlAcres.SizeF = new System.Drawing.SizeF(60F, 23F);
            this.xrlAcres.StylePriority.UseTextAlignment = false;
            this.xrlAcres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlStand
            // 
            this.xrlStand.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StandName")});
            this.xrlStand.LocationFloat = new DevExpress.Utils.PointFloat(75F, 119F);
            this.xrlStand.Name = "xrlStand";
            this.xrlStand.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStand.SizeF = new System.Drawing.SizeF(289.9999F, 22.99998F);
            this.xrlStand.StylePriority.UseTextAlignment = false;
            this.xrlStand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlTract
            // 
            this.xrlTract.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TractName")});
            this.xrlTract.LocationFloat = new DevExpress.Utils.PointFloat(75F, 96.00004F);
            this.xrlTract.Name = "xrlTract";
            this.xrlTract.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlTract.SizeF = new System.Drawing.SizeF(289.9999F, 23.00001F);
            this.xrlTract.StylePriority.UseTextAlignment = false;
            this.xrlTract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlProject
            // 
            this.xrlProject.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ProjectName")});
            this.xrlProject.LocationFloat = new DevExpress.Utils.PointFloat(75F, 73.00008F);
            this.xrlProject.Name = "xrlProject";
            this.xrlProject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlProject.SizeF = new System.Drawing.SizeF(289.9999F, 23F);
            this.xrlProject.StylePriority.UseTextAlignment = false;
            this.xrlProject.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlState
            // 
            this.xrlState.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "State")});
            this.xrlState.LocationFloat = new DevExpress.Utils.PointFloat(74.99997F, 49.99994F);
            this.xrlState.Name = "xrlState";
            this.xrlState.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlState.SizeF = new System.Drawing.SizeF(60.00004F, 23F);
            this.xrlState.StylePriority.UseTextAlignment = false;
            this.xrlState.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCounty
            // 
            this.xrlCounty.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "County")});
            this.xrlCounty.LocationFloat = new DevExpress.Utils.PointFloat(135.0001F, 49.99994F);
            this.xrlCounty.Name = "xrlCounty";
            this.xrlCounty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCounty.SizeF = new System.Drawing.SizeF(164.9999F, 23F);
            this.xrlCounty.StylePriority.UseTextAlignment = false;
            this.xrlCounty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlGrownDate
            // 
            this.xrlGrownDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GrownDateStar")});
            this.xrlGrownDate.LocationFloat = new DevExpress.Utils.PointFloat(889.9999F, 119.0002F);
            this.xrlGrownDate.Name = "xrlGrownDate";
            this.xrlGrownDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlGrownDate.SizeF = new System.Drawing.SizeF(109.9999F, 23.00002F);
            this.xrlGrownDate.StylePriority.UseTextAlignment = false;
            this.xrlGrownDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlGrownDate.TextFormatString = "{0:yyyy}";
            // 
            // xrlCruiseDate
            // 
            this.xrlCruiseDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CruiseDate", "{0:MM/dd/yyyy}")});
            this.xrlCruiseDate.LocationFloat = new DevExpress.Utils.PointFloat(890.0001F, 95.9999F);
            this.xrlCruiseDate.Name = "xrlCruiseDate";
            this.xrlCruiseDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCruiseDate.SizeF = new System.Drawing.SizeF(109.9999F, 23.00002F);
            this.xrlCruiseDate.StylePriority.UseTextAlignment = false;
            this.xrlCruiseDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlCostsTable
            // 
            this.xrlCostsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CostsTable")});
            this.xrlCostsTable.LocationFloat = new DevExpress.Utils.PointFloat(639.9998F, 142F);
            this.xrlCostsTable.Name = "xrlCostsTable";
            this.xrlCostsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCostsTable.SizeF = new System.Drawing.SizeF(180.0002F, 23.00002F);
            this.xrlCostsTable.StylePriority.UseTextAlignment = false;
            this.xrlCostsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlSortsTable
            // 
            this.xrlSortsTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SortsTable")});
            this.xrlSortsTable.LocationFloat = new DevExpress.Utils.PointFloat(639.9998F, 73.00008F);
            this.xrlSortsTable.Name = "xrlSortsTable";
            this.xrlSortsTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSortsTable.SizeF = new System.Drawing.SizeF(180.0002F, 22.99999F);
            this.xrlSortsTable.StylePriority.UseTextAlignment = false;
            this.xrlSortsTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlGradesTable
            // 
            this.xrlGradesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GradesTable")});
            this.xrlGradesTable.LocationFloat = new DevExpress.Utils.PointFloat(639.9998F, 96.00004F);
            this.xrlGradesTable.Name = "xrlGradesTable";
            this.xrlGradesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlGradesTable.SizeF = new System.Drawing.SizeF(180.0002F, 23.00001F);
            this.xrlGradesTable.StylePriority.UseTextAlignment = false;
            this.xrlGradesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlPricesTable
            // 
            this.xrlPricesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PricesTable")});
            this.xrlPricesTable.LocationFloat = new DevExpress.Utils.PointFloat(639.9998F, 119F);
            this.xrlPricesTable.Name = "xrlPricesTable";
            this.xrlPricesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPricesTable.SizeF = new System.Drawing.SizeF(180.0002F, 22.99998F);
            this.xrlPricesTable.StylePriority.UseTextAlignment = false;
            this.xrlPricesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlSpeciesTable
            // 
            this.xrlSpeciesTable.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SpeciesTable")});
            this.xrlSpeciesTable.LocationFloat = new DevExpress.Utils.PointFloat(639.9998F, 50F);
            this.xrlSpeciesTable.Name = "xrlSpeciesTable";
            this.xrlSpeciesTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSpeciesTable.SizeF = new System.Drawing.SizeF(180.0002F, 23F);
            this.xrlSpeciesTable.StylePriority.UseTextAlignment = false;
            this.xrlSpeciesTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(889.9999F, 49.99996F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(109.9997F, 23F);
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(820F, 72.99995F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(70.00012F, 22.99999F);
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Date:";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel4
            // 
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(820F, 49.99993F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(70F, 23.00001F);
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "Page:";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(889.9999F, 72.99995F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(109.9997F, 22.99999F);
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrPageInfo2.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrlNumPlots
            // 
            this.xrlNumPlots.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nPlots", "{0:#,#}")});
            this.xrlNumPlots.LocationFloat = new DevExpress.Utils.PointFloat(445F, 73.00014F);
            this.xrlNumPlots.Name = "xrlNumPlots";
            this.xrlNumPlots.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumPlots.SizeF = new System.Drawing.SizeF(119.9999F, 22.99999F);
            this.xrlNumPlots.StylePriority.UseTextAlignment = false;
            this.xrlNumPlots.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlModifiedDate
            // 
            this.xrlModifiedDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ModifiedDate", "{0:MM/dd/yyyy}")});
            this.xrlModifiedDate.LocationFloat = new DevExpress.Utils.PointFloat(890.0001F, 142F);
            this.xrlModifiedDate.Name = "xrlModifiedDate";
            this.xrlModifiedDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlModifiedDate.SizeF = new System.Drawing.SizeF(109.9999F, 23.00002F);
            this.xrlModifiedDate.StylePriority.UseTextAlignment = false;
            this.xrlModifiedDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlNumTrees
            // 
            this.xrlNumTrees.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nTrees")});
            this.xrlNumTrees.LocationFloat = new DevExpress.Utils.PointFloat(445F, 96.00023F);
            this.xrlNumTrees.Name = "xrlNumTrees";
            this.xrlNumTrees.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumTrees.SizeF = new System.Drawing.SizeF(119.9999F, 22.99996F);
            this.xrlNumTrees.StylePriority.UseTextAlignment = false;
            this.xrlNumTrees.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel122
            // 
            this.xrLabel122.LocationFloat = new DevExpress.Utils.PointFloat(820F, 142F);
            this.xrLabel122.Name = "xrLabel122";
            this.xrLabel122.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel122.SizeF = new System.Drawing.SizeF(70.00012F, 23.00002F);
            this.xrLabel122.StylePriority.UseTextAlignment = false;
            this.xrLabel122.Text = "Edited:";
            this.xrLabel122.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel123
            // 
            this.xrLabel123.LocationFloat = new DevExpress.Utils.PointFloat(364.9999F, 73.00021F);
            this.xrLabel123.Name = "xrLabel123";
            this.xrLabel123.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel123.SizeF = new System.Drawing.SizeF(80.00003F, 23.00001F);
            this.xrLabel123.StylePriority.UseTextAlignment = false;
            this.xrLabel123.Text = "# Plots:";
            this.xrLabel123.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel124
            // 
            this.xrLabel124.LocationFloat = new DevExpress.Utils.PointFloat(364.9999F, 96.00016F);
            this.xrLabel124.Name = "xrLabel124";
            this.xrLabel124.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel124.SizeF = new System.Drawing.SizeF(80.00003F, 23.00002F);
            this.xrLabel124.StylePriority.UseTextAlignment = false;
            this.xrLabel124.Text = "# Trees:";
            this.xrLabel124.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel10
            // 
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(364.9999F, 119F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(80.00009F, 22.99998F);
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "# Meas Trees:";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlNumMeasured
            // 
            this.xrlNumMeasured.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nMeasuredTrees")});
            this.xrlNumMeasured.LocationFloat = new DevExpress.Utils.PointFloat(445F, 119F);
            this.xrlNumMeasured.Name = "xrlNumMeasured";
            this.xrlNumMeasured.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumMeasured.SizeF = new System.Drawing.SizeF(119.9999F, 22.99998F);
            this.xrlNumMeasured.StylePriority.UseTextAlignment = false;
            this.xrlNumMeasured.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel8
            // 
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(364.9999F, 142F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(80.00009F, 23F);
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "# Count Trees:";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlNumCount
            // 
            this.xrlNumCount.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nCountTrees")});
            this.xrlNumCount.LocationFloat = new DevExpress.Utils.PointFloat(445F, 142F);
            this.xrlNumCount.Name = "xrlNumCount";
            this.xrlNumCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNumCount.SizeF = new System.Drawing.SizeF(119.9999F, 23F);
            this.xrlNumCount.StylePriority.UseTextAlignment = false;
            this.xrlNumCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTotalTons
            // 
            this.xrTotalTons.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTotalTons.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTotalTons.LocationFloat = new DevExpress.Utils.PointFloat(235F, 185F);
            this.xrTotalTons.Name = "xrTotalTons";
            this.xrTotalTons.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalTons.SizeF = new System.Drawing.SizeF(65F, 30F);
            this.xrTotalTons.StylePriority.UseBorders = false;
            this.xrTotalTons.StylePriority.UseFont = false;
            this.xrTotalTons.StylePriority.UseTextAlignment = false;
            this.xrTotalTons.Text = "Trees";
            this.xrTotalTons.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrYyyTotalNetColHdr
            // 
            this.xrYyyTotalNetColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrYyyTotalNetColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrYyyTotalNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(300F, 185F);
            this.xrYyyTotalNetColHdr.Name = "xrYyyTotalNetColHdr";
            this.xrYyyTotalNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrYyyTotalNetColHdr.SizeF = new System.Drawing.SizeF(64.99991F, 30F);
            this.xrYyyTotalNetColHdr.StylePriority.UseBorders = false;
            this.xrYyyTotalNetColHdr.StylePriority.UseFont = false;
            this.xrYyyTotalNetColHdr.StylePriority.UseTextAlignment = false;
            this.xrYyyTotalNetColHdr.Text = "BA";
            this.xrYyyTotalNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(75F, 165F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(59.99997F, 50F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Acres";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(170F, 165F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(30F, 50F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "# Stds";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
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
            this.xrXxxTitle.Text = "Age Class 5 year - Per Acre Data, Species Percents,  Total Volumes";
            this.xrXxxTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrXxxPercentTotalColHdr
            // 
            this.xrXxxPercentTotalColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxPercentTotalColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxPercentTotalColHdr.LocationFloat = new DevExpress.Utils.PointFloat(504.9999F, 185F);
            this.xrXxxPercentTotalColHdr.Name = "xrXxxPercentTotalColHdr";
            this.xrXxxPercentTotalColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxPercentTotalColHdr.SizeF = new System.Drawing.SizeF(60F, 30F);
            this.xrXxxPercentTotalColHdr.StylePriority.UseBorders = false;
            this.xrXxxPercentTotalColHdr.StylePriority.UseFont = false;
            this.xrXxxPercentTotalColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxPercentTotalColHdr.Text = "Net BdFt";
            this.xrXxxPercentTotalColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxNetColHdr
            // 
            this.xrXxxNetColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxNetColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(445F, 185F);
            this.xrXxxNetColHdr.Name = "xrXxxNetColHdr";
            this.xrXxxNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxNetColHdr.SizeF = new System.Drawing.SizeF(60F, 30F);
            this.xrXxxNetColHdr.StylePriority.UseBorders = false;
            this.xrXxxNetColHdr.StylePriority.UseFont = false;
            this.xrXxxNetColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxNetColHdr.Text = "Net CuFt";
            this.xrXxxNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxPercentDef
            // 
            this.xrXxxPercentDef.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxPercentDef.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxPercentDef.LocationFloat = new DevExpress.Utils.PointFloat(404.9999F, 185F);
            this.xrXxxPercentDef.Name = "xrXxxPercentDef";
            this.xrXxxPercentDef.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxPercentDef.SizeF = new System.Drawing.SizeF(40F, 30F);
            this.xrXxxPercentDef.StylePriority.UseBorders = false;
            this.xrXxxPercentDef.StylePriority.UseFont = false;
            this.xrXxxPercentDef.StylePriority.UseTextAlignment = false;
            this.xrXxxPercentDef.Text = "Avg Ht";
            this.xrXxxPercentDef.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel63
            // 
            this.xrLabel63.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel63.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel63.LocationFloat = new DevExpress.Utils.PointFloat(200F, 165.0002F);
            this.xrLabel63.Name = "xrLabel63";
            this.xrLabel63.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel63.SizeF = new System.Drawing.SizeF(35F, 50F);
            this.xrLabel63.StylePriority.UseBorders = false;
            this.xrLabel63.StylePriority.UseFont = false;
            this.xrLabel63.StylePriority.UseTextAlignment = false;
            this.xrLabel63.Text = "50 SI";
            this.xrLabel63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxGrossColHdr
            // 
            this.xrXxxGrossColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxGrossColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxGrossColHdr.LocationFloat = new DevExpress.Utils.PointFloat(364.9999F, 185F);
            this.xrXxxGrossColHdr.Name = "xrXxxGrossColHdr";
            this.xrXxxGrossColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrXxxGrossColHdr.SizeF = new System.Drawing.SizeF(40F, 30F);
            this.xrXxxGrossColHdr.StylePriority.UseBorders = false;
            this.xrXxxGrossColHdr.StylePriority.UseFont = false;
            this.xrXxxGrossColHdr.StylePriority.UsePadding = false;
            this.xrXxxGrossColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxGrossColHdr.Text = "QM DBH";
            this.xrXxxGrossColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel61
            // 
            this.xrLabel61.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel61.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel61.LocationFloat = new DevExpress.Utils.PointFloat(135F, 165F);
            this.xrLabel61.Name = "xrLabel61";
            this.xrLabel61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel61.SizeF = new System.Drawing.SizeF(35F, 50F);
            this.xrLabel61.StylePriority.UseBorders = false;
            this.xrLabel61.StylePriority.UseFont = false;
            this.xrLabel61.StylePriority.UseTextAlignment = false;
            this.xrLabel61.Text = "% Ac";
            this.xrLabel61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel60
            // 
            this.xrLabel60.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel60.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel60.LocationFloat = new DevExpress.Utils.PointFloat(0F, 165F);
            this.xrLabel60.Name = "xrLabel60";
            this.xrLabel60.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel60.SizeF = new System.Drawing.SizeF(75F, 50F);
            this.xrLabel60.StylePriority.UseBorders = false;
            this.xrLabel60.StylePriority.UseFont = false;
            this.xrLabel60.StylePriority.UsePadding = false;
            this.xrLabel60.StylePriority.UseTextAlignment = false;
            this.xrLabel60.Text = "Age Class";
            this.xrLabel60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // EpilogReport
            // 
            this.EpilogReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.epilogBand,
            this.EpilogHeader});
            this.EpilogReport.Level = 0;
            this.EpilogReport.Name = "EpilogReport";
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
            this.EpilogHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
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
            this.xrlEpilogXxxTitle.Text = "Age Class 5 year - Per Acre Data, Species Percents,  Total Volumes";
            this.xrlEpilogXxxTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlEpilog_Tract
            // 
            this.xrlEpilog_Tract.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlEpilog_Tract.LocationFloat = new DevExpress.Utils.PointFloat(0F, 72.99995F);
            this.xrlEpilog_Tract.Name = "xrlEpilog_Tract";
            this.xrlEpilog_Tract.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_Tract.SizeF = new System.Drawing.SizeF(135F, 22.99998F);
            this.xrlEpilog_Tract.StylePriority.UseBorders = false;
            this.xrlEpilog_Tract.StylePriority.UsePadding = false;
            this.xrlEpilog_Tract.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_Tract.Text = "Tract";
            this.xrlEpilog_Tract.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_Stand
            // 
            this.xrlEpilog_Stand.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlEpilog_Stand.LocationFloat = new DevExpress.Utils.PointFloat(135F, 72.99995F);
            this.xrlEpilog_Stand.Name = "xrlEpilog_Stand";
            this.xrlEpilog_Stand.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_Stand.SizeF = new System.Drawing.SizeF(309.9999F, 22.99998F);
            this.xrlEpilog_Stand.StylePriority.UseBorders = false;
            this.xrlEpilog_Stand.StylePriority.UsePadding = false;
            this.xrlEpilog_Stand.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_Stand.Text = "Stand";
            this.xrlEpilog_Stand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_State
            // 
            this.xrlEpilog_State.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlEpilog_State.LocationFloat = new DevExpress.Utils.PointFloat(445F, 72.99995F);
            this.xrlEpilog_State.Name = "xrlEpilog_State";
            this.xrlEpilog_State.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_State.SizeF = new System.Drawing.SizeF(119.9998F, 22.99998F);
            this.xrlEpilog_State.StylePriority.UseBorders = false;
            this.xrlEpilog_State.StylePriority.UsePadding = false;
            this.xrlEpilog_State.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_State.Text = "State";
            this.xrlEpilog_State.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlEpilog_County
            // 
            this.xrlEpilog_County.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlEpilog_County.CanGrow = false;
            this.xrlEpilog_County.LocationFloat = new DevExpress.Utils.PointFloat(564.9998F, 72.99995F);
            this.xrlEpilog_County.Name = "xrlEpilog_County";
            this.xrlEpilog_County.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrlEpilog_County.SizeF = new System.Drawing.SizeF(290.0002F, 22.99998F);
            this.xrlEpilog_County.StylePriority.UseBorders = false;
            this.xrlEpilog_County.StylePriority.UsePadding = false;
            this.xrlEpilog_County.StylePriority.UseTextAlignment = false;
            this.xrlEpilog_County.Text = "County";
            this.xrlEpilog_County.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrlEpilog_County.WordWrap = false;
            // 
            // xrLabel52
            // 
            this.xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(855F, 49.99994F);
            this.xrLabel52.Name = "xrLabel52";
            this.xrLabel52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel52.SizeF = new System.Drawing.SizeF(70F, 23F);
            this.xrLabel52.StylePriority.UseTextAlignment = false;
            this.xrLabel52.Text = "Page:";
            this.xrLabel52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo5
            // 
            this.xrPageInfo5.LocationFloat = new DevExpress.Utils.PointFloat(925F, 49.99994F);
            this.xrPageInfo5.Name = "xrPageInfo5";
            this.xrPageInfo5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo5.SizeF = new System.Drawing.SizeF(74.99951F, 23F);
            this.xrPageInfo5.StylePriority.UseTextAlignment = false;
            this.xrPageInfo5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel53
            // 
            this.xrLabel53.LocationFloat = new DevExpress.Utils.PointFloat(855F, 72.99995F);
            this.xrLabel53.Name = "xrLabel53";
            this.xrLabel53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel53.SizeF = new System.Drawing.SizeF(70F, 23F);
            this.xrLabel53.StylePriority.UseTextAlignment = false;
            this.xrLabel53.Text = "Date:";
            this.xrLabel53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo6
            // 
            this.xrPageInfo6.LocationFloat = new DevExpress.Utils.PointFloat(925F, 72.99995F);
            this.xrPageInfo6.Name = "xrPageInfo6";
            this.xrPageInfo6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo6.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo6.SizeF = new System.Drawing.SizeF(74.99951F, 23F);
            this.xrPageInfo6.StylePriority.UseTextAlignment = false;
            this.xrPageInfo6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrPageInfo6.TextFormatString = "{0:MM/dd/yyyy}";
            // 
            // xrLabel54
            // 
            this.xrLabel54.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel54.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel54.LocationFloat = new DevExpress.Utils.PointFloat(0F, 49.99994F);
            this.xrLabel54.Name = "xrLabel54";
            this.xrLabel54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel54.SizeF = new System.Drawing.SizeF(855F, 23.00002F);
            this.xrLabel54.StylePriority.UseBorders = false;
            this.xrLabel54.StylePriority.UseFont = false;
            this.xrLabel54.StylePriority.UseTextAlignment = false;
            this.xrLabel54.Text = "List of Stands Processed";
            this.xrLabel54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel7
            // 
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(300F, 50.00019F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(104.9998F, 23.00001F);
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Lths and Dias:";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlLthsAndDias
            // 
            this.xrlLthsAndDias.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LthsAndDiasTable")});
            this.xrlLthsAndDias.LocationFloat = new DevExpress.Utils.PointFloat(404.9998F, 50.00022F);
            this.xrlLthsAndDias.Name = "xrlLthsAndDias";
            this.xrlLthsAndDias.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlLthsAndDias.SizeF = new System.Drawing.SizeF(160.0001F, 23F);
            this.xrlLthsAndDias.StylePriority.UseTextAlignment = false;
            this.xrlLthsAndDias.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // AgeClassWithSpeciesReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.MainHeader,
            this.EpilogReport});
            this.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.Landscape = true;
            this.Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "23.2";
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.AgeClassWithSpecies_DataSourceDemanded);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand MainHeader;
        private DevExpress.XtraReports.UI.XRLabel xrXxxTitle;
        private DevExpress.XtraReports.UI.XRLabel xrClass8;
        private DevExpress.XtraReports.UI.XRLabel xrClass5;
        private DevExpress.XtraReports.UI.XRLabel xrClass2;
        private DevExpress.XtraReports.UI.XRLabel xrClass1;
        private DevExpress.XtraReports.UI.XRLabel xrXxxPercentTotalColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrXxxNetColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrClass6;
        private DevExpress.XtraReports.UI.XRLabel xrClass7;
        private DevExpress.XtraReports.UI.XRLabel xrClass4;
        private DevExpress.XtraReports.UI.XRLabel xrClass3;
        private DevExpress.XtraReports.UI.XRLabel xrXxxPercentDef;
        private DevExpress.XtraReports.UI.XRLabel xrLabel63;
        private DevExpress.XtraReports.UI.XRLabel xrXxxGrossColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrLabel61;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrXxxMultiColHdr;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
        private DevExpress.XtraReports.UI.XRLabel xrTotalTons;
        private DevExpress.XtraReports.UI.XRLabel xrYyyTotalNetColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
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
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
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
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrlLthsAndDias;
    }
}
