namespace Reports_DevEx
{
    partial class CatalogSpeciesAddendumSubReport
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
            xrlDeetsStandNum = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel90 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel89 = new DevExpress.XtraReports.UI.XRLabel();
            xrlFf = new DevExpress.XtraReports.UI.XRLabel();
            xrlHeight = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel75 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel74 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel73 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel69 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel68 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel67 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel66 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrLabel59 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel46 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel45 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel44 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel35 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel34 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel33 = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjBapa = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjTpa = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjLpa = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjAvgCuFtPerLog = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjAvgBdFtPerLog = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjCuFtPa = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjBdFtPa = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjTotalCcf = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjTotalMbf = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjStand = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjStock = new DevExpress.XtraReports.UI.XRLabel();
            xrBlank00 = new DevExpress.XtraReports.UI.XRLabel();
            binding = new System.Windows.Forms.BindingSource(components);
            xrLabel54 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel53 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel52 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel51 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel61 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel60 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel50 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel49 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel47 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel43 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)binding).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrlDeetsStandNum, xrLabel90, xrLabel89, xrlFf, xrlHeight, xrLabel75, xrLabel74, xrLabel73, xrLabel69, xrLabel68, xrLabel67, xrLabel66, xrLabel5, xrLabel6, xrLabel7 });
            Detail.HeightF = 16.00002F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.None) });
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlDeetsStandNum
            // 
            xrlDeetsStandNum.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TractName") });
            xrlDeetsStandNum.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrlDeetsStandNum.Name = "xrlDeetsStandNum";
            xrlDeetsStandNum.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrlDeetsStandNum.SizeF = new System.Drawing.SizeF(180F, 16F);
            xrlDeetsStandNum.StylePriority.UsePadding = false;
            xrlDeetsStandNum.StylePriority.UseTextAlignment = false;
            xrlDeetsStandNum.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel90
            // 
            xrLabel90.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.Stocking") });
            xrLabel90.LocationFloat = new DevExpress.Utils.PointFloat(405.0001F, 0F);
            xrLabel90.Name = "xrLabel90";
            xrLabel90.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel90.SizeF = new System.Drawing.SizeF(44.99994F, 16F);
            xrLabel90.StylePriority.UsePadding = false;
            xrLabel90.StylePriority.UseTextAlignment = false;
            xrLabel90.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel90.TextFormatString = "{0:#.0}";
            // 
            // xrLabel89
            // 
            xrLabel89.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Township", "{0:n1}") });
            xrLabel89.LocationFloat = new DevExpress.Utils.PointFloat(309.9999F, 0F);
            xrLabel89.Name = "xrLabel89";
            xrLabel89.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel89.SizeF = new System.Drawing.SizeF(35.00003F, 16F);
            xrLabel89.StylePriority.UseTextAlignment = false;
            xrLabel89.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlFf
            // 
            xrlFf.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Range") });
            xrlFf.LocationFloat = new DevExpress.Utils.PointFloat(344.9999F, 0F);
            xrlFf.Name = "xrlFf";
            xrlFf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrlFf.SizeF = new System.Drawing.SizeF(30F, 16F);
            xrlFf.StylePriority.UsePadding = false;
            xrlFf.StylePriority.UseTextAlignment = false;
            xrlFf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrlFf.TextFormatString = "{0:n2}";
            // 
            // xrlHeight
            // 
            xrlHeight.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Section") });
            xrlHeight.LocationFloat = new DevExpress.Utils.PointFloat(374.9999F, 0F);
            xrlHeight.Name = "xrlHeight";
            xrlHeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrlHeight.SizeF = new System.Drawing.SizeF(30.00003F, 16F);
            xrlHeight.StylePriority.UsePadding = false;
            xrlHeight.StylePriority.UseTextAlignment = false;
            xrlHeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrlHeight.TextFormatString = "{0:#,#}";
            // 
            // xrLabel75
            // 
            xrLabel75.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.Bapa") });
            xrLabel75.LocationFloat = new DevExpress.Utils.PointFloat(450F, 0F);
            xrLabel75.Name = "xrLabel75";
            xrLabel75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel75.SizeF = new System.Drawing.SizeF(49.99976F, 16F);
            xrLabel75.StylePriority.UsePadding = false;
            xrLabel75.StylePriority.UseTextAlignment = false;
            xrLabel75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel75.TextFormatString = "{0:0.00}";
            // 
            // xrLabel74
            // 
            xrLabel74.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.StandTpa") });
            xrLabel74.LocationFloat = new DevExpress.Utils.PointFloat(500F, 0F);
            xrLabel74.Name = "xrLabel74";
            xrLabel74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel74.SizeF = new System.Drawing.SizeF(49.9993F, 16F);
            xrLabel74.StylePriority.UsePadding = false;
            xrLabel74.StylePriority.UseTextAlignment = false;
            xrLabel74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel74.TextFormatString = "{0:#,##0.000}";
            // 
            // xrLabel73
            // 
            xrLabel73.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.MeasuredLpa") });
            xrLabel73.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 0F);
            xrLabel73.Name = "xrLabel73";
            xrLabel73.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel73.SizeF = new System.Drawing.SizeF(49.99951F, 16F);
            xrLabel73.StylePriority.UsePadding = false;
            xrLabel73.StylePriority.UseTextAlignment = false;
            xrLabel73.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel73.TextFormatString = "{0:#,##0.000}";
            // 
            // xrLabel69
            // 
            xrLabel69.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.CuFtPa", "{0:n0}") });
            xrLabel69.LocationFloat = new DevExpress.Utils.PointFloat(700F, 0F);
            xrLabel69.Name = "xrLabel69";
            xrLabel69.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel69.SizeF = new System.Drawing.SizeF(64.99988F, 16F);
            xrLabel69.StylePriority.UsePadding = false;
            xrLabel69.StylePriority.UseTextAlignment = false;
            xrLabel69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel68
            // 
            xrLabel68.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.BdFtPa", "{0:n0}") });
            xrLabel68.LocationFloat = new DevExpress.Utils.PointFloat(765.0001F, 0F);
            xrLabel68.Name = "xrLabel68";
            xrLabel68.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel68.SizeF = new System.Drawing.SizeF(64.99969F, 16F);
            xrLabel68.StylePriority.UsePadding = false;
            xrLabel68.StylePriority.UseTextAlignment = false;
            xrLabel68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel67
            // 
            xrLabel67.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TotalCcf", "{0:n0}") });
            xrLabel67.LocationFloat = new DevExpress.Utils.PointFloat(830.0001F, 0F);
            xrLabel67.Name = "xrLabel67";
            xrLabel67.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel67.SizeF = new System.Drawing.SizeF(85.00012F, 16F);
            xrLabel67.StylePriority.UsePadding = false;
            xrLabel67.StylePriority.UseTextAlignment = false;
            xrLabel67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel66
            // 
            xrLabel66.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TotalMbf", "{0:n0}") });
            xrLabel66.LocationFloat = new DevExpress.Utils.PointFloat(915.0002F, 0F);
            xrLabel66.Name = "xrLabel66";
            xrLabel66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel66.SizeF = new System.Drawing.SizeF(84.99982F, 16F);
            xrLabel66.StylePriority.UsePadding = false;
            xrLabel66.StylePriority.UseTextAlignment = false;
            xrLabel66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel5
            // 
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(180.0006F, 0F);
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.SizeF = new System.Drawing.SizeF(129.9995F, 16F);
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel6
            // 
            xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.CuFtPlog") });
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(600F, 0F);
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel6.SizeF = new System.Drawing.SizeF(50F, 16F);
            xrLabel6.StylePriority.UsePadding = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel6.TextFormatString = "{0:#,#}";
            // 
            // xrLabel7
            // 
            xrLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.BdFtPlog") });
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(650F, 0F);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel7.SizeF = new System.Drawing.SizeF(50F, 16F);
            xrLabel7.StylePriority.UsePadding = false;
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel7.TextFormatString = "{0:#,#}";
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 0F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 0F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel54, xrLabel53, xrLabel52, xrLabel51, xrLabel61, xrLabel60, xrLabel50, xrLabel49, xrLabel47, xrLabel43, xrLabel59, xrLabel46, xrLabel45, xrLabel44, xrLabel37 });
            GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.None) });
            GroupHeader1.HeightF = 45.00011F;
            GroupHeader1.Level = 1;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            GroupHeader1.Visible = false;
            // 
            // xrLabel59
            // 
            xrLabel59.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel59.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel59.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0F);
            xrLabel59.Name = "xrLabel59";
            xrLabel59.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel59.SizeF = new System.Drawing.SizeF(129.9998F, 44.99994F);
            xrLabel59.StylePriority.UseBorders = false;
            xrLabel59.StylePriority.UseFont = false;
            xrLabel59.StylePriority.UseTextAlignment = false;
            xrLabel59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel46
            // 
            xrLabel46.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel46.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel46.LocationFloat = new DevExpress.Utils.PointFloat(375F, 0F);
            xrLabel46.Name = "xrLabel46";
            xrLabel46.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 2, 0, 0, 100F);
            xrLabel46.SizeF = new System.Drawing.SizeF(30F, 45F);
            xrLabel46.StylePriority.UseBorders = false;
            xrLabel46.StylePriority.UseFont = false;
            xrLabel46.StylePriority.UsePadding = false;
            xrLabel46.StylePriority.UseTextAlignment = false;
            xrLabel46.Text = "Sec";
            xrLabel46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel45
            // 
            xrLabel45.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel45.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(345F, 0F);
            xrLabel45.Name = "xrLabel45";
            xrLabel45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel45.SizeF = new System.Drawing.SizeF(30F, 45F);
            xrLabel45.StylePriority.UseBorders = false;
            xrLabel45.StylePriority.UseFont = false;
            xrLabel45.StylePriority.UseTextAlignment = false;
            xrLabel45.Text = "Rge";
            xrLabel45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel44
            // 
            xrLabel44.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel44.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel44.LocationFloat = new DevExpress.Utils.PointFloat(310F, 0F);
            xrLabel44.Name = "xrLabel44";
            xrLabel44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel44.SizeF = new System.Drawing.SizeF(35F, 45F);
            xrLabel44.StylePriority.UseBorders = false;
            xrLabel44.StylePriority.UseFont = false;
            xrLabel44.StylePriority.UseTextAlignment = false;
            xrLabel44.Text = "Twn";
            xrLabel44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel37
            // 
            xrLabel37.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel37.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel37.Name = "xrLabel37";
            xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel37.SizeF = new System.Drawing.SizeF(180F, 45F);
            xrLabel37.StylePriority.UseBorders = false;
            xrLabel37.StylePriority.UseFont = false;
            xrLabel37.StylePriority.UseTextAlignment = false;
            xrLabel37.Text = "Tract";
            xrLabel37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel9, xrLabel35, xrLabel34, xrLabel33, xrlProjBapa, xrlProjTpa, xrlProjLpa, xrlProjAvgCuFtPerLog, xrlProjAvgBdFtPerLog, xrlProjCuFtPa, xrlProjBdFtPa, xrlProjTotalCcf, xrlProjTotalMbf, xrlProjStand, xrlProjStock, xrBlank00 });
            GroupFooter1.HeightF = 35.0033F;
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.BeforePrint += GroupFooter1_BeforePrint;
            // 
            // xrLabel9
            // 
            xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel9.BorderWidth = 2F;
            xrLabel9.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(45F, 0F);
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.SizeF = new System.Drawing.SizeF(135F, 35F);
            xrLabel9.StylePriority.UseBorders = false;
            xrLabel9.StylePriority.UseBorderWidth = false;
            xrLabel9.StylePriority.UseFont = false;
            xrLabel9.Text = "Project Tots & Avgs";
            // 
            // xrLabel35
            // 
            xrLabel35.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel35.BorderWidth = 2F;
            xrLabel35.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(309.9998F, 0.003306071F);
            xrLabel35.Name = "xrLabel35";
            xrLabel35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel35.SizeF = new System.Drawing.SizeF(35.00003F, 34.99672F);
            xrLabel35.StylePriority.UseBorders = false;
            xrLabel35.StylePriority.UseBorderWidth = false;
            xrLabel35.StylePriority.UseFont = false;
            xrLabel35.StylePriority.UseTextAlignment = false;
            xrLabel35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel34
            // 
            xrLabel34.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel34.BorderWidth = 2F;
            xrLabel34.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel34.LocationFloat = new DevExpress.Utils.PointFloat(344.9999F, 0.00330118F);
            xrLabel34.Name = "xrLabel34";
            xrLabel34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel34.SizeF = new System.Drawing.SizeF(30F, 34.99672F);
            xrLabel34.StylePriority.UseBorders = false;
            xrLabel34.StylePriority.UseBorderWidth = false;
            xrLabel34.StylePriority.UseFont = false;
            xrLabel34.StylePriority.UseTextAlignment = false;
            xrLabel34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel33
            // 
            xrLabel33.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel33.BorderWidth = 2F;
            xrLabel33.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(374.9999F, 0.00330118F);
            xrLabel33.Name = "xrLabel33";
            xrLabel33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel33.SizeF = new System.Drawing.SizeF(30.00006F, 34.99672F);
            xrLabel33.StylePriority.UseBorders = false;
            xrLabel33.StylePriority.UseBorderWidth = false;
            xrLabel33.StylePriority.UseFont = false;
            xrLabel33.StylePriority.UseTextAlignment = false;
            xrLabel33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjBapa
            // 
            xrlProjBapa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjBapa.BorderWidth = 2F;
            xrlProjBapa.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjBapa.LocationFloat = new DevExpress.Utils.PointFloat(450.0002F, 0.003306071F);
            xrlProjBapa.Name = "xrlProjBapa";
            xrlProjBapa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProjBapa.SizeF = new System.Drawing.SizeF(49.99976F, 34.99672F);
            xrlProjBapa.StylePriority.UseBorders = false;
            xrlProjBapa.StylePriority.UseBorderWidth = false;
            xrlProjBapa.StylePriority.UseFont = false;
            xrlProjBapa.StylePriority.UseTextAlignment = false;
            xrlProjBapa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjTpa
            // 
            xrlProjTpa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjTpa.BorderWidth = 2F;
            xrlProjTpa.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjTpa.LocationFloat = new DevExpress.Utils.PointFloat(500F, 0.003282414F);
            xrlProjTpa.Name = "xrlProjTpa";
            xrlProjTpa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProjTpa.SizeF = new System.Drawing.SizeF(49.9993F, 34.99672F);
            xrlProjTpa.StylePriority.UseBorders = false;
            xrlProjTpa.StylePriority.UseBorderWidth = false;
            xrlProjTpa.StylePriority.UseFont = false;
            xrlProjTpa.StylePriority.UseTextAlignment = false;
            xrlProjTpa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjLpa
            // 
            xrlProjLpa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjLpa.BorderWidth = 2F;
            xrlProjLpa.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjLpa.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 0F);
            xrlProjLpa.Name = "xrlProjLpa";
            xrlProjLpa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrlProjLpa.SizeF = new System.Drawing.SizeF(49.99948F, 35.00001F);
            xrlProjLpa.StylePriority.UseBorders = false;
            xrlProjLpa.StylePriority.UseBorderWidth = false;
            xrlProjLpa.StylePriority.UseFont = false;
            xrlProjLpa.StylePriority.UsePadding = false;
            xrlProjLpa.StylePriority.UseTextAlignment = false;
            xrlProjLpa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjAvgCuFtPerLog
            // 
            xrlProjAvgCuFtPerLog.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjAvgCuFtPerLog.BorderWidth = 2F;
            xrlProjAvgCuFtPerLog.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjAvgCuFtPerLog.LocationFloat = new DevExpress.Utils.PointFloat(600F, 0F);
            xrlProjAvgCuFtPerLog.Name = "xrlProjAvgCuFtPerLog";
            xrlProjAvgCuFtPerLog.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrlProjAvgCuFtPerLog.SizeF = new System.Drawing.SizeF(50F, 35.00001F);
            xrlProjAvgCuFtPerLog.StylePriority.UseBorders = false;
            xrlProjAvgCuFtPerLog.StylePriority.UseBorderWidth = false;
            xrlProjAvgCuFtPerLog.StylePriority.UseFont = false;
            xrlProjAvgCuFtPerLog.StylePriority.UsePadding = false;
            xrlProjAvgCuFtPerLog.StylePriority.UseTextAlignment = false;
            xrlProjAvgCuFtPerLog.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjAvgBdFtPerLog
            // 
            xrlProjAvgBdFtPerLog.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjAvgBdFtPerLog.BorderWidth = 2F;
            xrlProjAvgBdFtPerLog.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjAvgBdFtPerLog.LocationFloat = new DevExpress.Utils.PointFloat(650F, 0F);
            xrlProjAvgBdFtPerLog.Name = "xrlProjAvgBdFtPerLog";
            xrlProjAvgBdFtPerLog.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrlProjAvgBdFtPerLog.SizeF = new System.Drawing.SizeF(50F, 34.99672F);
            xrlProjAvgBdFtPerLog.StylePriority.UseBorders = false;
            xrlProjAvgBdFtPerLog.StylePriority.UseBorderWidth = false;
            xrlProjAvgBdFtPerLog.StylePriority.UseFont = false;
            xrlProjAvgBdFtPerLog.StylePriority.UsePadding = false;
            xrlProjAvgBdFtPerLog.StylePriority.UseTextAlignment = false;
            xrlProjAvgBdFtPerLog.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjCuFtPa
            // 
            xrlProjCuFtPa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjCuFtPa.BorderWidth = 2F;
            xrlProjCuFtPa.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjCuFtPa.LocationFloat = new DevExpress.Utils.PointFloat(700F, 0F);
            xrlProjCuFtPa.Name = "xrlProjCuFtPa";
            xrlProjCuFtPa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrlProjCuFtPa.SizeF = new System.Drawing.SizeF(64.99988F, 35F);
            xrlProjCuFtPa.StylePriority.UseBorders = false;
            xrlProjCuFtPa.StylePriority.UseBorderWidth = false;
            xrlProjCuFtPa.StylePriority.UseFont = false;
            xrlProjCuFtPa.StylePriority.UsePadding = false;
            xrlProjCuFtPa.StylePriority.UseTextAlignment = false;
            xrlProjCuFtPa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjBdFtPa
            // 
            xrlProjBdFtPa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjBdFtPa.BorderWidth = 2F;
            xrlProjBdFtPa.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjBdFtPa.LocationFloat = new DevExpress.Utils.PointFloat(765.0001F, 0F);
            xrlProjBdFtPa.Name = "xrlProjBdFtPa";
            xrlProjBdFtPa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrlProjBdFtPa.SizeF = new System.Drawing.SizeF(64.99969F, 35F);
            xrlProjBdFtPa.StylePriority.UseBorders = false;
            xrlProjBdFtPa.StylePriority.UseBorderWidth = false;
            xrlProjBdFtPa.StylePriority.UseFont = false;
            xrlProjBdFtPa.StylePriority.UsePadding = false;
            xrlProjBdFtPa.StylePriority.UseTextAlignment = false;
            xrlProjBdFtPa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjTotalCcf
            // 
            xrlProjTotalCcf.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjTotalCcf.BorderWidth = 2F;
            xrlProjTotalCcf.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjTotalCcf.LocationFloat = new DevExpress.Utils.PointFloat(830.0001F, 0.003306071F);
            xrlProjTotalCcf.Name = "xrlProjTotalCcf";
            xrlProjTotalCcf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrlProjTotalCcf.SizeF = new System.Drawing.SizeF(85.00012F, 35F);
            xrlProjTotalCcf.StylePriority.UseBorders = false;
            xrlProjTotalCcf.StylePriority.UseBorderWidth = false;
            xrlProjTotalCcf.StylePriority.UseFont = false;
            xrlProjTotalCcf.StylePriority.UsePadding = false;
            xrlProjTotalCcf.StylePriority.UseTextAlignment = false;
            xrlProjTotalCcf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjTotalMbf
            // 
            xrlProjTotalMbf.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjTotalMbf.BorderWidth = 2F;
            xrlProjTotalMbf.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjTotalMbf.LocationFloat = new DevExpress.Utils.PointFloat(915.0002F, 0.003306071F);
            xrlProjTotalMbf.Name = "xrlProjTotalMbf";
            xrlProjTotalMbf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 1, 0, 0, 100F);
            xrlProjTotalMbf.SizeF = new System.Drawing.SizeF(84.99982F, 35F);
            xrlProjTotalMbf.StylePriority.UseBorders = false;
            xrlProjTotalMbf.StylePriority.UseBorderWidth = false;
            xrlProjTotalMbf.StylePriority.UseFont = false;
            xrlProjTotalMbf.StylePriority.UsePadding = false;
            xrlProjTotalMbf.StylePriority.UseTextAlignment = false;
            xrlProjTotalMbf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlProjStand
            // 
            xrlProjStand.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjStand.BorderWidth = 2F;
            xrlProjStand.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjStand.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0.003306071F);
            xrlProjStand.Name = "xrlProjStand";
            xrlProjStand.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProjStand.SizeF = new System.Drawing.SizeF(44.99995F, 34.99999F);
            xrlProjStand.StylePriority.UseBorders = false;
            xrlProjStand.StylePriority.UseBorderWidth = false;
            xrlProjStand.StylePriority.UseFont = false;
            xrlProjStand.StylePriority.UseTextAlignment = false;
            xrlProjStand.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlProjStock
            // 
            xrlProjStock.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjStock.BorderWidth = 2F;
            xrlProjStock.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrlProjStock.LocationFloat = new DevExpress.Utils.PointFloat(405.0001F, 0F);
            xrlProjStock.Name = "xrlProjStock";
            xrlProjStock.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProjStock.SizeF = new System.Drawing.SizeF(44.99994F, 34.9967F);
            xrlProjStock.StylePriority.UseBorders = false;
            xrlProjStock.StylePriority.UseBorderWidth = false;
            xrlProjStock.StylePriority.UseFont = false;
            xrlProjStock.StylePriority.UseTextAlignment = false;
            xrlProjStock.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlProjStock.TextFormatString = "{0:n0}";
            // 
            // xrBlank00
            // 
            xrBlank00.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrBlank00.BorderWidth = 2F;
            xrBlank00.LocationFloat = new DevExpress.Utils.PointFloat(180F, 0.003306071F);
            xrBlank00.Name = "xrBlank00";
            xrBlank00.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrBlank00.SizeF = new System.Drawing.SizeF(129.9996F, 34.99809F);
            xrBlank00.StylePriority.UseBorders = false;
            xrBlank00.StylePriority.UseBorderWidth = false;
            binding.DataSource = typeof(DTOs.ComputesSpeciesSummary);
            // 
            // xrLabel54
            // 
            xrLabel54.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel54.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel54.LocationFloat = new DevExpress.Utils.PointFloat(915.0001F, 0F);
            xrLabel54.Name = "xrLabel54";
            xrLabel54.Padding = new DevExpress.XtraPrinting.PaddingInfo(12, 2, 0, 0, 100F);
            xrLabel54.SizeF = new System.Drawing.SizeF(85F, 45F);
            xrLabel54.StylePriority.UseBorders = false;
            xrLabel54.StylePriority.UseFont = false;
            xrLabel54.StylePriority.UsePadding = false;
            xrLabel54.StylePriority.UseTextAlignment = false;
            xrLabel54.Text = "Total Net Mbf";
            xrLabel54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel53
            // 
            xrLabel53.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel53.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel53.LocationFloat = new DevExpress.Utils.PointFloat(830.0001F, 0F);
            xrLabel53.Name = "xrLabel53";
            xrLabel53.Padding = new DevExpress.XtraPrinting.PaddingInfo(12, 2, 0, 0, 100F);
            xrLabel53.SizeF = new System.Drawing.SizeF(85F, 45F);
            xrLabel53.StylePriority.UseBorders = false;
            xrLabel53.StylePriority.UseFont = false;
            xrLabel53.StylePriority.UsePadding = false;
            xrLabel53.StylePriority.UseTextAlignment = false;
            xrLabel53.Text = "Total Net Ccf";
            xrLabel53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel52
            // 
            xrLabel52.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel52.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(765.0001F, 0F);
            xrLabel52.Name = "xrLabel52";
            xrLabel52.Padding = new DevExpress.XtraPrinting.PaddingInfo(17, 2, 0, 0, 100F);
            xrLabel52.SizeF = new System.Drawing.SizeF(65F, 45F);
            xrLabel52.StylePriority.UseBorders = false;
            xrLabel52.StylePriority.UseFont = false;
            xrLabel52.StylePriority.UsePadding = false;
            xrLabel52.StylePriority.UseTextAlignment = false;
            xrLabel52.Text = "Net BdFt /Ac";
            xrLabel52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel51
            // 
            xrLabel51.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel51.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel51.LocationFloat = new DevExpress.Utils.PointFloat(700.0001F, 0F);
            xrLabel51.Name = "xrLabel51";
            xrLabel51.Padding = new DevExpress.XtraPrinting.PaddingInfo(17, 2, 0, 0, 100F);
            xrLabel51.SizeF = new System.Drawing.SizeF(65F, 45F);
            xrLabel51.StylePriority.UseBorders = false;
            xrLabel51.StylePriority.UseFont = false;
            xrLabel51.StylePriority.UsePadding = false;
            xrLabel51.StylePriority.UseTextAlignment = false;
            xrLabel51.Text = "Net CuFt /Ac";
            xrLabel51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel61
            // 
            xrLabel61.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel61.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel61.LocationFloat = new DevExpress.Utils.PointFloat(650.0001F, 0.0001068115F);
            xrLabel61.Name = "xrLabel61";
            xrLabel61.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLabel61.SizeF = new System.Drawing.SizeF(50F, 45F);
            xrLabel61.StylePriority.UseBorders = false;
            xrLabel61.StylePriority.UseFont = false;
            xrLabel61.StylePriority.UsePadding = false;
            xrLabel61.StylePriority.UseTextAlignment = false;
            xrLabel61.Text = "Meas BdFt /Log";
            xrLabel61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel60
            // 
            xrLabel60.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel60.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel60.LocationFloat = new DevExpress.Utils.PointFloat(600.0001F, 0.0001068115F);
            xrLabel60.Name = "xrLabel60";
            xrLabel60.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLabel60.SizeF = new System.Drawing.SizeF(50F, 45F);
            xrLabel60.StylePriority.UseBorders = false;
            xrLabel60.StylePriority.UseFont = false;
            xrLabel60.StylePriority.UsePadding = false;
            xrLabel60.StylePriority.UseTextAlignment = false;
            xrLabel60.Text = "Meas CuFt/Log";
            xrLabel60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel50
            // 
            xrLabel50.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel50.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel50.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 0.0001068115F);
            xrLabel50.Name = "xrLabel50";
            xrLabel50.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            xrLabel50.SizeF = new System.Drawing.SizeF(50F, 45F);
            xrLabel50.StylePriority.UseBorders = false;
            xrLabel50.StylePriority.UseFont = false;
            xrLabel50.StylePriority.UsePadding = false;
            xrLabel50.StylePriority.UseTextAlignment = false;
            xrLabel50.Text = "Meas Logs /Ac";
            xrLabel50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel49
            // 
            xrLabel49.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel49.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel49.LocationFloat = new DevExpress.Utils.PointFloat(500F, 0.0001068115F);
            xrLabel49.Name = "xrLabel49";
            xrLabel49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel49.SizeF = new System.Drawing.SizeF(50F, 45F);
            xrLabel49.StylePriority.UseBorders = false;
            xrLabel49.StylePriority.UseFont = false;
            xrLabel49.StylePriority.UsePadding = false;
            xrLabel49.StylePriority.UseTextAlignment = false;
            xrLabel49.Text = "Trees /Ac";
            xrLabel49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel47
            // 
            xrLabel47.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel47.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel47.LocationFloat = new DevExpress.Utils.PointFloat(450F, 0.0001068115F);
            xrLabel47.Name = "xrLabel47";
            xrLabel47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel47.SizeF = new System.Drawing.SizeF(50F, 45F);
            xrLabel47.StylePriority.UseBorders = false;
            xrLabel47.StylePriority.UseFont = false;
            xrLabel47.StylePriority.UsePadding = false;
            xrLabel47.StylePriority.UseTextAlignment = false;
            xrLabel47.Text = "BA /Ac";
            xrLabel47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel43
            // 
            xrLabel43.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel43.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            xrLabel43.LocationFloat = new DevExpress.Utils.PointFloat(405F, 0.0001068115F);
            xrLabel43.Name = "xrLabel43";
            xrLabel43.Padding = new DevExpress.XtraPrinting.PaddingInfo(7, 2, 0, 0, 100F);
            xrLabel43.SizeF = new System.Drawing.SizeF(45F, 45F);
            xrLabel43.StylePriority.UseBorders = false;
            xrLabel43.StylePriority.UseFont = false;
            xrLabel43.StylePriority.UsePadding = false;
            xrLabel43.StylePriority.UseTextAlignment = false;
            xrLabel43.Text = "% Stk";
            xrLabel43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // CatalogSpeciesAddendumSubReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, BottomMargin, GroupHeader1, GroupFooter1 });
            BorderWidth = 0F;
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { binding });
            DataSource = binding;
            Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Landscape = true;
            Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            PageHeight = 850;
            PageWidth = 1100;
            Version = "22.1";
            ((System.ComponentModel.ISupportInitialize)binding).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrlDeetsStandNum;
        private DevExpress.XtraReports.UI.XRLabel xrLabel90;
        private DevExpress.XtraReports.UI.XRLabel xrLabel89;
        private DevExpress.XtraReports.UI.XRLabel xrlFf;
        private DevExpress.XtraReports.UI.XRLabel xrlHeight;
        private DevExpress.XtraReports.UI.XRLabel xrLabel75;
        private DevExpress.XtraReports.UI.XRLabel xrLabel74;
        private DevExpress.XtraReports.UI.XRLabel xrLabel73;
        private DevExpress.XtraReports.UI.XRLabel xrLabel69;
        private DevExpress.XtraReports.UI.XRLabel xrLabel68;
        private DevExpress.XtraReports.UI.XRLabel xrLabel67;
        private DevExpress.XtraReports.UI.XRLabel xrLabel66;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private System.Windows.Forms.BindingSource binding;
        private DevExpress.XtraReports.UI.XRLabel xrLabel59;
        private DevExpress.XtraReports.UI.XRLabel xrLabel46;
        private DevExpress.XtraReports.UI.XRLabel xrLabel45;
        private DevExpress.XtraReports.UI.XRLabel xrLabel44;
        private DevExpress.XtraReports.UI.XRLabel xrLabel37;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel35;
        private DevExpress.XtraReports.UI.XRLabel xrLabel34;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.XRLabel xrlProjBapa;
        private DevExpress.XtraReports.UI.XRLabel xrlProjTpa;
        private DevExpress.XtraReports.UI.XRLabel xrlProjLpa;
        private DevExpress.XtraReports.UI.XRLabel xrlProjAvgCuFtPerLog;
        private DevExpress.XtraReports.UI.XRLabel xrlProjAvgBdFtPerLog;
        private DevExpress.XtraReports.UI.XRLabel xrlProjCuFtPa;
        private DevExpress.XtraReports.UI.XRLabel xrlProjBdFtPa;
        private DevExpress.XtraReports.UI.XRLabel xrlProjTotalCcf;
        private DevExpress.XtraReports.UI.XRLabel xrlProjTotalMbf;
        private DevExpress.XtraReports.UI.XRLabel xrlProjStand;
        private DevExpress.XtraReports.UI.XRLabel xrlProjStock;
        private DevExpress.XtraReports.UI.XRLabel xrBlank00;
        private DevExpress.XtraReports.UI.XRLabel xrLabel54;
        private DevExpress.XtraReports.UI.XRLabel xrLabel53;
        private DevExpress.XtraReports.UI.XRLabel xrLabel52;
        private DevExpress.XtraReports.UI.XRLabel xrLabel51;
        private DevExpress.XtraReports.UI.XRLabel xrLabel61;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        private DevExpress.XtraReports.UI.XRLabel xrLabel50;
        private DevExpress.XtraReports.UI.XRLabel xrLabel49;
        private DevExpress.XtraReports.UI.XRLabel xrLabel47;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
    }
}
