namespace Reports_DevEx
{
    partial class SpeciesSortGradeSubReport
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary14 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary22 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary23 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary24 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary25 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary26 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary27 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary29 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary30 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary38 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary39 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary40 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary43 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary44 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary45 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary46 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary47 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary48 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary49 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary50 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary51 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary52 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary53 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary54 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary55 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary56 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary57 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary58 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary60 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary61 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary62 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary63 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary64 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary65 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary66 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary68 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary69 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary71 = new DevExpress.XtraReports.UI.XRSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrlClassL1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassL0 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassL3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassL2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassL4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassL6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassL5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassL7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel45 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel42 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel41 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel40 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSortCode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGradeCode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGrossVolume = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassD1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassD4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassD3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPercentDefect = new DevExpress.XtraReports.UI.XRLabel();
            this.hideDefPercentIfEmpty = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrlNetVolume = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPercentTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassD0 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassD2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassD6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassD7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClassD5 = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrCuFtPerLen = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxAvgMiniPerLog = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxPercentNetMiniColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxTotalNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPercentDef = new DevExpress.XtraReports.UI.XRLabel();
            this.xrGrossColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel61 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel60 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxMultiPercentOfNetMini = new DevExpress.XtraReports.UI.XRLabel();
            this.xrNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxMultiMiniPerAcre = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLenClass8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLenClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLenClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLenClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLenClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLenClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLenClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLenClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrStandLenSumClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandLenSumClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandLenSumClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandLenSumClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandLenSumClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandLenSumClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandLenSumClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandLenSumClass8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumNetMini = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandMiniPerLineal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandLpa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandMiniPerLog = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandAvgDia = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandLogLen = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandDefect = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumNet = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumGrossMini = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrSpeciesLenPercentClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesLenPercentClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesLenPercentClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesLenPercentClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesLenPercentClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesLenPercentClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesLenPercentClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesLenPercentClass8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesSumNetMini = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesMiniPerLineal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesLpa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesMiniPerLog = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesAvgDia = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesLogLen = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelBlank = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesSumGrossMini = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesPercentClass8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesPercentClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesPercentClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesPercentClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesSumNet = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesDefect = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesPercentClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesPercentClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesPercentClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSpeciesPercentClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.binding = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.binding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlClassL1,
            this.xrlClassL0,
            this.xrlClassL3,
            this.xrlClassL2,
            this.xrlClassL4,
            this.xrlClassL6,
            this.xrlClassL5,
            this.xrlClassL7,
            this.xrLabel15,
            this.xrLabel45,
            this.xrLabel42,
            this.xrLabel41,
            this.xrLabel40,
            this.xrLabel39,
            this.xrLabel10,
            this.xrLabel25,
            this.xrlSortCode,
            this.xrlGradeCode,
            this.xrlGrossVolume,
            this.xrlClassD1,
            this.xrlClassD4,
            this.xrlClassD3,
            this.xrlPercentDefect,
            this.xrlNetVolume,
            this.xrlPercentTotal,
            this.xrlClassD0,
            this.xrlClassD2,
            this.xrlClassD6,
            this.xrlClassD7,
            this.xrlClassD5});
            this.Detail.HeightF = 17F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrlClassL1
            // 
            this.xrlClassL1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrlClassL1.LocationFloat = new DevExpress.Utils.PointFloat(635.0007F, 0F);
            this.xrlClassL1.Name = "xrlClassL1";
            this.xrlClassL1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassL1.SizeF = new System.Drawing.SizeF(24.99921F, 17F);
            this.xrlClassL1.StylePriority.UseBorders = false;
            this.xrlClassL1.StylePriority.UseTextAlignment = false;
            this.xrlClassL1.Tag = "1";
            this.xrlClassL1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassL1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlLenClass_BeforePrint);
            // 
            // xrlClassL0
            // 
            this.xrlClassL0.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClassL0.LocationFloat = new DevExpress.Utils.PointFloat(610.0005F, 0F);
            this.xrlClassL0.Name = "xrlClassL0";
            this.xrlClassL0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassL0.SizeF = new System.Drawing.SizeF(25.00018F, 17F);
            this.xrlClassL0.StylePriority.UseBorders = false;
            this.xrlClassL0.StylePriority.UseTextAlignment = false;
            this.xrlClassL0.Tag = "0";
            this.xrlClassL0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassL0.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlLenClass_BeforePrint);
            // 
            // xrlClassL3
            // 
            this.xrlClassL3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrlClassL3.LocationFloat = new DevExpress.Utils.PointFloat(685.0004F, 0F);
            this.xrlClassL3.Name = "xrlClassL3";
            this.xrlClassL3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassL3.SizeF = new System.Drawing.SizeF(24.99921F, 17F);
            this.xrlClassL3.StylePriority.UseBorders = false;
            this.xrlClassL3.StylePriority.UseTextAlignment = false;
            this.xrlClassL3.Tag = "3";
            this.xrlClassL3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassL3.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlLenClass_BeforePrint);
            // 
            // xrlClassL2
            // 
            this.xrlClassL2.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClassL2.LocationFloat = new DevExpress.Utils.PointFloat(660.0004F, 0F);
            this.xrlClassL2.Name = "xrlClassL2";
            this.xrlClassL2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassL2.SizeF = new System.Drawing.SizeF(25.00018F, 17F);
            this.xrlClassL2.StylePriority.UseBorders = false;
            this.xrlClassL2.StylePriority.UseTextAlignment = false;
            this.xrlClassL2.Tag = "2";
            this.xrlClassL2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassL2.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlLenClass_BeforePrint);
            // 
            // xrlClassL4
            // 
            this.xrlClassL4.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClassL4.LocationFloat = new DevExpress.Utils.PointFloat(710.0004F, 0F);
            this.xrlClassL4.Name = "xrlClassL4";
            this.xrlClassL4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassL4.SizeF = new System.Drawing.SizeF(25.00018F, 17F);
            this.xrlClassL4.StylePriority.UseBorders = false;
            this.xrlClassL4.StylePriority.UseTextAlignment = false;
            this.xrlClassL4.Tag = "4";
            this.xrlClassL4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassL4.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlLenClass_BeforePrint);
            // 
            // xrlClassL6
            // 
            this.xrlClassL6.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClassL6.LocationFloat = new DevExpress.Utils.PointFloat(760.0004F, 0F);
            this.xrlClassL6.Name = "xrlClassL6";
            this.xrlClassL6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassL6.SizeF = new System.Drawing.SizeF(25.00018F, 17F);
            this.xrlClassL6.StylePriority.UseBorders = false;
            this.xrlClassL6.StylePriority.UseTextAlignment = false;
            this.xrlClassL6.Tag = "6";
            this.xrlClassL6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassL6.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlLenClass_BeforePrint);
            // 
            // xrlClassL5
            // 
            this.xrlClassL5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrlClassL5.LocationFloat = new DevExpress.Utils.PointFloat(735.0012F, 0F);
            this.xrlClassL5.Name = "xrlClassL5";
            this.xrlClassL5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassL5.SizeF = new System.Drawing.SizeF(24.99921F, 17F);
            this.xrlClassL5.StylePriority.UseBorders = false;
            this.xrlClassL5.StylePriority.UseTextAlignment = false;
            this.xrlClassL5.Tag = "5";
            this.xrlClassL5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassL5.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlLenClass_BeforePrint);
            // 
            // xrlClassL7
            // 
            this.xrlClassL7.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrlClassL7.LocationFloat = new DevExpress.Utils.PointFloat(785.0012F, 0F);
            this.xrlClassL7.Name = "xrlClassL7";
            this.xrlClassL7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassL7.SizeF = new System.Drawing.SizeF(24.99921F, 17F);
            this.xrlClassL7.StylePriority.UseBorders = false;
            this.xrlClassL7.StylePriority.UseTextAlignment = false;
            this.xrlClassL7.Tag = "7";
            this.xrlClassL7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassL7.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlLenClass_BeforePrint);
            // 
            // xrLabel15
            // 
            this.xrLabel15.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "NetMiniVolume")});
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(245.0007F, 0F);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrLabel15.SizeF = new System.Drawing.SizeF(40.00017F, 16.99998F);
            this.xrLabel15.StylePriority.UsePadding = false;
            this.xrLabel15.StylePriority.UseTextAlignment = false;
            this.xrLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel15.TextFormatString = "{0:#,#}";
            // 
            // xrLabel45
            // 
            this.xrLabel45.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CuFtPerLen")});
            this.xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(910.0004F, 0F);
            this.xrLabel45.Name = "xrLabel45";
            this.xrLabel45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel45.SizeF = new System.Drawing.SizeF(35F, 16.99998F);
            this.xrLabel45.StylePriority.UseTextAlignment = false;
            this.xrLabel45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel45.TextFormatString = "{0:n1}";
            // 
            // xrLabel42
            // 
            this.xrLabel42.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Lpa")});
            this.xrLabel42.LocationFloat = new DevExpress.Utils.PointFloat(945.0005F, 0F);
            this.xrLabel42.Name = "xrLabel42";
            this.xrLabel42.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel42.SizeF = new System.Drawing.SizeF(54.99951F, 16.99998F);
            this.xrLabel42.StylePriority.UseTextAlignment = false;
            this.xrLabel42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel42.TextFormatString = "{0:#.000}";
            // 
            // xrLabel41
            // 
            this.xrLabel41.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "MiniVolPerLog")});
            this.xrLabel41.LocationFloat = new DevExpress.Utils.PointFloat(875.0004F, 0F);
            this.xrLabel41.Name = "xrLabel41";
            this.xrLabel41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel41.SizeF = new System.Drawing.SizeF(35F, 16.99998F);
            this.xrLabel41.StylePriority.UseTextAlignment = false;
            this.xrLabel41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel41.TextFormatString = "{0:#,#}";
            // 
            // xrLabel40
            // 
            this.xrLabel40.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AvgTopDia")});
            this.xrLabel40.LocationFloat = new DevExpress.Utils.PointFloat(840.0004F, 1.716614E-05F);
            this.xrLabel40.Name = "xrLabel40";
            this.xrLabel40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel40.SizeF = new System.Drawing.SizeF(35F, 16.99998F);
            this.xrLabel40.StylePriority.UseTextAlignment = false;
            this.xrLabel40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel40.TextFormatString = "{0:n1}";
            // 
            // xrLabel39
            // 
            this.xrLabel39.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "LogLen")});
            this.xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(810.0004F, 0F);
            this.xrLabel39.Name = "xrLabel39";
            this.xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel39.SizeF = new System.Drawing.SizeF(30F, 16.99998F);
            this.xrLabel39.StylePriority.UseTextAlignment = false;
            this.xrLabel39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel39.TextFormatString = "{0:#,#}";
            // 
            // xrLabel10
            // 
            this.xrLabel10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StatusCode")});
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(40.00003F, 0F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(25.00011F, 16.99998F);
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel25
            // 
            this.xrLabel25.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SpeciesCode")});
            this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel25.SizeF = new System.Drawing.SizeF(40F, 16.99998F);
            this.xrLabel25.StylePriority.UseTextAlignment = false;
            this.xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlSortCode
            // 
            this.xrlSortCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SortCode")});
            this.xrlSortCode.LocationFloat = new DevExpress.Utils.PointFloat(64.99984F, 0F);
            this.xrlSortCode.Name = "xrlSortCode";
            this.xrlSortCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSortCode.SizeF = new System.Drawing.SizeF(29.99998F, 16.99998F);
            this.xrlSortCode.StylePriority.UseTextAlignment = false;
            this.xrlSortCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlGradeCode
            // 
            this.xrlGradeCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GradeCode")});
            this.xrlGradeCode.LocationFloat = new DevExpress.Utils.PointFloat(94.99992F, 0F);
            this.xrlGradeCode.Name = "xrlGradeCode";
            this.xrlGradeCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlGradeCode.SizeF = new System.Drawing.SizeF(29.99998F, 16.99998F);
            this.xrlGradeCode.StylePriority.UseTextAlignment = false;
            this.xrlGradeCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlGrossVolume
            // 
            this.xrlGrossVolume.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrlGrossVolume.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "GrossMiniVolume")});
            this.xrlGrossVolume.LocationFloat = new DevExpress.Utils.PointFloat(205F, 0F);
            this.xrlGrossVolume.Name = "xrlGrossVolume";
            this.xrlGrossVolume.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrlGrossVolume.SizeF = new System.Drawing.SizeF(39.99989F, 16.99998F);
            this.xrlGrossVolume.StylePriority.UseBorders = false;
            this.xrlGrossVolume.StylePriority.UsePadding = false;
            this.xrlGrossVolume.StylePriority.UseTextAlignment = false;
            this.xrlGrossVolume.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlGrossVolume.TextFormatString = "{0:#,#}";
            // 
            // xrlClassD1
            // 
            this.xrlClassD1.LocationFloat = new DevExpress.Utils.PointFloat(365.0005F, 0F);
            this.xrlClassD1.Name = "xrlClassD1";
            this.xrlClassD1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassD1.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClassD1.StylePriority.UseTextAlignment = false;
            this.xrlClassD1.Tag = "1";
            this.xrlClassD1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassD1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClassD4
            // 
            this.xrlClassD4.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClassD4.BorderWidth = 1F;
            this.xrlClassD4.LocationFloat = new DevExpress.Utils.PointFloat(470.0005F, 0F);
            this.xrlClassD4.Name = "xrlClassD4";
            this.xrlClassD4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassD4.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClassD4.StylePriority.UseBorders = false;
            this.xrlClassD4.StylePriority.UseBorderWidth = false;
            this.xrlClassD4.StylePriority.UseTextAlignment = false;
            this.xrlClassD4.Tag = "4";
            this.xrlClassD4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassD4.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClassD3
            // 
            this.xrlClassD3.LocationFloat = new DevExpress.Utils.PointFloat(435.0005F, 0F);
            this.xrlClassD3.Name = "xrlClassD3";
            this.xrlClassD3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassD3.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClassD3.StylePriority.UseTextAlignment = false;
            this.xrlClassD3.Tag = "3";
            this.xrlClassD3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassD3.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlPercentDefect
            // 
            this.xrlPercentDefect.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "DefectPercent")});
            this.xrlPercentDefect.FormattingRules.Add(this.hideDefPercentIfEmpty);
            this.xrlPercentDefect.LocationFloat = new DevExpress.Utils.PointFloat(165F, 0F);
            this.xrlPercentDefect.Name = "xrlPercentDefect";
            this.xrlPercentDefect.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPercentDefect.SizeF = new System.Drawing.SizeF(39.99994F, 16.99998F);
            this.xrlPercentDefect.StylePriority.UseTextAlignment = false;
            this.xrlPercentDefect.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPercentDefect.TextFormatString = "{0:0.0}";
            // 
            // hideDefPercentIfEmpty
            // 
            this.hideDefPercentIfEmpty.Condition = "IsNull([DefectPercent]) || ([DefectPercent] == 0)";
            this.hideDefPercentIfEmpty.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.hideDefPercentIfEmpty.Name = "hideDefPercentIfEmpty";
            // 
            // xrlNetVolume
            // 
            this.xrlNetVolume.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "NetVolume")});
            this.xrlNetVolume.LocationFloat = new DevExpress.Utils.PointFloat(285.0008F, 0F);
            this.xrlNetVolume.Name = "xrlNetVolume";
            this.xrlNetVolume.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrlNetVolume.SizeF = new System.Drawing.SizeF(44.99969F, 16.99998F);
            this.xrlNetVolume.StylePriority.UsePadding = false;
            this.xrlNetVolume.StylePriority.UseTextAlignment = false;
            this.xrlNetVolume.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlNetVolume.TextFormatString = "{0:#,#}";
            // 
            // xrlPercentTotal
            // 
            this.xrlPercentTotal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PercentTotal")});
            this.xrlPercentTotal.LocationFloat = new DevExpress.Utils.PointFloat(125.0002F, 0F);
            this.xrlPercentTotal.Name = "xrlPercentTotal";
            this.xrlPercentTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPercentTotal.SizeF = new System.Drawing.SizeF(39.99988F, 16.99998F);
            this.xrlPercentTotal.StylePriority.UseTextAlignment = false;
            this.xrlPercentTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPercentTotal.TextFormatString = "{0:0.0}";
            // 
            // xrlClassD0
            // 
            this.xrlClassD0.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClassD0.LocationFloat = new DevExpress.Utils.PointFloat(330.0005F, 0F);
            this.xrlClassD0.Name = "xrlClassD0";
            this.xrlClassD0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassD0.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClassD0.StylePriority.UseBorders = false;
            this.xrlClassD0.StylePriority.UseTextAlignment = false;
            this.xrlClassD0.Tag = "0";
            this.xrlClassD0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassD0.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClassD2
            // 
            this.xrlClassD2.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClassD2.LocationFloat = new DevExpress.Utils.PointFloat(400.0005F, 0F);
            this.xrlClassD2.Name = "xrlClassD2";
            this.xrlClassD2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassD2.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClassD2.StylePriority.UseBorders = false;
            this.xrlClassD2.StylePriority.UseTextAlignment = false;
            this.xrlClassD2.Tag = "2";
            this.xrlClassD2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassD2.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClassD6
            // 
            this.xrlClassD6.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClassD6.LocationFloat = new DevExpress.Utils.PointFloat(540.0005F, 0F);
            this.xrlClassD6.Name = "xrlClassD6";
            this.xrlClassD6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassD6.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClassD6.StylePriority.UseBorders = false;
            this.xrlClassD6.StylePriority.UseTextAlignment = false;
            this.xrlClassD6.Tag = "6";
            this.xrlClassD6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassD6.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClassD7
            // 
            this.xrlClassD7.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrlClassD7.LocationFloat = new DevExpress.Utils.PointFloat(575.0005F, 0F);
            this.xrlClassD7.Name = "xrlClassD7";
            this.xrlClassD7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassD7.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClassD7.StylePriority.UseBorders = false;
            this.xrlClassD7.StylePriority.UseTextAlignment = false;
            this.xrlClassD7.Tag = "7";
            this.xrlClassD7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassD7.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClassD5
            // 
            this.xrlClassD5.LocationFloat = new DevExpress.Utils.PointFloat(505.0005F, 0F);
            this.xrlClassD5.Name = "xrlClassD5";
            this.xrlClassD5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClassD5.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClassD5.StylePriority.UseTextAlignment = false;
            this.xrlClassD5.Tag = "5";
            this.xrlClassD5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClassD5.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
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
            this.BottomMargin.HeightF = 1.666641F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel11,
            this.xrCuFtPerLen,
            this.xrLabel1,
            this.xrLabel7,
            this.xrXxxAvgMiniPerLog,
            this.xrLabel5,
            this.xrLabel3,
            this.xrClass8,
            this.xrClass5,
            this.xrClass2,
            this.xrClass1,
            this.xrXxxPercentNetMiniColHdr,
            this.xrXxxTotalNetColHdr,
            this.xrClass6,
            this.xrClass7,
            this.xrClass4,
            this.xrClass3,
            this.xrPercentDef,
            this.xrGrossColHdr,
            this.xrLabel61,
            this.xrLabel60,
            this.xrXxxMultiPercentOfNetMini,
            this.xrNetColHdr,
            this.xrXxxMultiMiniPerAcre,
            this.xrLabel4,
            this.xrLabel14,
            this.xrLabel6,
            this.xrLenClass8,
            this.xrLenClass7,
            this.xrLenClass6,
            this.xrLenClass5,
            this.xrLenClass4,
            this.xrLenClass3,
            this.xrLenClass2,
            this.xrLenClass1});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("StandId", DevExpress.XtraReports.UI.XRColumnSortOrder.None)});
            this.GroupHeader1.HeightF = 55.00013F;
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Visible = false;
            // 
            // xrLabel11
            // 
            this.xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel11.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(945.0005F, 0F);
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
            // xrCuFtPerLen
            // 
            this.xrCuFtPerLen.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrCuFtPerLen.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrCuFtPerLen.LocationFloat = new DevExpress.Utils.PointFloat(910.0004F, 20F);
            this.xrCuFtPerLen.Name = "xrCuFtPerLen";
            this.xrCuFtPerLen.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCuFtPerLen.SizeF = new System.Drawing.SizeF(35F, 35.00002F);
            this.xrCuFtPerLen.StylePriority.UseBorders = false;
            this.xrCuFtPerLen.StylePriority.UseFont = false;
            this.xrCuFtPerLen.StylePriority.UseTextAlignment = false;
            this.xrCuFtPerLen.Text = "CuFt / Len";
            this.xrCuFtPerLen.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(810.0004F, 20F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(30F, 35.00002F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Len (Ft)";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel7.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(840.0004F, 20F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(35F, 35.00002F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Dia (In)";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxAvgMiniPerLog
            // 
            this.xrXxxAvgMiniPerLog.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxAvgMiniPerLog.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrXxxAvgMiniPerLog.LocationFloat = new DevExpress.Utils.PointFloat(875.0004F, 20F);
            this.xrXxxAvgMiniPerLog.Name = "xrXxxAvgMiniPerLog";
            this.xrXxxAvgMiniPerLog.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxAvgMiniPerLog.SizeF = new System.Drawing.SizeF(35F, 35.00002F);
            this.xrXxxAvgMiniPerLog.StylePriority.UseBorders = false;
            this.xrXxxAvgMiniPerLog.StylePriority.UseFont = false;
            this.xrXxxAvgMiniPerLog.StylePriority.UseTextAlignment = false;
            this.xrXxxAvgMiniPerLog.Text = "{2}";
            this.xrXxxAvgMiniPerLog.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel5.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(40.00015F, 0F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(25F, 55F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Stat";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel3.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(95.00015F, 0F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(29.99998F, 55.00002F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Grd";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass8
            // 
            this.xrClass8.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass8.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrClass8.LocationFloat = new DevExpress.Utils.PointFloat(575.0002F, 40F);
            this.xrClass8.Name = "xrClass8";
            this.xrClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass8.SizeF = new System.Drawing.SizeF(35F, 15F);
            this.xrClass8.StylePriority.UseBorders = false;
            this.xrClass8.StylePriority.UseFont = false;
            this.xrClass8.StylePriority.UseTextAlignment = false;
            this.xrClass8.Text = "30+";
            this.xrClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass5
            // 
            this.xrClass5.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass5.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrClass5.LocationFloat = new DevExpress.Utils.PointFloat(470.0002F, 40F);
            this.xrClass5.Name = "xrClass5";
            this.xrClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass5.SizeF = new System.Drawing.SizeF(35F, 15F);
            this.xrClass5.StylePriority.UseBorders = false;
            this.xrClass5.StylePriority.UseFont = false;
            this.xrClass5.StylePriority.UseTextAlignment = false;
            this.xrClass5.Text = "16-19";
            this.xrClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass2
            // 
            this.xrClass2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass2.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrClass2.LocationFloat = new DevExpress.Utils.PointFloat(365.0002F, 40F);
            this.xrClass2.Name = "xrClass2";
            this.xrClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass2.SizeF = new System.Drawing.SizeF(35F, 15F);
            this.xrClass2.StylePriority.UseBorders = false;
            this.xrClass2.StylePriority.UseFont = false;
            this.xrClass2.StylePriority.UseTextAlignment = false;
            this.xrClass2.Text = "6-7";
            this.xrClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass1
            // 
            this.xrClass1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrClass1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrClass1.LocationFloat = new DevExpress.Utils.PointFloat(330.0002F, 40F);
            this.xrClass1.Name = "xrClass1";
            this.xrClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass1.SizeF = new System.Drawing.SizeF(35F, 15F);
            this.xrClass1.StylePriority.UseBorders = false;
            this.xrClass1.StylePriority.UseFont = false;
            this.xrClass1.StylePriority.UseTextAlignment = false;
            this.xrClass1.Text = "0-5";
            this.xrClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxPercentNetMiniColHdr
            // 
            this.xrXxxPercentNetMiniColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxPercentNetMiniColHdr.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrXxxPercentNetMiniColHdr.LocationFloat = new DevExpress.Utils.PointFloat(125.0001F, 0.0001068115F);
            this.xrXxxPercentNetMiniColHdr.Name = "xrXxxPercentNetMiniColHdr";
            this.xrXxxPercentNetMiniColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxPercentNetMiniColHdr.SizeF = new System.Drawing.SizeF(40F, 55.00002F);
            this.xrXxxPercentNetMiniColHdr.StylePriority.UseBorders = false;
            this.xrXxxPercentNetMiniColHdr.StylePriority.UseFont = false;
            this.xrXxxPercentNetMiniColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxPercentNetMiniColHdr.Text = "% Net {2}";
            this.xrXxxPercentNetMiniColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxTotalNetColHdr
            // 
            this.xrXxxTotalNetColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxTotalNetColHdr.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrXxxTotalNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(285.0002F, 0F);
            this.xrXxxTotalNetColHdr.Name = "xrXxxTotalNetColHdr";
            this.xrXxxTotalNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxTotalNetColHdr.SizeF = new System.Drawing.SizeF(44.99988F, 55.00012F);
            this.xrXxxTotalNetColHdr.StylePriority.UseBorders = false;
            this.xrXxxTotalNetColHdr.StylePriority.UseFont = false;
            this.xrXxxTotalNetColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxTotalNetColHdr.Text = "Total Net {0}";
            this.xrXxxTotalNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass6
            // 
            this.xrClass6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass6.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrClass6.LocationFloat = new DevExpress.Utils.PointFloat(505.0001F, 40F);
            this.xrClass6.Name = "xrClass6";
            this.xrClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass6.SizeF = new System.Drawing.SizeF(35F, 15F);
            this.xrClass6.StylePriority.UseBorders = false;
            this.xrClass6.StylePriority.UseFont = false;
            this.xrClass6.StylePriority.UseTextAlignment = false;
            this.xrClass6.Text = "20-23";
            this.xrClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass7
            // 
            this.xrClass7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass7.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrClass7.LocationFloat = new DevExpress.Utils.PointFloat(540.0001F, 40F);
            this.xrClass7.Name = "xrClass7";
            this.xrClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass7.SizeF = new System.Drawing.SizeF(35F, 15F);
            this.xrClass7.StylePriority.UseBorders = false;
            this.xrClass7.StylePriority.UseFont = false;
            this.xrClass7.StylePriority.UseTextAlignment = false;
            this.xrClass7.Text = "24-29";
            this.xrClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass4
            // 
            this.xrClass4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass4.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrClass4.LocationFloat = new DevExpress.Utils.PointFloat(435.0002F, 40F);
            this.xrClass4.Name = "xrClass4";
            this.xrClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass4.SizeF = new System.Drawing.SizeF(35F, 15F);
            this.xrClass4.StylePriority.UseBorders = false;
            this.xrClass4.StylePriority.UseFont = false;
            this.xrClass4.StylePriority.UseTextAlignment = false;
            this.xrClass4.Text = "12-15";
            this.xrClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass3
            // 
            this.xrClass3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrClass3.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrClass3.LocationFloat = new DevExpress.Utils.PointFloat(400.0002F, 40F);
            this.xrClass3.Name = "xrClass3";
            this.xrClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass3.SizeF = new System.Drawing.SizeF(35F, 15F);
            this.xrClass3.StylePriority.UseBorders = false;
            this.xrClass3.StylePriority.UseFont = false;
            this.xrClass3.StylePriority.UseTextAlignment = false;
            this.xrClass3.Text = "8-11";
            this.xrClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrPercentDef
            // 
            this.xrPercentDef.Borders = DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPercentDef.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrPercentDef.LocationFloat = new DevExpress.Utils.PointFloat(165.0002F, 20F);
            this.xrPercentDef.Name = "xrPercentDef";
            this.xrPercentDef.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPercentDef.SizeF = new System.Drawing.SizeF(39.99998F, 35.00002F);
            this.xrPercentDef.StylePriority.UseBorders = false;
            this.xrPercentDef.StylePriority.UseFont = false;
            this.xrPercentDef.StylePriority.UseTextAlignment = false;
            this.xrPercentDef.Text = "% Def";
            this.xrPercentDef.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrGrossColHdr
            // 
            this.xrGrossColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrGrossColHdr.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrGrossColHdr.LocationFloat = new DevExpress.Utils.PointFloat(205.0001F, 20F);
            this.xrGrossColHdr.Name = "xrGrossColHdr";
            this.xrGrossColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrGrossColHdr.SizeF = new System.Drawing.SizeF(40F, 35F);
            this.xrGrossColHdr.StylePriority.UseBorders = false;
            this.xrGrossColHdr.StylePriority.UseFont = false;
            this.xrGrossColHdr.StylePriority.UseTextAlignment = false;
            this.xrGrossColHdr.Text = "Gross";
            this.xrGrossColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel61
            // 
            this.xrLabel61.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel61.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel61.LocationFloat = new DevExpress.Utils.PointFloat(65.00015F, 0F);
            this.xrLabel61.Name = "xrLabel61";
            this.xrLabel61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel61.SizeF = new System.Drawing.SizeF(30F, 55.00002F);
            this.xrLabel61.StylePriority.UseBorders = false;
            this.xrLabel61.StylePriority.UseFont = false;
            this.xrLabel61.StylePriority.UseTextAlignment = false;
            this.xrLabel61.Text = "Srt";
            this.xrLabel61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel60
            // 
            this.xrLabel60.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel60.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel60.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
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
            // xrXxxMultiPercentOfNetMini
            // 
            this.xrXxxMultiPercentOfNetMini.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrXxxMultiPercentOfNetMini.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrXxxMultiPercentOfNetMini.LocationFloat = new DevExpress.Utils.PointFloat(330.0001F, 0F);
            this.xrXxxMultiPercentOfNetMini.Name = "xrXxxMultiPercentOfNetMini";
            this.xrXxxMultiPercentOfNetMini.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxMultiPercentOfNetMini.SizeF = new System.Drawing.SizeF(479.9997F, 20F);
            this.xrXxxMultiPercentOfNetMini.StylePriority.UseBorders = false;
            this.xrXxxMultiPercentOfNetMini.StylePriority.UseFont = false;
            this.xrXxxMultiPercentOfNetMini.StylePriority.UseTextAlignment = false;
            this.xrXxxMultiPercentOfNetMini.Text = "Percent (%) of Net {2} Volume";
            this.xrXxxMultiPercentOfNetMini.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrNetColHdr
            // 
            this.xrNetColHdr.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrNetColHdr.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(245.0001F, 20.00011F);
            this.xrNetColHdr.Name = "xrNetColHdr";
            this.xrNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrNetColHdr.SizeF = new System.Drawing.SizeF(40F, 35F);
            this.xrNetColHdr.StylePriority.UseBorders = false;
            this.xrNetColHdr.StylePriority.UseFont = false;
            this.xrNetColHdr.StylePriority.UseTextAlignment = false;
            this.xrNetColHdr.Text = "Net";
            this.xrNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxMultiMiniPerAcre
            // 
            this.xrXxxMultiMiniPerAcre.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrXxxMultiMiniPerAcre.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrXxxMultiMiniPerAcre.LocationFloat = new DevExpress.Utils.PointFloat(165F, 0.0001068115F);
            this.xrXxxMultiMiniPerAcre.Name = "xrXxxMultiMiniPerAcre";
            this.xrXxxMultiMiniPerAcre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxMultiMiniPerAcre.SizeF = new System.Drawing.SizeF(120.0002F, 20F);
            this.xrXxxMultiMiniPerAcre.StylePriority.UseBorders = false;
            this.xrXxxMultiMiniPerAcre.StylePriority.UseFont = false;
            this.xrXxxMultiMiniPerAcre.StylePriority.UseTextAlignment = false;
            this.xrXxxMultiMiniPerAcre.Text = "{2} per Acre";
            this.xrXxxMultiMiniPerAcre.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(809.9998F, 0F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(134.9998F, 20F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "Average Log";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel14
            // 
            this.xrLabel14.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel14.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(330.0001F, 20F);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel14.SizeF = new System.Drawing.SizeF(280.0001F, 20F);
            this.xrLabel14.StylePriority.UseBorders = false;
            this.xrLabel14.StylePriority.UseFont = false;
            this.xrLabel14.StylePriority.UseTextAlignment = false;
            this.xrLabel14.Text = "Log Scale Dia";
            this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel6.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(610.0004F, 20F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(199.9994F, 20F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Log Length";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLenClass8
            // 
            this.xrLenClass8.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLenClass8.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLenClass8.LocationFloat = new DevExpress.Utils.PointFloat(785.0004F, 40.00011F);
            this.xrLenClass8.Name = "xrLenClass8";
            this.xrLenClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLenClass8.SizeF = new System.Drawing.SizeF(25F, 15F);
            this.xrLenClass8.StylePriority.UseBorders = false;
            this.xrLenClass8.StylePriority.UseFont = false;
            this.xrLenClass8.StylePriority.UseTextAlignment = false;
            this.xrLenClass8.Text = "40+";
            this.xrLenClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLenClass7
            // 
            this.xrLenClass7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLenClass7.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLenClass7.LocationFloat = new DevExpress.Utils.PointFloat(760.0004F, 40F);
            this.xrLenClass7.Name = "xrLenClass7";
            this.xrLenClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLenClass7.SizeF = new System.Drawing.SizeF(25F, 15F);
            this.xrLenClass7.StylePriority.UseBorders = false;
            this.xrLenClass7.StylePriority.UseFont = false;
            this.xrLenClass7.StylePriority.UseTextAlignment = false;
            this.xrLenClass7.Text = "36-39";
            this.xrLenClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLenClass6
            // 
            this.xrLenClass6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLenClass6.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLenClass6.LocationFloat = new DevExpress.Utils.PointFloat(735.0004F, 40F);
            this.xrLenClass6.Name = "xrLenClass6";
            this.xrLenClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLenClass6.SizeF = new System.Drawing.SizeF(25F, 15F);
            this.xrLenClass6.StylePriority.UseBorders = false;
            this.xrLenClass6.StylePriority.UseFont = false;
            this.xrLenClass6.StylePriority.UseTextAlignment = false;
            this.xrLenClass6.Text = "32-35";
            this.xrLenClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLenClass5
            // 
            this.xrLenClass5.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLenClass5.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLenClass5.LocationFloat = new DevExpress.Utils.PointFloat(710.0004F, 40.00011F);
            this.xrLenClass5.Name = "xrLenClass5";
            this.xrLenClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLenClass5.SizeF = new System.Drawing.SizeF(25F, 15F);
            this.xrLenClass5.StylePriority.UseBorders = false;
            this.xrLenClass5.StylePriority.UseFont = false;
            this.xrLenClass5.StylePriority.UseTextAlignment = false;
            this.xrLenClass5.Text = "28-31";
            this.xrLenClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLenClass4
            // 
            this.xrLenClass4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLenClass4.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLenClass4.LocationFloat = new DevExpress.Utils.PointFloat(685.0004F, 40F);
            this.xrLenClass4.Name = "xrLenClass4";
            this.xrLenClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLenClass4.SizeF = new System.Drawing.SizeF(25F, 15F);
            this.xrLenClass4.StylePriority.UseBorders = false;
            this.xrLenClass4.StylePriority.UseFont = false;
            this.xrLenClass4.StylePriority.UseTextAlignment = false;
            this.xrLenClass4.Text = "24-27";
            this.xrLenClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLenClass3
            // 
            this.xrLenClass3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLenClass3.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLenClass3.LocationFloat = new DevExpress.Utils.PointFloat(660.0004F, 40.00011F);
            this.xrLenClass3.Name = "xrLenClass3";
            this.xrLenClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLenClass3.SizeF = new System.Drawing.SizeF(25F, 15F);
            this.xrLenClass3.StylePriority.UseBorders = false;
            this.xrLenClass3.StylePriority.UseFont = false;
            this.xrLenClass3.StylePriority.UseTextAlignment = false;
            this.xrLenClass3.Text = "22-23";
            this.xrLenClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLenClass2
            // 
            this.xrLenClass2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLenClass2.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLenClass2.LocationFloat = new DevExpress.Utils.PointFloat(635.0004F, 40F);
            this.xrLenClass2.Name = "xrLenClass2";
            this.xrLenClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLenClass2.SizeF = new System.Drawing.SizeF(25F, 15F);
            this.xrLenClass2.StylePriority.UseBorders = false;
            this.xrLenClass2.StylePriority.UseFont = false;
            this.xrLenClass2.StylePriority.UseTextAlignment = false;
            this.xrLenClass2.Text = "16-21";
            this.xrLenClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLenClass1
            // 
            this.xrLenClass1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLenClass1.Font = new System.Drawing.Font("Times New Roman", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLenClass1.LocationFloat = new DevExpress.Utils.PointFloat(610.0004F, 40F);
            this.xrLenClass1.Name = "xrLenClass1";
            this.xrLenClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLenClass1.SizeF = new System.Drawing.SizeF(25F, 15F);
            this.xrLenClass1.StylePriority.UseBorders = false;
            this.xrLenClass1.StylePriority.UseFont = false;
            this.xrLenClass1.StylePriority.UseTextAlignment = false;
            this.xrLenClass1.Text = "12-15";
            this.xrLenClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("SummaryKey", DevExpress.XtraReports.UI.XRColumnSortOrder.None)});
            this.GroupHeader2.HeightF = 0F;
            this.GroupHeader2.Name = "GroupHeader2";
            this.GroupHeader2.Visible = false;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrStandLenSumClass1,
            this.xrStandLenSumClass3,
            this.xrStandLenSumClass2,
            this.xrStandLenSumClass5,
            this.xrStandLenSumClass4,
            this.xrStandLenSumClass7,
            this.xrStandLenSumClass6,
            this.xrStandLenSumClass8,
            this.xrStandSumNetMini,
            this.xrStandMiniPerLineal,
            this.xrStandLpa,
            this.xrStandMiniPerLog,
            this.xrStandAvgDia,
            this.xrStandLogLen,
            this.xrLabel9,
            this.xrStandSumClass6,
            this.xrStandSumClass2,
            this.xrStandSumClass5,
            this.xrStandSumClass4,
            this.xrStandDefect,
            this.xrStandSumNet,
            this.xrLabel37,
            this.xrStandSumClass1,
            this.xrStandSumClass3,
            this.xrStandSumClass7,
            this.xrStandSumClass8,
            this.xrStandSumGrossMini});
            this.GroupFooter1.HeightF = 40.00003F;
            this.GroupFooter1.Level = 1;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.GroupFooter1_BeforePrint);
            // 
            // xrStandLenSumClass1
            // 
            this.xrStandLenSumClass1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLenSumClass1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrStandLenSumClass1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLenSumClass1.LocationFloat = new DevExpress.Utils.PointFloat(610.0016F, 0F);
            this.xrStandLenSumClass1.Name = "xrStandLenSumClass1";
            this.xrStandLenSumClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLenSumClass1.SizeF = new System.Drawing.SizeF(25.00031F, 20F);
            this.xrStandLenSumClass1.StylePriority.UseBorderDashStyle = false;
            this.xrStandLenSumClass1.StylePriority.UseBorders = false;
            this.xrStandLenSumClass1.StylePriority.UseFont = false;
            this.xrStandLenSumClass1.StylePriority.UseTextAlignment = false;
            xrSummary1.FormatString = "{0:#,#}";
            this.xrStandLenSumClass1.Summary = xrSummary1;
            this.xrStandLenSumClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandLenSumClass3
            // 
            this.xrStandLenSumClass3.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLenSumClass3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrStandLenSumClass3.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLenSumClass3.LocationFloat = new DevExpress.Utils.PointFloat(660.0012F, 0F);
            this.xrStandLenSumClass3.Name = "xrStandLenSumClass3";
            this.xrStandLenSumClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLenSumClass3.SizeF = new System.Drawing.SizeF(25.00031F, 20F);
            this.xrStandLenSumClass3.StylePriority.UseBorderDashStyle = false;
            this.xrStandLenSumClass3.StylePriority.UseBorders = false;
            this.xrStandLenSumClass3.StylePriority.UseFont = false;
            this.xrStandLenSumClass3.StylePriority.UseTextAlignment = false;
            xrSummary2.FormatString = "{0:#,#}";
            this.xrStandLenSumClass3.Summary = xrSummary2;
            this.xrStandLenSumClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandLenSumClass2
            // 
            this.xrStandLenSumClass2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLenSumClass2.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandLenSumClass2.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLenSumClass2.LocationFloat = new DevExpress.Utils.PointFloat(635.0019F, 0F);
            this.xrStandLenSumClass2.Name = "xrStandLenSumClass2";
            this.xrStandLenSumClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLenSumClass2.SizeF = new System.Drawing.SizeF(24.99927F, 20F);
            this.xrStandLenSumClass2.StylePriority.UseBorderDashStyle = false;
            this.xrStandLenSumClass2.StylePriority.UseBorders = false;
            this.xrStandLenSumClass2.StylePriority.UseFont = false;
            this.xrStandLenSumClass2.StylePriority.UseTextAlignment = false;
            xrSummary14.FormatString = "{0:#,#}";
            this.xrStandLenSumClass2.Summary = xrSummary14;
            this.xrStandLenSumClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandLenSumClass5
            // 
            this.xrStandLenSumClass5.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLenSumClass5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrStandLenSumClass5.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLenSumClass5.LocationFloat = new DevExpress.Utils.PointFloat(710.0009F, 0F);
            this.xrStandLenSumClass5.Name = "xrStandLenSumClass5";
            this.xrStandLenSumClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLenSumClass5.SizeF = new System.Drawing.SizeF(25.00031F, 20F);
            this.xrStandLenSumClass5.StylePriority.UseBorderDashStyle = false;
            this.xrStandLenSumClass5.StylePriority.UseBorders = false;
            this.xrStandLenSumClass5.StylePriority.UseFont = false;
            this.xrStandLenSumClass5.StylePriority.UseTextAlignment = false;
            xrSummary22.FormatString = "{0:#,#}";
            this.xrStandLenSumClass5.Summary = xrSummary22;
            this.xrStandLenSumClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandLenSumClass4
            // 
            this.xrStandLenSumClass4.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLenSumClass4.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandLenSumClass4.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLenSumClass4.LocationFloat = new DevExpress.Utils.PointFloat(685.0015F, 0F);
            this.xrStandLenSumClass4.Name = "xrStandLenSumClass4";
            this.xrStandLenSumClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLenSumClass4.SizeF = new System.Drawing.SizeF(24.99927F, 20F);
            this.xrStandLenSumClass4.StylePriority.UseBorderDashStyle = false;
            this.xrStandLenSumClass4.StylePriority.UseBorders = false;
            this.xrStandLenSumClass4.StylePriority.UseFont = false;
            this.xrStandLenSumClass4.StylePriority.UseTextAlignment = false;
            xrSummary23.FormatString = "{0:#,#}";
            this.xrStandLenSumClass4.Summary = xrSummary23;
            this.xrStandLenSumClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandLenSumClass7
            // 
            this.xrStandLenSumClass7.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLenSumClass7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrStandLenSumClass7.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLenSumClass7.LocationFloat = new DevExpress.Utils.PointFloat(760.0011F, 0F);
            this.xrStandLenSumClass7.Name = "xrStandLenSumClass7";
            this.xrStandLenSumClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLenSumClass7.SizeF = new System.Drawing.SizeF(25.00031F, 20F);
            this.xrStandLenSumClass7.StylePriority.UseBorderDashStyle = false;
            this.xrStandLenSumClass7.StylePriority.UseBorders = false;
            this.xrStandLenSumClass7.StylePriority.UseFont = false;
            this.xrStandLenSumClass7.StylePriority.UseTextAlignment = false;
            xrSummary24.FormatString = "{0:#,#}";
            this.xrStandLenSumClass7.Summary = xrSummary24;
            this.xrStandLenSumClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandLenSumClass6
            // 
            this.xrStandLenSumClass6.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLenSumClass6.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandLenSumClass6.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLenSumClass6.LocationFloat = new DevExpress.Utils.PointFloat(735.002F, 0F);
            this.xrStandLenSumClass6.Name = "xrStandLenSumClass6";
            this.xrStandLenSumClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLenSumClass6.SizeF = new System.Drawing.SizeF(24.99927F, 20F);
            this.xrStandLenSumClass6.StylePriority.UseBorderDashStyle = false;
            this.xrStandLenSumClass6.StylePriority.UseBorders = false;
            this.xrStandLenSumClass6.StylePriority.UseFont = false;
            this.xrStandLenSumClass6.StylePriority.UseTextAlignment = false;
            xrSummary25.FormatString = "{0:#,#}";
            this.xrStandLenSumClass6.Summary = xrSummary25;
            this.xrStandLenSumClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandLenSumClass8
            // 
            this.xrStandLenSumClass8.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLenSumClass8.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrStandLenSumClass8.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLenSumClass8.LocationFloat = new DevExpress.Utils.PointFloat(785.002F, 0F);
            this.xrStandLenSumClass8.Name = "xrStandLenSumClass8";
            this.xrStandLenSumClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLenSumClass8.SizeF = new System.Drawing.SizeF(24.99921F, 20F);
            this.xrStandLenSumClass8.StylePriority.UseBorderDashStyle = false;
            this.xrStandLenSumClass8.StylePriority.UseBorders = false;
            this.xrStandLenSumClass8.StylePriority.UseFont = false;
            this.xrStandLenSumClass8.StylePriority.UseTextAlignment = false;
            xrSummary26.FormatString = "{0:#,#}";
            this.xrStandLenSumClass8.Summary = xrSummary26;
            this.xrStandLenSumClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumNetMini
            // 
            this.xrStandSumNetMini.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumNetMini.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumNetMini.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumNetMini.LocationFloat = new DevExpress.Utils.PointFloat(245.0009F, 0F);
            this.xrStandSumNetMini.Name = "xrStandSumNetMini";
            this.xrStandSumNetMini.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrStandSumNetMini.SizeF = new System.Drawing.SizeF(40.00044F, 20F);
            this.xrStandSumNetMini.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumNetMini.StylePriority.UseBorders = false;
            this.xrStandSumNetMini.StylePriority.UseFont = false;
            this.xrStandSumNetMini.StylePriority.UsePadding = false;
            this.xrStandSumNetMini.StylePriority.UseTextAlignment = false;
            xrSummary44.FormatString = "{0:#,#}";
            this.xrStandSumNetMini.Summary = xrSummary44;
            this.xrStandSumNetMini.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandSumNetMini.TextFormatString = "{0:#,#}";
            // 
            // xrStandMiniPerLineal
            // 
            this.xrStandMiniPerLineal.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandMiniPerLineal.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandMiniPerLineal.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandMiniPerLineal.LocationFloat = new DevExpress.Utils.PointFloat(910.0015F, 0F);
            this.xrStandMiniPerLineal.Name = "xrStandMiniPerLineal";
            this.xrStandMiniPerLineal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandMiniPerLineal.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandMiniPerLineal.StylePriority.UseBorderDashStyle = false;
            this.xrStandMiniPerLineal.StylePriority.UseBorders = false;
            this.xrStandMiniPerLineal.StylePriority.UseFont = false;
            this.xrStandMiniPerLineal.StylePriority.UseTextAlignment = false;
            this.xrStandMiniPerLineal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandMiniPerLineal.TextFormatString = "{0:n1}";
            // 
            // xrStandLpa
            // 
            this.xrStandLpa.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLpa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandLpa.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLpa.LocationFloat = new DevExpress.Utils.PointFloat(945.0015F, 0F);
            this.xrStandLpa.Name = "xrStandLpa";
            this.xrStandLpa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLpa.SizeF = new System.Drawing.SizeF(54.99896F, 20F);
            this.xrStandLpa.StylePriority.UseBorderDashStyle = false;
            this.xrStandLpa.StylePriority.UseBorders = false;
            this.xrStandLpa.StylePriority.UseFont = false;
            this.xrStandLpa.StylePriority.UseTextAlignment = false;
            this.xrStandLpa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandLpa.TextFormatString = "{0:#.000}";
            // 
            // xrStandMiniPerLog
            // 
            this.xrStandMiniPerLog.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandMiniPerLog.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandMiniPerLog.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandMiniPerLog.LocationFloat = new DevExpress.Utils.PointFloat(875.0015F, 0F);
            this.xrStandMiniPerLog.Name = "xrStandMiniPerLog";
            this.xrStandMiniPerLog.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandMiniPerLog.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandMiniPerLog.StylePriority.UseBorderDashStyle = false;
            this.xrStandMiniPerLog.StylePriority.UseBorders = false;
            this.xrStandMiniPerLog.StylePriority.UseFont = false;
            this.xrStandMiniPerLog.StylePriority.UseTextAlignment = false;
            xrSummary43.FormatString = "{0:#,#}";
            this.xrStandMiniPerLog.Summary = xrSummary43;
            this.xrStandMiniPerLog.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandAvgDia
            // 
            this.xrStandAvgDia.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandAvgDia.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandAvgDia.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandAvgDia.LocationFloat = new DevExpress.Utils.PointFloat(840.0015F, 0F);
            this.xrStandAvgDia.Name = "xrStandAvgDia";
            this.xrStandAvgDia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandAvgDia.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandAvgDia.StylePriority.UseBorderDashStyle = false;
            this.xrStandAvgDia.StylePriority.UseBorders = false;
            this.xrStandAvgDia.StylePriority.UseFont = false;
            this.xrStandAvgDia.StylePriority.UseTextAlignment = false;
            this.xrStandAvgDia.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandAvgDia.TextFormatString = "{0:n1}";
            // 
            // xrStandLogLen
            // 
            this.xrStandLogLen.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandLogLen.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandLogLen.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandLogLen.LocationFloat = new DevExpress.Utils.PointFloat(810.0011F, 0F);
            this.xrStandLogLen.Name = "xrStandLogLen";
            this.xrStandLogLen.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandLogLen.SizeF = new System.Drawing.SizeF(30F, 20F);
            this.xrStandLogLen.StylePriority.UseBorderDashStyle = false;
            this.xrStandLogLen.StylePriority.UseBorders = false;
            this.xrStandLogLen.StylePriority.UseFont = false;
            this.xrStandLogLen.StylePriority.UseTextAlignment = false;
            xrSummary45.FormatString = "{0:#,#}";
            this.xrStandLogLen.Summary = xrSummary45;
            this.xrStandLogLen.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel9
            // 
            this.xrLabel9.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel9.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(125.0002F, 20F);
            this.xrLabel9.StylePriority.UseBorderDashStyle = false;
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.Text = "Totals All Species";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrStandSumClass6
            // 
            this.xrStandSumClass6.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass6.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass6.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumClass6.LocationFloat = new DevExpress.Utils.PointFloat(505.0008F, 0F);
            this.xrStandSumClass6.Name = "xrStandSumClass6";
            this.xrStandSumClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass6.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass6.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass6.StylePriority.UseBorders = false;
            this.xrStandSumClass6.StylePriority.UseFont = false;
            this.xrStandSumClass6.StylePriority.UseTextAlignment = false;
            xrSummary52.FormatString = "{0:#,#}";
            this.xrStandSumClass6.Summary = xrSummary52;
            this.xrStandSumClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass2
            // 
            this.xrStandSumClass2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass2.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass2.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumClass2.LocationFloat = new DevExpress.Utils.PointFloat(365.0007F, 0F);
            this.xrStandSumClass2.Name = "xrStandSumClass2";
            this.xrStandSumClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass2.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass2.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass2.StylePriority.UseBorders = false;
            this.xrStandSumClass2.StylePriority.UseFont = false;
            this.xrStandSumClass2.StylePriority.UseTextAlignment = false;
            xrSummary27.FormatString = "{0:#,#}";
            this.xrStandSumClass2.Summary = xrSummary27;
            this.xrStandSumClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass5
            // 
            this.xrStandSumClass5.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrStandSumClass5.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumClass5.LocationFloat = new DevExpress.Utils.PointFloat(470.0007F, 0F);
            this.xrStandSumClass5.Name = "xrStandSumClass5";
            this.xrStandSumClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass5.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass5.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass5.StylePriority.UseBorders = false;
            this.xrStandSumClass5.StylePriority.UseFont = false;
            this.xrStandSumClass5.StylePriority.UseTextAlignment = false;
            xrSummary53.FormatString = "{0:#,#}";
            this.xrStandSumClass5.Summary = xrSummary53;
            this.xrStandSumClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass4
            // 
            this.xrStandSumClass4.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass4.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass4.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumClass4.LocationFloat = new DevExpress.Utils.PointFloat(435.0007F, 0F);
            this.xrStandSumClass4.Name = "xrStandSumClass4";
            this.xrStandSumClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass4.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass4.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass4.StylePriority.UseBorders = false;
            this.xrStandSumClass4.StylePriority.UseFont = false;
            this.xrStandSumClass4.StylePriority.UseTextAlignment = false;
            xrSummary54.FormatString = "{0:#,#}";
            this.xrStandSumClass4.Summary = xrSummary54;
            this.xrStandSumClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandDefect
            // 
            this.xrStandDefect.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandDefect.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandDefect.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandDefect.LocationFloat = new DevExpress.Utils.PointFloat(165.0002F, 0F);
            this.xrStandDefect.Name = "xrStandDefect";
            this.xrStandDefect.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandDefect.SizeF = new System.Drawing.SizeF(39.99997F, 20F);
            this.xrStandDefect.StylePriority.UseBorderDashStyle = false;
            this.xrStandDefect.StylePriority.UseBorders = false;
            this.xrStandDefect.StylePriority.UseFont = false;
            this.xrStandDefect.StylePriority.UseTextAlignment = false;
            this.xrStandDefect.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandDefect.TextFormatString = "{0:0.0}";
            // 
            // xrStandSumNet
            // 
            this.xrStandSumNet.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumNet.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumNet.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumNet.LocationFloat = new DevExpress.Utils.PointFloat(285.0013F, 0F);
            this.xrStandSumNet.Name = "xrStandSumNet";
            this.xrStandSumNet.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrStandSumNet.SizeF = new System.Drawing.SizeF(44.99963F, 20F);
            this.xrStandSumNet.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumNet.StylePriority.UseBorders = false;
            this.xrStandSumNet.StylePriority.UseFont = false;
            this.xrStandSumNet.StylePriority.UsePadding = false;
            this.xrStandSumNet.StylePriority.UseTextAlignment = false;
            xrSummary46.FormatString = "{0:#,#}";
            this.xrStandSumNet.Summary = xrSummary46;
            this.xrStandSumNet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandSumNet.TextFormatString = "{0:#,#}";
            // 
            // xrLabel37
            // 
            this.xrLabel37.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrLabel37.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel37.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(125.0002F, 0F);
            this.xrLabel37.Name = "xrLabel37";
            this.xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel37.SizeF = new System.Drawing.SizeF(39.99988F, 20F);
            this.xrLabel37.StylePriority.UseBorderDashStyle = false;
            this.xrLabel37.StylePriority.UseBorders = false;
            this.xrLabel37.StylePriority.UseFont = false;
            this.xrLabel37.StylePriority.UseTextAlignment = false;
            this.xrLabel37.Text = "100.0";
            this.xrLabel37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass1
            // 
            this.xrStandSumClass1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrStandSumClass1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumClass1.LocationFloat = new DevExpress.Utils.PointFloat(330.0007F, 0F);
            this.xrStandSumClass1.Name = "xrStandSumClass1";
            this.xrStandSumClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass1.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass1.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass1.StylePriority.UseBorders = false;
            this.xrStandSumClass1.StylePriority.UseFont = false;
            this.xrStandSumClass1.StylePriority.UseTextAlignment = false;
            xrSummary29.FormatString = "{0:#,#}";
            this.xrStandSumClass1.Summary = xrSummary29;
            this.xrStandSumClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass3
            // 
            this.xrStandSumClass3.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrStandSumClass3.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumClass3.LocationFloat = new DevExpress.Utils.PointFloat(400.0007F, 0F);
            this.xrStandSumClass3.Name = "xrStandSumClass3";
            this.xrStandSumClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass3.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass3.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass3.StylePriority.UseBorders = false;
            this.xrStandSumClass3.StylePriority.UseFont = false;
            this.xrStandSumClass3.StylePriority.UseTextAlignment = false;
            xrSummary30.FormatString = "{0:#,#}";
            this.xrStandSumClass3.Summary = xrSummary30;
            this.xrStandSumClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass7
            // 
            this.xrStandSumClass7.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrStandSumClass7.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumClass7.LocationFloat = new DevExpress.Utils.PointFloat(540.0008F, 0F);
            this.xrStandSumClass7.Name = "xrStandSumClass7";
            this.xrStandSumClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass7.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass7.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass7.StylePriority.UseBorders = false;
            this.xrStandSumClass7.StylePriority.UseFont = false;
            this.xrStandSumClass7.StylePriority.UseTextAlignment = false;
            xrSummary62.FormatString = "{0:#,#}";
            this.xrStandSumClass7.Summary = xrSummary62;
            this.xrStandSumClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass8
            // 
            this.xrStandSumClass8.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass8.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrStandSumClass8.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumClass8.LocationFloat = new DevExpress.Utils.PointFloat(575.0005F, 0F);
            this.xrStandSumClass8.Name = "xrStandSumClass8";
            this.xrStandSumClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass8.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass8.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass8.StylePriority.UseBorders = false;
            this.xrStandSumClass8.StylePriority.UseFont = false;
            this.xrStandSumClass8.StylePriority.UseTextAlignment = false;
            xrSummary64.FormatString = "{0:#,#}";
            this.xrStandSumClass8.Summary = xrSummary64;
            this.xrStandSumClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumGrossMini
            // 
            this.xrStandSumGrossMini.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumGrossMini.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumGrossMini.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrStandSumGrossMini.LocationFloat = new DevExpress.Utils.PointFloat(205.0002F, 0F);
            this.xrStandSumGrossMini.Name = "xrStandSumGrossMini";
            this.xrStandSumGrossMini.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrStandSumGrossMini.SizeF = new System.Drawing.SizeF(39.9998F, 20F);
            this.xrStandSumGrossMini.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumGrossMini.StylePriority.UseBorders = false;
            this.xrStandSumGrossMini.StylePriority.UseFont = false;
            this.xrStandSumGrossMini.StylePriority.UsePadding = false;
            this.xrStandSumGrossMini.StylePriority.UseTextAlignment = false;
            xrSummary71.FormatString = "{0:#,#}";
            this.xrStandSumGrossMini.Summary = xrSummary71;
            this.xrStandSumGrossMini.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandSumGrossMini.TextFormatString = "{0:#,#}";
            // 
            // GroupFooter2
            // 
            this.GroupFooter2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSpeciesLenPercentClass6,
            this.xrSpeciesLenPercentClass7,
            this.xrSpeciesLenPercentClass4,
            this.xrSpeciesLenPercentClass5,
            this.xrSpeciesLenPercentClass2,
            this.xrSpeciesLenPercentClass3,
            this.xrSpeciesLenPercentClass1,
            this.xrSpeciesLenPercentClass8,
            this.xrSpeciesSumNetMini,
            this.xrSpeciesMiniPerLineal,
            this.xrSpeciesLpa,
            this.xrSpeciesMiniPerLog,
            this.xrSpeciesAvgDia,
            this.xrSpeciesLogLen,
            this.xrLabel13,
            this.xrLabelBlank,
            this.xrSpeciesSumGrossMini,
            this.xrSpeciesPercentClass8,
            this.xrSpeciesPercentClass7,
            this.xrSpeciesPercentClass3,
            this.xrSpeciesPercentClass1,
            this.xrSpeciesSumNet,
            this.xrSpeciesDefect,
            this.xrSpeciesPercentClass4,
            this.xrSpeciesPercentClass5,
            this.xrSpeciesPercentClass2,
            this.xrSpeciesPercentClass6,
            this.xrLabel2});
            this.GroupFooter2.HeightF = 20.00001F;
            this.GroupFooter2.Name = "GroupFooter2";
            this.GroupFooter2.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.GroupFooter2_BeforePrint);
            // 
            // xrSpeciesLenPercentClass6
            // 
            this.xrSpeciesLenPercentClass6.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrSpeciesLenPercentClass6.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesLenPercentClass6.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLenPercentClass6.LocationFloat = new DevExpress.Utils.PointFloat(735.002F, 0F);
            this.xrSpeciesLenPercentClass6.Name = "xrSpeciesLenPercentClass6";
            this.xrSpeciesLenPercentClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLenPercentClass6.SizeF = new System.Drawing.SizeF(24.99927F, 20F);
            this.xrSpeciesLenPercentClass6.StylePriority.UseBorderDashStyle = false;
            this.xrSpeciesLenPercentClass6.StylePriority.UseBorders = false;
            this.xrSpeciesLenPercentClass6.StylePriority.UseFont = false;
            this.xrSpeciesLenPercentClass6.StylePriority.UseTextAlignment = false;
            xrSummary47.FormatString = "{0:#,#}";
            this.xrSpeciesLenPercentClass6.Summary = xrSummary47;
            this.xrSpeciesLenPercentClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesLenPercentClass7
            // 
            this.xrSpeciesLenPercentClass7.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrSpeciesLenPercentClass7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrSpeciesLenPercentClass7.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLenPercentClass7.LocationFloat = new DevExpress.Utils.PointFloat(760.0011F, 0F);
            this.xrSpeciesLenPercentClass7.Name = "xrSpeciesLenPercentClass7";
            this.xrSpeciesLenPercentClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLenPercentClass7.SizeF = new System.Drawing.SizeF(25.00031F, 20F);
            this.xrSpeciesLenPercentClass7.StylePriority.UseBorderDashStyle = false;
            this.xrSpeciesLenPercentClass7.StylePriority.UseBorders = false;
            this.xrSpeciesLenPercentClass7.StylePriority.UseFont = false;
            this.xrSpeciesLenPercentClass7.StylePriority.UseTextAlignment = false;
            xrSummary48.FormatString = "{0:#,#}";
            this.xrSpeciesLenPercentClass7.Summary = xrSummary48;
            this.xrSpeciesLenPercentClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesLenPercentClass4
            // 
            this.xrSpeciesLenPercentClass4.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrSpeciesLenPercentClass4.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesLenPercentClass4.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLenPercentClass4.LocationFloat = new DevExpress.Utils.PointFloat(685.0015F, 0F);
            this.xrSpeciesLenPercentClass4.Name = "xrSpeciesLenPercentClass4";
            this.xrSpeciesLenPercentClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLenPercentClass4.SizeF = new System.Drawing.SizeF(24.99927F, 20F);
            this.xrSpeciesLenPercentClass4.StylePriority.UseBorderDashStyle = false;
            this.xrSpeciesLenPercentClass4.StylePriority.UseBorders = false;
            this.xrSpeciesLenPercentClass4.StylePriority.UseFont = false;
            this.xrSpeciesLenPercentClass4.StylePriority.UseTextAlignment = false;
            xrSummary49.FormatString = "{0:#,#}";
            this.xrSpeciesLenPercentClass4.Summary = xrSummary49;
            this.xrSpeciesLenPercentClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesLenPercentClass5
            // 
            this.xrSpeciesLenPercentClass5.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrSpeciesLenPercentClass5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrSpeciesLenPercentClass5.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLenPercentClass5.LocationFloat = new DevExpress.Utils.PointFloat(710.0009F, 0F);
            this.xrSpeciesLenPercentClass5.Name = "xrSpeciesLenPercentClass5";
            this.xrSpeciesLenPercentClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLenPercentClass5.SizeF = new System.Drawing.SizeF(25.00031F, 20F);
            this.xrSpeciesLenPercentClass5.StylePriority.UseBorderDashStyle = false;
            this.xrSpeciesLenPercentClass5.StylePriority.UseBorders = false;
            this.xrSpeciesLenPercentClass5.StylePriority.UseFont = false;
            this.xrSpeciesLenPercentClass5.StylePriority.UseTextAlignment = false;
            xrSummary50.FormatString = "{0:#,#}";
            this.xrSpeciesLenPercentClass5.Summary = xrSummary50;
            this.xrSpeciesLenPercentClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesLenPercentClass2
            // 
            this.xrSpeciesLenPercentClass2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrSpeciesLenPercentClass2.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesLenPercentClass2.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLenPercentClass2.LocationFloat = new DevExpress.Utils.PointFloat(635.0019F, 0F);
            this.xrSpeciesLenPercentClass2.Name = "xrSpeciesLenPercentClass2";
            this.xrSpeciesLenPercentClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLenPercentClass2.SizeF = new System.Drawing.SizeF(24.99927F, 20F);
            this.xrSpeciesLenPercentClass2.StylePriority.UseBorderDashStyle = false;
            this.xrSpeciesLenPercentClass2.StylePriority.UseBorders = false;
            this.xrSpeciesLenPercentClass2.StylePriority.UseFont = false;
            this.xrSpeciesLenPercentClass2.StylePriority.UseTextAlignment = false;
            xrSummary38.FormatString = "{0:#,#}";
            this.xrSpeciesLenPercentClass2.Summary = xrSummary38;
            this.xrSpeciesLenPercentClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesLenPercentClass3
            // 
            this.xrSpeciesLenPercentClass3.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrSpeciesLenPercentClass3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrSpeciesLenPercentClass3.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLenPercentClass3.LocationFloat = new DevExpress.Utils.PointFloat(660.0012F, 0F);
            this.xrSpeciesLenPercentClass3.Name = "xrSpeciesLenPercentClass3";
            this.xrSpeciesLenPercentClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLenPercentClass3.SizeF = new System.Drawing.SizeF(25.00031F, 20F);
            this.xrSpeciesLenPercentClass3.StylePriority.UseBorderDashStyle = false;
            this.xrSpeciesLenPercentClass3.StylePriority.UseBorders = false;
            this.xrSpeciesLenPercentClass3.StylePriority.UseFont = false;
            this.xrSpeciesLenPercentClass3.StylePriority.UseTextAlignment = false;
            xrSummary39.FormatString = "{0:#,#}";
            this.xrSpeciesLenPercentClass3.Summary = xrSummary39;
            this.xrSpeciesLenPercentClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesLenPercentClass1
            // 
            this.xrSpeciesLenPercentClass1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrSpeciesLenPercentClass1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrSpeciesLenPercentClass1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLenPercentClass1.LocationFloat = new DevExpress.Utils.PointFloat(610.0016F, 0F);
            this.xrSpeciesLenPercentClass1.Name = "xrSpeciesLenPercentClass1";
            this.xrSpeciesLenPercentClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLenPercentClass1.SizeF = new System.Drawing.SizeF(25.00031F, 20F);
            this.xrSpeciesLenPercentClass1.StylePriority.UseBorderDashStyle = false;
            this.xrSpeciesLenPercentClass1.StylePriority.UseBorders = false;
            this.xrSpeciesLenPercentClass1.StylePriority.UseFont = false;
            this.xrSpeciesLenPercentClass1.StylePriority.UseTextAlignment = false;
            xrSummary40.FormatString = "{0:#,#}";
            this.xrSpeciesLenPercentClass1.Summary = xrSummary40;
            this.xrSpeciesLenPercentClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesLenPercentClass8
            // 
            this.xrSpeciesLenPercentClass8.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrSpeciesLenPercentClass8.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLenPercentClass8.LocationFloat = new DevExpress.Utils.PointFloat(785.002F, 0F);
            this.xrSpeciesLenPercentClass8.Name = "xrSpeciesLenPercentClass8";
            this.xrSpeciesLenPercentClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLenPercentClass8.SizeF = new System.Drawing.SizeF(24.99988F, 20F);
            this.xrSpeciesLenPercentClass8.StylePriority.UseBorders = false;
            this.xrSpeciesLenPercentClass8.StylePriority.UseFont = false;
            this.xrSpeciesLenPercentClass8.StylePriority.UseTextAlignment = false;
            xrSummary51.FormatString = "{0:#,#}";
            this.xrSpeciesLenPercentClass8.Summary = xrSummary51;
            this.xrSpeciesLenPercentClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesSumNetMini
            // 
            this.xrSpeciesSumNetMini.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesSumNetMini.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesSumNetMini.LocationFloat = new DevExpress.Utils.PointFloat(245.0001F, 0F);
            this.xrSpeciesSumNetMini.Name = "xrSpeciesSumNetMini";
            this.xrSpeciesSumNetMini.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrSpeciesSumNetMini.SizeF = new System.Drawing.SizeF(40.00011F, 20.00001F);
            this.xrSpeciesSumNetMini.StylePriority.UseBorders = false;
            this.xrSpeciesSumNetMini.StylePriority.UseFont = false;
            this.xrSpeciesSumNetMini.StylePriority.UsePadding = false;
            this.xrSpeciesSumNetMini.StylePriority.UseTextAlignment = false;
            xrSummary69.FormatString = "{0:#,#}";
            this.xrSpeciesSumNetMini.Summary = xrSummary69;
            this.xrSpeciesSumNetMini.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrSpeciesSumNetMini.TextFormatString = "{0:#,#}";
            // 
            // xrSpeciesMiniPerLineal
            // 
            this.xrSpeciesMiniPerLineal.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesMiniPerLineal.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesMiniPerLineal.LocationFloat = new DevExpress.Utils.PointFloat(910.0015F, 0F);
            this.xrSpeciesMiniPerLineal.Name = "xrSpeciesMiniPerLineal";
            this.xrSpeciesMiniPerLineal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesMiniPerLineal.SizeF = new System.Drawing.SizeF(34.99994F, 20.00001F);
            this.xrSpeciesMiniPerLineal.StylePriority.UseBorders = false;
            this.xrSpeciesMiniPerLineal.StylePriority.UseFont = false;
            this.xrSpeciesMiniPerLineal.StylePriority.UseTextAlignment = false;
            this.xrSpeciesMiniPerLineal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrSpeciesMiniPerLineal.TextFormatString = "{0:n1}";
            // 
            // xrSpeciesLpa
            // 
            this.xrSpeciesLpa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesLpa.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLpa.LocationFloat = new DevExpress.Utils.PointFloat(945.0015F, 0F);
            this.xrSpeciesLpa.Name = "xrSpeciesLpa";
            this.xrSpeciesLpa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLpa.SizeF = new System.Drawing.SizeF(55F, 20.00001F);
            this.xrSpeciesLpa.StylePriority.UseBorders = false;
            this.xrSpeciesLpa.StylePriority.UseFont = false;
            this.xrSpeciesLpa.StylePriority.UseTextAlignment = false;
            this.xrSpeciesLpa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrSpeciesLpa.TextFormatString = "{0:#.000}";
            // 
            // xrSpeciesMiniPerLog
            // 
            this.xrSpeciesMiniPerLog.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesMiniPerLog.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesMiniPerLog.LocationFloat = new DevExpress.Utils.PointFloat(875.0015F, 0F);
            this.xrSpeciesMiniPerLog.Name = "xrSpeciesMiniPerLog";
            this.xrSpeciesMiniPerLog.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesMiniPerLog.SizeF = new System.Drawing.SizeF(34.99994F, 20.00001F);
            this.xrSpeciesMiniPerLog.StylePriority.UseBorders = false;
            this.xrSpeciesMiniPerLog.StylePriority.UseFont = false;
            this.xrSpeciesMiniPerLog.StylePriority.UseTextAlignment = false;
            this.xrSpeciesMiniPerLog.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrSpeciesMiniPerLog.TextFormatString = "{0:#,#}";
            // 
            // xrSpeciesAvgDia
            // 
            this.xrSpeciesAvgDia.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesAvgDia.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesAvgDia.LocationFloat = new DevExpress.Utils.PointFloat(840.0015F, 0F);
            this.xrSpeciesAvgDia.Name = "xrSpeciesAvgDia";
            this.xrSpeciesAvgDia.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesAvgDia.SizeF = new System.Drawing.SizeF(34.99994F, 20.00001F);
            this.xrSpeciesAvgDia.StylePriority.UseBorders = false;
            this.xrSpeciesAvgDia.StylePriority.UseFont = false;
            this.xrSpeciesAvgDia.StylePriority.UseTextAlignment = false;
            this.xrSpeciesAvgDia.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrSpeciesAvgDia.TextFormatString = "{0:n1}";
            // 
            // xrSpeciesLogLen
            // 
            this.xrSpeciesLogLen.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesLogLen.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesLogLen.LocationFloat = new DevExpress.Utils.PointFloat(810.0018F, 0F);
            this.xrSpeciesLogLen.Name = "xrSpeciesLogLen";
            this.xrSpeciesLogLen.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesLogLen.SizeF = new System.Drawing.SizeF(29.99994F, 20.00001F);
            this.xrSpeciesLogLen.StylePriority.UseBorders = false;
            this.xrSpeciesLogLen.StylePriority.UseFont = false;
            this.xrSpeciesLogLen.StylePriority.UseTextAlignment = false;
            this.xrSpeciesLogLen.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrSpeciesLogLen.TextFormatString = "{0:#,#}";
            // 
            // xrLabel13
            // 
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel13.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(125.0002F, 0F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(39.99994F, 20.00001F);
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.Text = "100.0";
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelBlank
            // 
            this.xrLabelBlank.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabelBlank.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelBlank.LocationFloat = new DevExpress.Utils.PointFloat(65.00014F, 0F);
            this.xrLabelBlank.Name = "xrLabelBlank";
            this.xrLabelBlank.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelBlank.SizeF = new System.Drawing.SizeF(59.99978F, 20.00001F);
            this.xrLabelBlank.StylePriority.UseBorders = false;
            this.xrLabelBlank.StylePriority.UseFont = false;
            this.xrLabelBlank.StylePriority.UseTextAlignment = false;
            this.xrLabelBlank.Text = "Totals";
            this.xrLabelBlank.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesSumGrossMini
            // 
            this.xrSpeciesSumGrossMini.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesSumGrossMini.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesSumGrossMini.LocationFloat = new DevExpress.Utils.PointFloat(205.0002F, 0F);
            this.xrSpeciesSumGrossMini.Name = "xrSpeciesSumGrossMini";
            this.xrSpeciesSumGrossMini.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrSpeciesSumGrossMini.SizeF = new System.Drawing.SizeF(39.9998F, 20.00001F);
            this.xrSpeciesSumGrossMini.StylePriority.UseBorders = false;
            this.xrSpeciesSumGrossMini.StylePriority.UseFont = false;
            this.xrSpeciesSumGrossMini.StylePriority.UsePadding = false;
            this.xrSpeciesSumGrossMini.StylePriority.UseTextAlignment = false;
            xrSummary60.FormatString = "{0:#,#}";
            this.xrSpeciesSumGrossMini.Summary = xrSummary60;
            this.xrSpeciesSumGrossMini.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrSpeciesSumGrossMini.TextFormatString = "{0:#,#}";
            this.xrSpeciesSumGrossMini.WordWrap = false;
            // 
            // xrSpeciesPercentClass8
            // 
            this.xrSpeciesPercentClass8.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrSpeciesPercentClass8.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesPercentClass8.LocationFloat = new DevExpress.Utils.PointFloat(575F, 0F);
            this.xrSpeciesPercentClass8.Name = "xrSpeciesPercentClass8";
            this.xrSpeciesPercentClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesPercentClass8.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrSpeciesPercentClass8.StylePriority.UseBorders = false;
            this.xrSpeciesPercentClass8.StylePriority.UseFont = false;
            this.xrSpeciesPercentClass8.StylePriority.UseTextAlignment = false;
            xrSummary61.FormatString = "{0:#,#}";
            this.xrSpeciesPercentClass8.Summary = xrSummary61;
            this.xrSpeciesPercentClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesPercentClass7
            // 
            this.xrSpeciesPercentClass7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrSpeciesPercentClass7.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesPercentClass7.LocationFloat = new DevExpress.Utils.PointFloat(540F, 0F);
            this.xrSpeciesPercentClass7.Name = "xrSpeciesPercentClass7";
            this.xrSpeciesPercentClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesPercentClass7.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrSpeciesPercentClass7.StylePriority.UseBorders = false;
            this.xrSpeciesPercentClass7.StylePriority.UseFont = false;
            this.xrSpeciesPercentClass7.StylePriority.UseTextAlignment = false;
            xrSummary63.FormatString = "{0:#,#}";
            this.xrSpeciesPercentClass7.Summary = xrSummary63;
            this.xrSpeciesPercentClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesPercentClass3
            // 
            this.xrSpeciesPercentClass3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrSpeciesPercentClass3.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesPercentClass3.LocationFloat = new DevExpress.Utils.PointFloat(399.9999F, 0F);
            this.xrSpeciesPercentClass3.Name = "xrSpeciesPercentClass3";
            this.xrSpeciesPercentClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesPercentClass3.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrSpeciesPercentClass3.StylePriority.UseBorders = false;
            this.xrSpeciesPercentClass3.StylePriority.UseFont = false;
            this.xrSpeciesPercentClass3.StylePriority.UseTextAlignment = false;
            xrSummary65.FormatString = "{0:#,#}";
            this.xrSpeciesPercentClass3.Summary = xrSummary65;
            this.xrSpeciesPercentClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesPercentClass1
            // 
            this.xrSpeciesPercentClass1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrSpeciesPercentClass1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesPercentClass1.LocationFloat = new DevExpress.Utils.PointFloat(329.9999F, 0F);
            this.xrSpeciesPercentClass1.Name = "xrSpeciesPercentClass1";
            this.xrSpeciesPercentClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesPercentClass1.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrSpeciesPercentClass1.StylePriority.UseBorders = false;
            this.xrSpeciesPercentClass1.StylePriority.UseFont = false;
            this.xrSpeciesPercentClass1.StylePriority.UseTextAlignment = false;
            xrSummary66.FormatString = "{0:#,#}";
            this.xrSpeciesPercentClass1.Summary = xrSummary66;
            this.xrSpeciesPercentClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesSumNet
            // 
            this.xrSpeciesSumNet.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesSumNet.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesSumNet.LocationFloat = new DevExpress.Utils.PointFloat(285.0006F, 0F);
            this.xrSpeciesSumNet.Name = "xrSpeciesSumNet";
            this.xrSpeciesSumNet.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrSpeciesSumNet.SizeF = new System.Drawing.SizeF(44.99963F, 20.00001F);
            this.xrSpeciesSumNet.StylePriority.UseBorders = false;
            this.xrSpeciesSumNet.StylePriority.UseFont = false;
            this.xrSpeciesSumNet.StylePriority.UsePadding = false;
            this.xrSpeciesSumNet.StylePriority.UseTextAlignment = false;
            xrSummary68.FormatString = "{0:#,#}";
            this.xrSpeciesSumNet.Summary = xrSummary68;
            this.xrSpeciesSumNet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrSpeciesSumNet.TextFormatString = "{0:#,#}";
            // 
            // xrSpeciesDefect
            // 
            this.xrSpeciesDefect.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesDefect.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesDefect.LocationFloat = new DevExpress.Utils.PointFloat(165.0002F, 0F);
            this.xrSpeciesDefect.Name = "xrSpeciesDefect";
            this.xrSpeciesDefect.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesDefect.SizeF = new System.Drawing.SizeF(39.99997F, 20.00001F);
            this.xrSpeciesDefect.StylePriority.UseBorders = false;
            this.xrSpeciesDefect.StylePriority.UseFont = false;
            this.xrSpeciesDefect.StylePriority.UseTextAlignment = false;
            this.xrSpeciesDefect.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrSpeciesDefect.TextFormatString = "{0:0.0}";
            // 
            // xrSpeciesPercentClass4
            // 
            this.xrSpeciesPercentClass4.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesPercentClass4.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesPercentClass4.LocationFloat = new DevExpress.Utils.PointFloat(435F, 0F);
            this.xrSpeciesPercentClass4.Name = "xrSpeciesPercentClass4";
            this.xrSpeciesPercentClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesPercentClass4.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrSpeciesPercentClass4.StylePriority.UseBorders = false;
            this.xrSpeciesPercentClass4.StylePriority.UseFont = false;
            this.xrSpeciesPercentClass4.StylePriority.UseTextAlignment = false;
            xrSummary55.FormatString = "{0:#,#}";
            this.xrSpeciesPercentClass4.Summary = xrSummary55;
            this.xrSpeciesPercentClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesPercentClass5
            // 
            this.xrSpeciesPercentClass5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrSpeciesPercentClass5.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesPercentClass5.LocationFloat = new DevExpress.Utils.PointFloat(470F, 0F);
            this.xrSpeciesPercentClass5.Name = "xrSpeciesPercentClass5";
            this.xrSpeciesPercentClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesPercentClass5.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrSpeciesPercentClass5.StylePriority.UseBorders = false;
            this.xrSpeciesPercentClass5.StylePriority.UseFont = false;
            this.xrSpeciesPercentClass5.StylePriority.UseTextAlignment = false;
            xrSummary56.FormatString = "{0:#,#}";
            this.xrSpeciesPercentClass5.Summary = xrSummary56;
            this.xrSpeciesPercentClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesPercentClass2
            // 
            this.xrSpeciesPercentClass2.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesPercentClass2.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesPercentClass2.LocationFloat = new DevExpress.Utils.PointFloat(364.9999F, 0F);
            this.xrSpeciesPercentClass2.Name = "xrSpeciesPercentClass2";
            this.xrSpeciesPercentClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesPercentClass2.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrSpeciesPercentClass2.StylePriority.UseBorders = false;
            this.xrSpeciesPercentClass2.StylePriority.UseFont = false;
            this.xrSpeciesPercentClass2.StylePriority.UseTextAlignment = false;
            xrSummary57.FormatString = "{0:#,#}";
            this.xrSpeciesPercentClass2.Summary = xrSummary57;
            this.xrSpeciesPercentClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrSpeciesPercentClass6
            // 
            this.xrSpeciesPercentClass6.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrSpeciesPercentClass6.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrSpeciesPercentClass6.LocationFloat = new DevExpress.Utils.PointFloat(505F, 0F);
            this.xrSpeciesPercentClass6.Name = "xrSpeciesPercentClass6";
            this.xrSpeciesPercentClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrSpeciesPercentClass6.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrSpeciesPercentClass6.StylePriority.UseBorders = false;
            this.xrSpeciesPercentClass6.StylePriority.UseFont = false;
            this.xrSpeciesPercentClass6.StylePriority.UseTextAlignment = false;
            xrSummary58.FormatString = "{0:#,#}";
            this.xrSpeciesPercentClass6.Summary = xrSummary58;
            this.xrSpeciesPercentClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SummaryKey")});
            this.xrLabel2.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(65.00014F, 20.00001F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // binding
            // 
            this.binding.DataSource = typeof(DTOs.SpeciesLogRecord);
            // 
            // SpeciesSortGradeSubReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GroupHeader1,
            this.GroupHeader2,
            this.GroupFooter1,
            this.GroupFooter2});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.binding});
            this.DataSource = this.binding;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.hideDefPercentIfEmpty});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 2);
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "22.1";
            this.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.SpeciesSortGradeSubReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.binding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
