namespace Reports_DevEx
{
    partial class SpeciesSummaryBAQMDSubReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabel92;
        private DevExpress.XtraReports.UI.XRLabel xrLabel91;
        private DevExpress.XtraReports.UI.XRLabel xrLabel75;
        private DevExpress.XtraReports.UI.XRLabel xrLabel74;
        private DevExpress.XtraReports.UI.XRLabel xrLabel73;
        private DevExpress.XtraReports.UI.XRLabel xrLabel69;
        private DevExpress.XtraReports.UI.XRLabel xrLabel68;
        private DevExpress.XtraReports.UI.XRLabel xrLabel67;
        private DevExpress.XtraReports.UI.XRLabel xrLabel66;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTotalMbf;
        private DevExpress.XtraReports.UI.XRLabel xrlSumCuFtPa;
        private DevExpress.XtraReports.UI.XRLabel xrlSumBdFtPa;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTotalTons;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTotalCcf;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTonsPa;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrlSumLpa;
        private DevExpress.XtraReports.UI.XRLabel xrlSumBapa;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTpa;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTonsPerMbf;
        private System.Windows.Forms.BindingSource binding;
        private DevExpress.XtraReports.UI.XRLabel xrlSumLbsPerCcf;
        private DevExpress.XtraReports.UI.XRLabel xrlSumHeight;
        private DevExpress.XtraReports.UI.XRLabel xrlSumQmDbh;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTonsPa_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTotalCcf_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTotalTons_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumBdFtPa_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumCuFtPa_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTotalMbf_h;
        private DevExpress.XtraReports.UI.XRLabel xrLabel28;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTpa_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumBapa_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumLpa_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTonsPerMbf_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumQmDbh_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumHeight_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumLbsPerCcf_h;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTonsPa_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTotalCcf_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTotalTons_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumBdFtPa_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumCuFtPa_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTotalMbf_c;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTpa_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumBapa_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumLpa_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumTonsPerMbf_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumQmDbh_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumHeight_c;
        private DevExpress.XtraReports.UI.XRLabel xrlSumLbsPerCcf_c;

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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary7 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary8 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary9 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary10 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary11 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary12 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary13 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary14 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary15 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary16 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary17 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary18 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary19 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary20 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary21 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary22 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary23 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary24 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary25 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary26 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary27 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary28 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary29 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary30 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary31 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary32 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary33 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary34 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary35 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary36 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary37 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary38 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary39 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary40 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary41 = new DevExpress.XtraReports.UI.XRSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel92 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel91 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel75 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel74 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel73 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel69 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel68 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel67 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel66 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrlSumTonsPa_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTotalCcf_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTotalTons_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumBdFtPa_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumCuFtPa_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTotalMbf_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel28 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTpa_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumBapa_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumLpa_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTonsPerMbf_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumQmDbh_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumHeight_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumLbsPerCcf_h = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTonsPa_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTotalCcf_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTotalTons_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumBdFtPa_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumCuFtPa_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTotalMbf_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTpa_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumBapa_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumLpa_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTonsPerMbf_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumQmDbh_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumHeight_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumLbsPerCcf_c = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumLbsPerCcf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumHeight = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumQmDbh = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTonsPerMbf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumLpa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumBapa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTpa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTotalMbf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumCuFtPa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumBdFtPa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTotalTons = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTotalCcf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSumTonsPa = new DevExpress.XtraReports.UI.XRLabel();
            this.binding = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.binding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel92,
            this.xrLabel91,
            this.xrLabel75,
            this.xrLabel74,
            this.xrLabel73,
            this.xrLabel69,
            this.xrLabel68,
            this.xrLabel67,
            this.xrLabel66,
            this.xrLabel1,
            this.xrLabel2,
            this.xrLabel3,
            this.xrLabel4,
            this.xrLabel5,
            this.xrLabel6});
            this.Detail.HeightF = 17.00001F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrLabel92
            // 
            this.xrLabel92.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SpeciesCode")});
            this.xrLabel92.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel92.Name = "xrLabel92";
            this.xrLabel92.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel92.SizeF = new System.Drawing.SizeF(40F, 17.00001F);
            this.xrLabel92.StylePriority.UsePadding = false;
            this.xrLabel92.StylePriority.UseTextAlignment = false;
            this.xrLabel92.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel91
            // 
            this.xrLabel91.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StatusCode")});
            this.xrLabel91.LocationFloat = new DevExpress.Utils.PointFloat(40F, 0F);
            this.xrLabel91.Name = "xrLabel91";
            this.xrLabel91.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel91.SizeF = new System.Drawing.SizeF(35F, 17.00001F);
            this.xrLabel91.StylePriority.UseTextAlignment = false;
            this.xrLabel91.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel75
            // 
            this.xrLabel75.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.Bapa")});
            this.xrLabel75.LocationFloat = new DevExpress.Utils.PointFloat(125F, 0F);
            this.xrLabel75.Name = "xrLabel75";
            this.xrLabel75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel75.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel75.StylePriority.UsePadding = false;
            this.xrLabel75.StylePriority.UseTextAlignment = false;
            this.xrLabel75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel75.TextFormatString = "{0:n2}";
            // 
            // xrLabel74
            // 
            this.xrLabel74.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.StandTpa")});
            this.xrLabel74.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.xrLabel74.Name = "xrLabel74";
            this.xrLabel74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel74.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel74.StylePriority.UsePadding = false;
            this.xrLabel74.StylePriority.UseTextAlignment = false;
            this.xrLabel74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel74.TextFormatString = "{0:0.000}";
            // 
            // xrLabel73
            // 
            this.xrLabel73.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.Lpa")});
            this.xrLabel73.LocationFloat = new DevExpress.Utils.PointFloat(275F, 0F);
            this.xrLabel73.Name = "xrLabel73";
            this.xrLabel73.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel73.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel73.StylePriority.UsePadding = false;
            this.xrLabel73.StylePriority.UseTextAlignment = false;
            this.xrLabel73.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel73.TextFormatString = "{0:0.000}";
            // 
            // xrLabel69
            // 
            this.xrLabel69.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.CuFtPa")});
            this.xrLabel69.LocationFloat = new DevExpress.Utils.PointFloat(475F, 0F);
            this.xrLabel69.Name = "xrLabel69";
            this.xrLabel69.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel69.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel69.StylePriority.UsePadding = false;
            this.xrLabel69.StylePriority.UseTextAlignment = false;
            this.xrLabel69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel69.TextFormatString = "{0:#,#}";
            // 
            // xrLabel68
            // 
            this.xrLabel68.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.BdFtPa")});
            this.xrLabel68.LocationFloat = new DevExpress.Utils.PointFloat(525F, 0F);
            this.xrLabel68.Name = "xrLabel68";
            this.xrLabel68.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel68.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel68.StylePriority.UsePadding = false;
            this.xrLabel68.StylePriority.UseTextAlignment = false;
            this.xrLabel68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel68.TextFormatString = "{0:#,#}";
            // 
            // xrLabel67
            // 
            this.xrLabel67.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TotalCcf")});
            this.xrLabel67.LocationFloat = new DevExpress.Utils.PointFloat(625F, 0F);
            this.xrLabel67.Name = "xrLabel67";
            this.xrLabel67.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel67.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel67.StylePriority.UseTextAlignment = false;
            this.xrLabel67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel67.TextFormatString = "{0:#,#}";
            // 
            // xrLabel66
            // 
            this.xrLabel66.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TotalMbf")});
            this.xrLabel66.LocationFloat = new DevExpress.Utils.PointFloat(675F, 0F);
            this.xrLabel66.Name = "xrLabel66";
            this.xrLabel66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel66.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel66.StylePriority.UsePadding = false;
            this.xrLabel66.StylePriority.UseTextAlignment = false;
            this.xrLabel66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel66.TextFormatString = "{0:#,#}";
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.QMDbh", "{0:n1}")});
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(175F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel2
            // 
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.ComputedHeight")});
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(225F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel2.StylePriority.UsePadding = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel2.TextFormatString = "{0:#,#}";
            // 
            // xrLabel3
            // 
            this.xrLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.LbsPerCcf")});
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(325F, 0F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel3.StylePriority.UsePadding = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel3.TextFormatString = "{0:#,#}";
            // 
            // xrLabel4
            // 
            this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TonsPerMbf")});
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(375F, 0F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel4.StylePriority.UsePadding = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel4.TextFormatString = "{0:n2}";
            // 
            // xrLabel5
            // 
            this.xrLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TonsPa")});
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(425F, 0F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel5.StylePriority.UsePadding = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel5.TextFormatString = "{0:#,#}";
            // 
            // xrLabel6
            // 
            this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TotalTons")});
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(575F, 0F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel6.TextFormatString = "{0:#,#}";
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlSumTonsPa_h,
            this.xrlSumTotalCcf_h,
            this.xrlSumTotalTons_h,
            this.xrlSumBdFtPa_h,
            this.xrlSumCuFtPa_h,
            this.xrlSumTotalMbf_h,
            this.xrLabel28,
            this.xrlSumTpa_h,
            this.xrlSumBapa_h,
            this.xrlSumLpa_h,
            this.xrlSumTonsPerMbf_h,
            this.xrlSumQmDbh_h,
            this.xrlSumHeight_h,
            this.xrlSumLbsPerCcf_h,
            this.xrlSumTonsPa_c,
            this.xrlSumTotalCcf_c,
            this.xrlSumTotalTons_c,
            this.xrlSumBdFtPa_c,
            this.xrlSumCuFtPa_c,
            this.xrlSumTotalMbf_c,
            this.xrLabel14,
            this.xrlSumTpa_c,
            this.xrlSumBapa_c,
            this.xrlSumLpa_c,
            this.xrlSumTonsPerMbf_c,
            this.xrlSumQmDbh_c,
            this.xrlSumHeight_c,
            this.xrlSumLbsPerCcf_c,
            this.xrlSumLbsPerCcf,
            this.xrlSumHeight,
            this.xrlSumQmDbh,
            this.xrlSumTonsPerMbf,
            this.xrlSumLpa,
            this.xrlSumBapa,
            this.xrlSumTpa,
            this.xrLabel13,
            this.xrlSumTotalMbf,
            this.xrlSumCuFtPa,
            this.xrlSumBdFtPa,
            this.xrlSumTotalTons,
            this.xrlSumTotalCcf,
            this.xrlSumTonsPa});
            this.GroupFooter1.HeightF = 90F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.GroupFooter1_BeforePrint);
            // 
            // xrlSumTonsPa_h
            // 
            this.xrlSumTonsPa_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTonsPa_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTonsPa_h.LocationFloat = new DevExpress.Utils.PointFloat(425F, 50F);
            this.xrlSumTonsPa_h.Name = "xrlSumTonsPa_h";
            this.xrlSumTonsPa_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTonsPa_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTonsPa_h.StylePriority.UseBorders = false;
            this.xrlSumTonsPa_h.StylePriority.UseFont = false;
            this.xrlSumTonsPa_h.StylePriority.UsePadding = false;
            this.xrlSumTonsPa_h.StylePriority.UseTextAlignment = false;
            xrSummary3.FormatString = "{0:n2}";
            this.xrlSumTonsPa_h.Summary = xrSummary3;
            this.xrlSumTonsPa_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTonsPa_h.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTotalCcf_h
            // 
            this.xrlSumTotalCcf_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTotalCcf_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTotalCcf_h.LocationFloat = new DevExpress.Utils.PointFloat(625F, 50F);
            this.xrlSumTotalCcf_h.Name = "xrlSumTotalCcf_h";
            this.xrlSumTotalCcf_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTotalCcf_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTotalCcf_h.StylePriority.UseBorders = false;
            this.xrlSumTotalCcf_h.StylePriority.UseFont = false;
            this.xrlSumTotalCcf_h.StylePriority.UseTextAlignment = false;
            xrSummary4.FormatString = "{0:n0}";
            this.xrlSumTotalCcf_h.Summary = xrSummary4;
            this.xrlSumTotalCcf_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTotalCcf_h.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTotalTons_h
            // 
            this.xrlSumTotalTons_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTotalTons_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTotalTons_h.LocationFloat = new DevExpress.Utils.PointFloat(575F, 50F);
            this.xrlSumTotalTons_h.Name = "xrlSumTotalTons_h";
            this.xrlSumTotalTons_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTotalTons_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTotalTons_h.StylePriority.UseBorders = false;
            this.xrlSumTotalTons_h.StylePriority.UseFont = false;
            this.xrlSumTotalTons_h.StylePriority.UseTextAlignment = false;
            xrSummary5.FormatString = "{0:n0}";
            this.xrlSumTotalTons_h.Summary = xrSummary5;
            this.xrlSumTotalTons_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTotalTons_h.TextFormatString = "{0:#,#}";
            // 
            // xrlSumBdFtPa_h
            // 
            this.xrlSumBdFtPa_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumBdFtPa_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumBdFtPa_h.LocationFloat = new DevExpress.Utils.PointFloat(525F, 50F);
            this.xrlSumBdFtPa_h.Name = "xrlSumBdFtPa_h";
            this.xrlSumBdFtPa_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumBdFtPa_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumBdFtPa_h.StylePriority.UseBorders = false;
            this.xrlSumBdFtPa_h.StylePriority.UseFont = false;
            this.xrlSumBdFtPa_h.StylePriority.UsePadding = false;
            this.xrlSumBdFtPa_h.StylePriority.UseTextAlignment = false;
            xrSummary6.FormatString = "{0:n0}";
            this.xrlSumBdFtPa_h.Summary = xrSummary6;
            this.xrlSumBdFtPa_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumBdFtPa_h.TextFormatString = "{0:#,#}";
            // 
            // xrlSumCuFtPa_h
            // 
            this.xrlSumCuFtPa_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumCuFtPa_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumCuFtPa_h.LocationFloat = new DevExpress.Utils.PointFloat(475F, 50F);
            this.xrlSumCuFtPa_h.Name = "xrlSumCuFtPa_h";
            this.xrlSumCuFtPa_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumCuFtPa_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumCuFtPa_h.StylePriority.UseBorders = false;
            this.xrlSumCuFtPa_h.StylePriority.UseFont = false;
            this.xrlSumCuFtPa_h.StylePriority.UsePadding = false;
            this.xrlSumCuFtPa_h.StylePriority.UseTextAlignment = false;
            xrSummary7.FormatString = "{0:n0}";
            this.xrlSumCuFtPa_h.Summary = xrSummary7;
            this.xrlSumCuFtPa_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumCuFtPa_h.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTotalMbf_h
            // 
            this.xrlSumTotalMbf_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTotalMbf_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTotalMbf_h.LocationFloat = new DevExpress.Utils.PointFloat(675F, 50.00002F);
            this.xrlSumTotalMbf_h.Name = "xrlSumTotalMbf_h";
            this.xrlSumTotalMbf_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTotalMbf_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTotalMbf_h.StylePriority.UseBorders = false;
            this.xrlSumTotalMbf_h.StylePriority.UseFont = false;
            this.xrlSumTotalMbf_h.StylePriority.UsePadding = false;
            this.xrlSumTotalMbf_h.StylePriority.UseTextAlignment = false;
            xrSummary8.FormatString = "{0:n0}";
            this.xrlSumTotalMbf_h.Summary = xrSummary8;
            this.xrlSumTotalMbf_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTotalMbf_h.TextFormatString = "{0:#,#}";
            // 
            // xrLabel28
            // 
            this.xrLabel28.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel28.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLabel28.Name = "xrLabel28";
            this.xrLabel28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel28.SizeF = new System.Drawing.SizeF(75F, 24.99998F);
            this.xrLabel28.StylePriority.UseBorders = false;
            this.xrLabel28.StylePriority.UseFont = false;
            this.xrLabel28.StylePriority.UseTextAlignment = false;
            this.xrLabel28.Text = "Hardwoods ";
            this.xrLabel28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumTpa_h
            // 
            this.xrlSumTpa_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTpa_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTpa_h.LocationFloat = new DevExpress.Utils.PointFloat(75F, 50F);
            this.xrlSumTpa_h.Name = "xrlSumTpa_h";
            this.xrlSumTpa_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTpa_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTpa_h.StylePriority.UseBorders = false;
            this.xrlSumTpa_h.StylePriority.UseFont = false;
            this.xrlSumTpa_h.StylePriority.UseTextAlignment = false;
            xrSummary9.FormatString = "{0:n2}";
            this.xrlSumTpa_h.Summary = xrSummary9;
            this.xrlSumTpa_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumBapa_h
            // 
            this.xrlSumBapa_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumBapa_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumBapa_h.LocationFloat = new DevExpress.Utils.PointFloat(125F, 50F);
            this.xrlSumBapa_h.Name = "xrlSumBapa_h";
            this.xrlSumBapa_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumBapa_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumBapa_h.StylePriority.UseBorders = false;
            this.xrlSumBapa_h.StylePriority.UseFont = false;
            this.xrlSumBapa_h.StylePriority.UsePadding = false;
            this.xrlSumBapa_h.StylePriority.UseTextAlignment = false;
            xrSummary10.FormatString = "{0:n1}";
            this.xrlSumBapa_h.Summary = xrSummary10;
            this.xrlSumBapa_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumLpa_h
            // 
            this.xrlSumLpa_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumLpa_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumLpa_h.LocationFloat = new DevExpress.Utils.PointFloat(275F, 50F);
            this.xrlSumLpa_h.Name = "xrlSumLpa_h";
            this.xrlSumLpa_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumLpa_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumLpa_h.StylePriority.UseBorders = false;
            this.xrlSumLpa_h.StylePriority.UseFont = false;
            this.xrlSumLpa_h.StylePriority.UsePadding = false;
            this.xrlSumLpa_h.StylePriority.UseTextAlignment = false;
            xrSummary11.FormatString = "{0:n1}";
            this.xrlSumLpa_h.Summary = xrSummary11;
            this.xrlSumLpa_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumTonsPerMbf_h
            // 
            this.xrlSumTonsPerMbf_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTonsPerMbf_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTonsPerMbf_h.LocationFloat = new DevExpress.Utils.PointFloat(375F, 50F);
            this.xrlSumTonsPerMbf_h.Name = "xrlSumTonsPerMbf_h";
            this.xrlSumTonsPerMbf_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTonsPerMbf_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTonsPerMbf_h.StylePriority.UseBorders = false;
            this.xrlSumTonsPerMbf_h.StylePriority.UseFont = false;
            this.xrlSumTonsPerMbf_h.StylePriority.UsePadding = false;
            this.xrlSumTonsPerMbf_h.StylePriority.UseTextAlignment = false;
            xrSummary12.FormatString = "{0:n2}";
            xrSummary12.Func = DevExpress.XtraReports.UI.SummaryFunc.RecordNumber;
            this.xrlSumTonsPerMbf_h.Summary = xrSummary12;
            this.xrlSumTonsPerMbf_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTonsPerMbf_h.TextFormatString = "{0:n2}";
            // 
            // xrlSumQmDbh_h
            // 
            this.xrlSumQmDbh_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumQmDbh_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumQmDbh_h.LocationFloat = new DevExpress.Utils.PointFloat(175F, 50.00002F);
            this.xrlSumQmDbh_h.Name = "xrlSumQmDbh_h";
            this.xrlSumQmDbh_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumQmDbh_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumQmDbh_h.StylePriority.UseBorders = false;
            this.xrlSumQmDbh_h.StylePriority.UseFont = false;
            this.xrlSumQmDbh_h.StylePriority.UsePadding = false;
            this.xrlSumQmDbh_h.StylePriority.UseTextAlignment = false;
            xrSummary13.FormatString = "{0:n1}";
            this.xrlSumQmDbh_h.Summary = xrSummary13;
            this.xrlSumQmDbh_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumHeight_h
            // 
            this.xrlSumHeight_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumHeight_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumHeight_h.LocationFloat = new DevExpress.Utils.PointFloat(225F, 50F);
            this.xrlSumHeight_h.Name = "xrlSumHeight_h";
            this.xrlSumHeight_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumHeight_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumHeight_h.StylePriority.UseBorders = false;
            this.xrlSumHeight_h.StylePriority.UseFont = false;
            this.xrlSumHeight_h.StylePriority.UsePadding = false;
            this.xrlSumHeight_h.StylePriority.UseTextAlignment = false;
            xrSummary14.FormatString = "{0:n1}";
            this.xrlSumHeight_h.Summary = xrSummary14;
            this.xrlSumHeight_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumLbsPerCcf_h
            // 
            this.xrlSumLbsPerCcf_h.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumLbsPerCcf_h.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumLbsPerCcf_h.LocationFloat = new DevExpress.Utils.PointFloat(325F, 50F);
            this.xrlSumLbsPerCcf_h.Name = "xrlSumLbsPerCcf_h";
            this.xrlSumLbsPerCcf_h.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumLbsPerCcf_h.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumLbsPerCcf_h.StylePriority.UseBorders = false;
            this.xrlSumLbsPerCcf_h.StylePriority.UseFont = false;
            this.xrlSumLbsPerCcf_h.StylePriority.UsePadding = false;
            this.xrlSumLbsPerCcf_h.StylePriority.UseTextAlignment = false;
            xrSummary15.FormatString = "{0:n0}";
            this.xrlSumLbsPerCcf_h.Summary = xrSummary15;
            this.xrlSumLbsPerCcf_h.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumLbsPerCcf_h.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTonsPa_c
            // 
            this.xrlSumTonsPa_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTonsPa_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTonsPa_c.LocationFloat = new DevExpress.Utils.PointFloat(425F, 25F);
            this.xrlSumTonsPa_c.Name = "xrlSumTonsPa_c";
            this.xrlSumTonsPa_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTonsPa_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTonsPa_c.StylePriority.UseBorders = false;
            this.xrlSumTonsPa_c.StylePriority.UseFont = false;
            this.xrlSumTonsPa_c.StylePriority.UsePadding = false;
            this.xrlSumTonsPa_c.StylePriority.UseTextAlignment = false;
            xrSummary16.FormatString = "{0:n2}";
            this.xrlSumTonsPa_c.Summary = xrSummary16;
            this.xrlSumTonsPa_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTonsPa_c.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTotalCcf_c
            // 
            this.xrlSumTotalCcf_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTotalCcf_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTotalCcf_c.LocationFloat = new DevExpress.Utils.PointFloat(625F, 25F);
            this.xrlSumTotalCcf_c.Name = "xrlSumTotalCcf_c";
            this.xrlSumTotalCcf_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTotalCcf_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTotalCcf_c.StylePriority.UseBorders = false;
            this.xrlSumTotalCcf_c.StylePriority.UseFont = false;
            this.xrlSumTotalCcf_c.StylePriority.UseTextAlignment = false;
            xrSummary17.FormatString = "{0:n0}";
            this.xrlSumTotalCcf_c.Summary = xrSummary17;
            this.xrlSumTotalCcf_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTotalCcf_c.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTotalTons_c
            // 
            this.xrlSumTotalTons_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTotalTons_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTotalTons_c.LocationFloat = new DevExpress.Utils.PointFloat(575F, 25F);
            this.xrlSumTotalTons_c.Name = "xrlSumTotalTons_c";
            this.xrlSumTotalTons_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTotalTons_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTotalTons_c.StylePriority.UseBorders = false;
            this.xrlSumTotalTons_c.StylePriority.UseFont = false;
            this.xrlSumTotalTons_c.StylePriority.UseTextAlignment = false;
            xrSummary18.FormatString = "{0:n0}";
            this.xrlSumTotalTons_c.Summary = xrSummary18;
            this.xrlSumTotalTons_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTotalTons_c.TextFormatString = "{0:#,#}";
            // 
            // xrlSumBdFtPa_c
            // 
            this.xrlSumBdFtPa_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumBdFtPa_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumBdFtPa_c.LocationFloat = new DevExpress.Utils.PointFloat(525F, 25F);
            this.xrlSumBdFtPa_c.Name = "xrlSumBdFtPa_c";
            this.xrlSumBdFtPa_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumBdFtPa_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumBdFtPa_c.StylePriority.UseBorders = false;
            this.xrlSumBdFtPa_c.StylePriority.UseFont = false;
            this.xrlSumBdFtPa_c.StylePriority.UsePadding = false;
            this.xrlSumBdFtPa_c.StylePriority.UseTextAlignment = false;
            xrSummary19.FormatString = "{0:n0}";
            this.xrlSumBdFtPa_c.Summary = xrSummary19;
            this.xrlSumBdFtPa_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumBdFtPa_c.TextFormatString = "{0:#,#}";
            // 
            // xrlSumCuFtPa_c
            // 
            this.xrlSumCuFtPa_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumCuFtPa_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumCuFtPa_c.LocationFloat = new DevExpress.Utils.PointFloat(475F, 25F);
            this.xrlSumCuFtPa_c.Name = "xrlSumCuFtPa_c";
            this.xrlSumCuFtPa_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumCuFtPa_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumCuFtPa_c.StylePriority.UseBorders = false;
            this.xrlSumCuFtPa_c.StylePriority.UseFont = false;
            this.xrlSumCuFtPa_c.StylePriority.UsePadding = false;
            this.xrlSumCuFtPa_c.StylePriority.UseTextAlignment = false;
            xrSummary20.FormatString = "{0:n0}";
            this.xrlSumCuFtPa_c.Summary = xrSummary20;
            this.xrlSumCuFtPa_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumCuFtPa_c.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTotalMbf_c
            // 
            this.xrlSumTotalMbf_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTotalMbf_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTotalMbf_c.LocationFloat = new DevExpress.Utils.PointFloat(675F, 25.00002F);
            this.xrlSumTotalMbf_c.Name = "xrlSumTotalMbf_c";
            this.xrlSumTotalMbf_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTotalMbf_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTotalMbf_c.StylePriority.UseBorders = false;
            this.xrlSumTotalMbf_c.StylePriority.UseFont = false;
            this.xrlSumTotalMbf_c.StylePriority.UsePadding = false;
            this.xrlSumTotalMbf_c.StylePriority.UseTextAlignment = false;
            xrSummary21.FormatString = "{0:n0}";
            this.xrlSumTotalMbf_c.Summary = xrSummary21;
            this.xrlSumTotalMbf_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTotalMbf_c.TextFormatString = "{0:#,#}";
            // 
            // xrLabel14
            // 
            this.xrLabel14.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel14.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel14.SizeF = new System.Drawing.SizeF(75F, 24.99998F);
            this.xrLabel14.StylePriority.UseBorders = false;
            this.xrLabel14.StylePriority.UseFont = false;
            this.xrLabel14.StylePriority.UseTextAlignment = false;
            this.xrLabel14.Text = "Conifers ";
            this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumTpa_c
            // 
            this.xrlSumTpa_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTpa_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTpa_c.LocationFloat = new DevExpress.Utils.PointFloat(75F, 25F);
            this.xrlSumTpa_c.Name = "xrlSumTpa_c";
            this.xrlSumTpa_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTpa_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTpa_c.StylePriority.UseBorders = false;
            this.xrlSumTpa_c.StylePriority.UseFont = false;
            this.xrlSumTpa_c.StylePriority.UseTextAlignment = false;
            xrSummary22.FormatString = "{0:n2}";
            this.xrlSumTpa_c.Summary = xrSummary22;
            this.xrlSumTpa_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumBapa_c
            // 
            this.xrlSumBapa_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumBapa_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumBapa_c.LocationFloat = new DevExpress.Utils.PointFloat(125F, 25F);
            this.xrlSumBapa_c.Name = "xrlSumBapa_c";
            this.xrlSumBapa_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumBapa_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumBapa_c.StylePriority.UseBorders = false;
            this.xrlSumBapa_c.StylePriority.UseFont = false;
            this.xrlSumBapa_c.StylePriority.UsePadding = false;
            this.xrlSumBapa_c.StylePriority.UseTextAlignment = false;
            xrSummary23.FormatString = "{0:n1}";
            this.xrlSumBapa_c.Summary = xrSummary23;
            this.xrlSumBapa_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumLpa_c
            // 
            this.xrlSumLpa_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumLpa_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumLpa_c.LocationFloat = new DevExpress.Utils.PointFloat(275F, 25F);
            this.xrlSumLpa_c.Name = "xrlSumLpa_c";
            this.xrlSumLpa_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumLpa_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumLpa_c.StylePriority.UseBorders = false;
            this.xrlSumLpa_c.StylePriority.UseFont = false;
            this.xrlSumLpa_c.StylePriority.UsePadding = false;
            this.xrlSumLpa_c.StylePriority.UseTextAlignment = false;
            xrSummary24.FormatString = "{0:n1}";
            this.xrlSumLpa_c.Summary = xrSummary24;
            this.xrlSumLpa_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumTonsPerMbf_c
            // 
            this.xrlSumTonsPerMbf_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTonsPerMbf_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTonsPerMbf_c.LocationFloat = new DevExpress.Utils.PointFloat(375F, 25F);
            this.xrlSumTonsPerMbf_c.Name = "xrlSumTonsPerMbf_c";
            this.xrlSumTonsPerMbf_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTonsPerMbf_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTonsPerMbf_c.StylePriority.UseBorders = false;
            this.xrlSumTonsPerMbf_c.StylePriority.UseFont = false;
            this.xrlSumTonsPerMbf_c.StylePriority.UsePadding = false;
            this.xrlSumTonsPerMbf_c.StylePriority.UseTextAlignment = false;
            xrSummary25.FormatString = "{0:n2}";
            xrSummary25.Func = DevExpress.XtraReports.UI.SummaryFunc.RecordNumber;
            this.xrlSumTonsPerMbf_c.Summary = xrSummary25;
            this.xrlSumTonsPerMbf_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTonsPerMbf_c.TextFormatString = "{0:n2}";
            // 
            // xrlSumQmDbh_c
            // 
            this.xrlSumQmDbh_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumQmDbh_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumQmDbh_c.LocationFloat = new DevExpress.Utils.PointFloat(175F, 25.00002F);
            this.xrlSumQmDbh_c.Name = "xrlSumQmDbh_c";
            this.xrlSumQmDbh_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumQmDbh_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumQmDbh_c.StylePriority.UseBorders = false;
            this.xrlSumQmDbh_c.StylePriority.UseFont = false;
            this.xrlSumQmDbh_c.StylePriority.UsePadding = false;
            this.xrlSumQmDbh_c.StylePriority.UseTextAlignment = false;
            xrSummary26.FormatString = "{0:n1}";
            this.xrlSumQmDbh_c.Summary = xrSummary26;
            this.xrlSumQmDbh_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumHeight_c
            // 
            this.xrlSumHeight_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumHeight_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumHeight_c.LocationFloat = new DevExpress.Utils.PointFloat(225F, 25F);
            this.xrlSumHeight_c.Name = "xrlSumHeight_c";
            this.xrlSumHeight_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumHeight_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumHeight_c.StylePriority.UseBorders = false;
            this.xrlSumHeight_c.StylePriority.UseFont = false;
            this.xrlSumHeight_c.StylePriority.UsePadding = false;
            this.xrlSumHeight_c.StylePriority.UseTextAlignment = false;
            xrSummary27.FormatString = "{0:n1}";
            this.xrlSumHeight_c.Summary = xrSummary27;
            this.xrlSumHeight_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumLbsPerCcf_c
            // 
            this.xrlSumLbsPerCcf_c.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumLbsPerCcf_c.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumLbsPerCcf_c.LocationFloat = new DevExpress.Utils.PointFloat(325F, 25F);
            this.xrlSumLbsPerCcf_c.Name = "xrlSumLbsPerCcf_c";
            this.xrlSumLbsPerCcf_c.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumLbsPerCcf_c.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumLbsPerCcf_c.StylePriority.UseBorders = false;
            this.xrlSumLbsPerCcf_c.StylePriority.UseFont = false;
            this.xrlSumLbsPerCcf_c.StylePriority.UsePadding = false;
            this.xrlSumLbsPerCcf_c.StylePriority.UseTextAlignment = false;
            xrSummary28.FormatString = "{0:n0}";
            this.xrlSumLbsPerCcf_c.Summary = xrSummary28;
            this.xrlSumLbsPerCcf_c.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumLbsPerCcf_c.TextFormatString = "{0:#,#}";
            // 
            // xrlSumLbsPerCcf
            // 
            this.xrlSumLbsPerCcf.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumLbsPerCcf.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumLbsPerCcf.LocationFloat = new DevExpress.Utils.PointFloat(325F, 0F);
            this.xrlSumLbsPerCcf.Name = "xrlSumLbsPerCcf";
            this.xrlSumLbsPerCcf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumLbsPerCcf.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumLbsPerCcf.StylePriority.UseBorders = false;
            this.xrlSumLbsPerCcf.StylePriority.UseFont = false;
            this.xrlSumLbsPerCcf.StylePriority.UsePadding = false;
            this.xrlSumLbsPerCcf.StylePriority.UseTextAlignment = false;
            xrSummary29.FormatString = "{0:n0}";
            this.xrlSumLbsPerCcf.Summary = xrSummary29;
            this.xrlSumLbsPerCcf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumLbsPerCcf.TextFormatString = "{0:#,#}";
            // 
            // xrlSumHeight
            // 
            this.xrlSumHeight.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumHeight.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumHeight.LocationFloat = new DevExpress.Utils.PointFloat(225F, 0F);
            this.xrlSumHeight.Name = "xrlSumHeight";
            this.xrlSumHeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumHeight.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumHeight.StylePriority.UseBorders = false;
            this.xrlSumHeight.StylePriority.UseFont = false;
            this.xrlSumHeight.StylePriority.UsePadding = false;
            this.xrlSumHeight.StylePriority.UseTextAlignment = false;
            xrSummary30.FormatString = "{0:n1}";
            this.xrlSumHeight.Summary = xrSummary30;
            this.xrlSumHeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumQmDbh
            // 
            this.xrlSumQmDbh.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumQmDbh.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumQmDbh.LocationFloat = new DevExpress.Utils.PointFloat(175F, 1.589457E-05F);
            this.xrlSumQmDbh.Name = "xrlSumQmDbh";
            this.xrlSumQmDbh.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumQmDbh.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumQmDbh.StylePriority.UseBorders = false;
            this.xrlSumQmDbh.StylePriority.UseFont = false;
            this.xrlSumQmDbh.StylePriority.UsePadding = false;
            this.xrlSumQmDbh.StylePriority.UseTextAlignment = false;
            xrSummary31.FormatString = "{0:n1}";
            this.xrlSumQmDbh.Summary = xrSummary31;
            this.xrlSumQmDbh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumTonsPerMbf
            // 
            this.xrlSumTonsPerMbf.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTonsPerMbf.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTonsPerMbf.LocationFloat = new DevExpress.Utils.PointFloat(375F, 0F);
            this.xrlSumTonsPerMbf.Name = "xrlSumTonsPerMbf";
            this.xrlSumTonsPerMbf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTonsPerMbf.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTonsPerMbf.StylePriority.UseBorders = false;
            this.xrlSumTonsPerMbf.StylePriority.UseFont = false;
            this.xrlSumTonsPerMbf.StylePriority.UsePadding = false;
            this.xrlSumTonsPerMbf.StylePriority.UseTextAlignment = false;
            xrSummary32.FormatString = "{0:n2}";
            xrSummary32.Func = DevExpress.XtraReports.UI.SummaryFunc.RecordNumber;
            this.xrlSumTonsPerMbf.Summary = xrSummary32;
            this.xrlSumTonsPerMbf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTonsPerMbf.TextFormatString = "{0:n2}";
            // 
            // xrlSumLpa
            // 
            this.xrlSumLpa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumLpa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumLpa.LocationFloat = new DevExpress.Utils.PointFloat(275F, 0F);
            this.xrlSumLpa.Name = "xrlSumLpa";
            this.xrlSumLpa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumLpa.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumLpa.StylePriority.UseBorders = false;
            this.xrlSumLpa.StylePriority.UseFont = false;
            this.xrlSumLpa.StylePriority.UsePadding = false;
            this.xrlSumLpa.StylePriority.UseTextAlignment = false;
            xrSummary33.FormatString = "{0:n1}";
            this.xrlSumLpa.Summary = xrSummary33;
            this.xrlSumLpa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumBapa
            // 
            this.xrlSumBapa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumBapa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumBapa.LocationFloat = new DevExpress.Utils.PointFloat(125F, 0F);
            this.xrlSumBapa.Name = "xrlSumBapa";
            this.xrlSumBapa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumBapa.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumBapa.StylePriority.UseBorders = false;
            this.xrlSumBapa.StylePriority.UseFont = false;
            this.xrlSumBapa.StylePriority.UsePadding = false;
            this.xrlSumBapa.StylePriority.UseTextAlignment = false;
            xrSummary34.FormatString = "{0:n1}";
            this.xrlSumBapa.Summary = xrSummary34;
            this.xrlSumBapa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumTpa
            // 
            this.xrlSumTpa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTpa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTpa.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.xrlSumTpa.Name = "xrlSumTpa";
            this.xrlSumTpa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTpa.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTpa.StylePriority.UseBorders = false;
            this.xrlSumTpa.StylePriority.UseFont = false;
            this.xrlSumTpa.StylePriority.UseTextAlignment = false;
            xrSummary35.FormatString = "{0:n2}";
            this.xrlSumTpa.Summary = xrSummary35;
            this.xrlSumTpa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel13
            // 
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel13.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(75F, 24.99998F);
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.Text = "Tots / Avgs";
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlSumTotalMbf
            // 
            this.xrlSumTotalMbf.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTotalMbf.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTotalMbf.LocationFloat = new DevExpress.Utils.PointFloat(675F, 1.585484E-05F);
            this.xrlSumTotalMbf.Name = "xrlSumTotalMbf";
            this.xrlSumTotalMbf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTotalMbf.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTotalMbf.StylePriority.UseBorders = false;
            this.xrlSumTotalMbf.StylePriority.UseFont = false;
            this.xrlSumTotalMbf.StylePriority.UsePadding = false;
            this.xrlSumTotalMbf.StylePriority.UseTextAlignment = false;
            xrSummary36.FormatString = "{0:n0}";
            this.xrlSumTotalMbf.Summary = xrSummary36;
            this.xrlSumTotalMbf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTotalMbf.TextFormatString = "{0:#,#}";
            // 
            // xrlSumCuFtPa
            // 
            this.xrlSumCuFtPa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumCuFtPa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumCuFtPa.LocationFloat = new DevExpress.Utils.PointFloat(475F, 0F);
            this.xrlSumCuFtPa.Name = "xrlSumCuFtPa";
            this.xrlSumCuFtPa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumCuFtPa.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumCuFtPa.StylePriority.UseBorders = false;
            this.xrlSumCuFtPa.StylePriority.UseFont = false;
            this.xrlSumCuFtPa.StylePriority.UsePadding = false;
            this.xrlSumCuFtPa.StylePriority.UseTextAlignment = false;
            xrSummary37.FormatString = "{0:n0}";
            this.xrlSumCuFtPa.Summary = xrSummary37;
            this.xrlSumCuFtPa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumCuFtPa.TextFormatString = "{0:#,#}";
            // 
            // xrlSumBdFtPa
            // 
            this.xrlSumBdFtPa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumBdFtPa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumBdFtPa.LocationFloat = new DevExpress.Utils.PointFloat(525F, 0F);
            this.xrlSumBdFtPa.Name = "xrlSumBdFtPa";
            this.xrlSumBdFtPa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumBdFtPa.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumBdFtPa.StylePriority.UseBorders = false;
            this.xrlSumBdFtPa.StylePriority.UseFont = false;
            this.xrlSumBdFtPa.StylePriority.UsePadding = false;
            this.xrlSumBdFtPa.StylePriority.UseTextAlignment = false;
            xrSummary38.FormatString = "{0:n0}";
            this.xrlSumBdFtPa.Summary = xrSummary38;
            this.xrlSumBdFtPa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumBdFtPa.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTotalTons
            // 
            this.xrlSumTotalTons.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTotalTons.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTotalTons.LocationFloat = new DevExpress.Utils.PointFloat(575F, 0F);
            this.xrlSumTotalTons.Name = "xrlSumTotalTons";
            this.xrlSumTotalTons.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTotalTons.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTotalTons.StylePriority.UseBorders = false;
            this.xrlSumTotalTons.StylePriority.UseFont = false;
            this.xrlSumTotalTons.StylePriority.UseTextAlignment = false;
            xrSummary39.FormatString = "{0:n0}";
            this.xrlSumTotalTons.Summary = xrSummary39;
            this.xrlSumTotalTons.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTotalTons.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTotalCcf
            // 
            this.xrlSumTotalCcf.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTotalCcf.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTotalCcf.LocationFloat = new DevExpress.Utils.PointFloat(625F, 0F);
            this.xrlSumTotalCcf.Name = "xrlSumTotalCcf";
            this.xrlSumTotalCcf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTotalCcf.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTotalCcf.StylePriority.UseBorders = false;
            this.xrlSumTotalCcf.StylePriority.UseFont = false;
            this.xrlSumTotalCcf.StylePriority.UseTextAlignment = false;
            xrSummary40.FormatString = "{0:n0}";
            this.xrlSumTotalCcf.Summary = xrSummary40;
            this.xrlSumTotalCcf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTotalCcf.TextFormatString = "{0:#,#}";
            // 
            // xrlSumTonsPa
            // 
            this.xrlSumTonsPa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrlSumTonsPa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrlSumTonsPa.LocationFloat = new DevExpress.Utils.PointFloat(425F, 0F);
            this.xrlSumTonsPa.Name = "xrlSumTonsPa";
            this.xrlSumTonsPa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSumTonsPa.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrlSumTonsPa.StylePriority.UseBorders = false;
            this.xrlSumTonsPa.StylePriority.UseFont = false;
            this.xrlSumTonsPa.StylePriority.UsePadding = false;
            this.xrlSumTonsPa.StylePriority.UseTextAlignment = false;
            xrSummary41.FormatString = "{0:n2}";
            this.xrlSumTonsPa.Summary = xrSummary41;
            this.xrlSumTonsPa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSumTonsPa.TextFormatString = "{0:#,#}";
            // 
            // binding
            // 
            this.binding.DataSource = typeof(DTOs.ComputesSpeciesPercents);
            // 
            // SpeciesSummaryBAQMDSubReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GroupFooter1});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.binding});
            this.DataSource = this.binding;
            this.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))),
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiVerticalFont", false)});
            this.Margins = new DevExpress.Drawing.DXMargins(0, 0, 0, 0);
            this.Version = "22.1";
            ((System.ComponentModel.ISupportInitialize)(this.binding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
