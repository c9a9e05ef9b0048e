/*
 * Prints a list of tract rows followed by a totals row, laid out as a DevExpress report. Callers
 * fill Details and Footers after construction. When printing starts, BeforePrint points the
 * binding source at Details, and the detail labels read each row's properties by name. The footer
 * band's own BeforePrint handler formats the Footers record into the totals labels. The header
 * band is built but hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;

// ReSharper disable once CheckNamespace
namespace Reports_DevEx
{
    public class TractSummarySubReport : DevExpress.XtraReports.UI.XtraReport
    {
        private IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        /// <summary>
        /// Created with the components container, so disposing that container also releases it.
        /// </summary>
        private System.Windows.Forms.BindingSource binding;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel89;
        private DevExpress.XtraReports.UI.XRLabel xrLabel67;
        private DevExpress.XtraReports.UI.XRLabel xrLabel66;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrlProjNonTimberAcres;
        private DevExpress.XtraReports.UI.XRLabel xrlProjTotalCuFt;
        private DevExpress.XtraReports.UI.XRLabel xrlProjTotalBdFt;
        private DevExpress.XtraReports.UI.XRLabel xrLabel55;
        private DevExpress.XtraReports.UI.XRLabel xrlProjNonStockAcres;
        private DevExpress.XtraReports.UI.XRLabel xrlProjTimberAcres;
        private DevExpress.XtraReports.UI.XRLabel xrlProjTotalAcres;

        public List<DTOs.ReadTract> Details { get; set; }
        /// <summary>
        /// Must be non-null by the time the footer prints, because the footer handler reads its
        /// fields directly.
        /// </summary>
        public DTOs.ReadTract Footers { get; set; }

        public TractSummarySubReport()
        {
            InitializeComponent();
            BeforePrint += TractSummarySubReport_BeforePrint;
        }

        private void TractSummarySubReport_BeforePrint(object sender, CancelEventArgs e)
        {
            // Assigned at print time rather than in the constructor, so a Details list set after
            // construction is the one shown.
            binding.DataSource = Details;
        }

        private void GroupFooter1_BeforePrint(object sender, CancelEventArgs e)
        {
            var f = Footers;
            // "#,###.00" keeps two decimals with group separators: 1234.5 gives "1,234.50", and
            // 0.5 gives ".50".
            xrlProjTotalAcres.Text = string.Format("{0:#,###.00}", f.TotalAcres);
            xrlProjTimberAcres.Text = string.Format("{0:#,###.00}", f.TimberedAcres);
            xrlProjNonStockAcres.Text = string.Format("{0:#,###.00}", f.NonStockedAcres);
            xrlProjNonTimberAcres.Text = string.Format("{0:#,###.00}", f.NonTimberedAcres);
            // When Metrics is null the argument is null, and string.Format writes it as an empty
            // string.
            xrlProjTotalCuFt.Text = string.Format("{0:#,###}", f.Metrics?.TotalCcf);
            xrlProjTotalBdFt.Text = string.Format("{0:#,###}", f.Metrics?.TotalMbf);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each detail label binds to a ReadTract property path such as Metrics.TotalCcf. The
        /// binding starts with the ReadTract type as its data source, which the print-time handler
        /// replaces with Details.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            binding = new System.Windows.Forms.BindingSource(components);
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrLabel89 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel67 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel66 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjNonTimberAcres = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjTotalCuFt = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjTotalBdFt = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel55 = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjNonStockAcres = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjTimberAcres = new DevExpress.XtraReports.UI.XRLabel();
            xrlProjTotalAcres = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.binding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[]
            {
                xrLabel10,
                xrLabel23,
                xrLabel15,
                xrLabel24,
                xrLabel6,
                xrLabel7,
                xrLabel8
            });
            Detail.HeightF = 23F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[]
            {
                new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Descending)
            });
            Detail.TextAlignment = TextAlignment.TopLeft;
            TopMargin.HeightF = 0F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = TextAlignment.TopLeft;
            BottomMargin.HeightF = 0F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = TextAlignment.TopLeft;
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[]
            {
                xrLabel89,
                xrLabel67,
                xrLabel66,
                xrLabel1,
                xrLabel3,
                xrLabel4,
                xrLabel5
            });
            GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[]
            {
                new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)
            });
            GroupHeader1.HeightF = 45.00002F;
            GroupHeader1.Level = 1;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            GroupHeader1.Visible = false;
            binding.DataSource = typeof(DTOs.ReadTract);
            GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[]
            {
                xrlProjNonTimberAcres,
                xrlProjTotalCuFt,
                xrlProjTotalBdFt,
                xrLabel55,
                xrlProjNonStockAcres,
                xrlProjTimberAcres,
                xrlProjTotalAcres
            });
            GroupFooter1.HeightF = 23F;
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.BeforePrint += GroupFooter1_BeforePrint;
            xrLabel89.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel89.BorderWidth = 2F;
            xrLabel89.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrLabel89.LocationFloat = new DevExpress.Utils.PointFloat(390.0002F, 0F);
            xrLabel89.Name = "xrLabel89";
            xrLabel89.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 0, 0, 0, 100F);
            xrLabel89.SizeF = new SizeF(90F, 45F);
            xrLabel89.StylePriority.UseBorders = false;
            xrLabel89.StylePriority.UseBorderWidth = false;
            xrLabel89.StylePriority.UseFont = false;
            xrLabel89.StylePriority.UsePadding = false;
            xrLabel89.StylePriority.UseTextAlignment = false;
            xrLabel89.Text = "Non-Stocked Acres";
            xrLabel89.TextAlignment = TextAlignment.BottomCenter;
            xrLabel67.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel67.BorderWidth = 2F;
            xrLabel67.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrLabel67.LocationFloat = new DevExpress.Utils.PointFloat(570.0002F, 0F);
            xrLabel67.Name = "xrLabel67";
            xrLabel67.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 0, 0, 0, 100F);
            xrLabel67.SizeF = new SizeF(90F, 45F);
            xrLabel67.StylePriority.UseBorders = false;
            xrLabel67.StylePriority.UseBorderWidth = false;
            xrLabel67.StylePriority.UseFont = false;
            xrLabel67.StylePriority.UsePadding = false;
            xrLabel67.StylePriority.UseTextAlignment = false;
            xrLabel67.Text = "Net Ccf";
            xrLabel67.TextAlignment = TextAlignment.BottomCenter;
            xrLabel66.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel66.BorderWidth = 2F;
            xrLabel66.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrLabel66.LocationFloat = new DevExpress.Utils.PointFloat(660.0002F, 0F);
            xrLabel66.Name = "xrLabel66";
            xrLabel66.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 5, 0, 0, 100F);
            xrLabel66.SizeF = new SizeF(90F, 45F);
            xrLabel66.StylePriority.UseBorders = false;
            xrLabel66.StylePriority.UseBorderWidth = false;
            xrLabel66.StylePriority.UseFont = false;
            xrLabel66.StylePriority.UsePadding = false;
            xrLabel66.StylePriority.UseTextAlignment = false;
            xrLabel66.Text = "Net Mbf";
            xrLabel66.TextAlignment = TextAlignment.BottomCenter;
            xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel1.BorderWidth = 2F;
            xrLabel1.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new SizeF(210.0002F, 45F);
            xrLabel1.StylePriority.UseBorders = false;
            xrLabel1.StylePriority.UseBorderWidth = false;
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "Tract Name";
            xrLabel1.TextAlignment = TextAlignment.BottomCenter;
            xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel3.BorderWidth = 2F;
            xrLabel3.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(480.0002F, 0F);
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 0, 0, 0, 100F);
            xrLabel3.SizeF = new SizeF(90F, 45.00002F);
            xrLabel3.StylePriority.UseBorders = false;
            xrLabel3.StylePriority.UseBorderWidth = false;
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UsePadding = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            xrLabel3.Text = "Non-Timbered Acres";
            xrLabel3.TextAlignment = TextAlignment.BottomCenter;
            xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel4.BorderWidth = 2F;
            xrLabel4.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(300.0002F, 0F);
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 0, 0, 0, 100F);
            xrLabel4.SizeF = new SizeF(90F, 45.00002F);
            xrLabel4.StylePriority.UseBorders = false;
            xrLabel4.StylePriority.UseBorderWidth = false;
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.StylePriority.UsePadding = false;
            xrLabel4.StylePriority.UseTextAlignment = false;
            xrLabel4.Text = "Timber Acres";
            xrLabel4.TextAlignment = TextAlignment.BottomCenter;
            xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel5.BorderWidth = 2F;
            xrLabel5.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(210.0002F, 0F);
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(15, 0, 0, 0, 100F);
            xrLabel5.SizeF = new SizeF(90.00002F, 45.00002F);
            xrLabel5.StylePriority.UseBorders = false;
            xrLabel5.StylePriority.UseBorderWidth = false;
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UsePadding = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "Total Acres";
            xrLabel5.TextAlignment = TextAlignment.BottomCenter;
            xrLabel10.CanGrow = false;
            xrLabel10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
            {
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "TractName")
            });
            xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(0.0001682955F, 0F);
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.SizeF = new SizeF(210F, 23F);
            xrLabel10.StylePriority.UseTextAlignment = false;
            xrLabel10.TextAlignment = TextAlignment.MiddleLeft;
            xrLabel10.WordWrap = false;
            xrLabel23.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
            {
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TotalCcf", "{0:n0}")
            });
            xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(570.0002F, 0F);
            xrLabel23.Name = "xrLabel23";
            xrLabel23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel23.SizeF = new SizeF(89.99976F, 23F);
            xrLabel23.StylePriority.UseTextAlignment = false;
            xrLabel23.TextAlignment = TextAlignment.MiddleRight;
            xrLabel15.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
            {
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "NonTimberedAcres", "{0:n2}")
            });
            xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(480.0002F, 0F);
            xrLabel15.Name = "xrLabel15";
            xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel15.SizeF = new SizeF(90F, 23F);
            xrLabel15.StylePriority.UseTextAlignment = false;
            xrLabel15.TextAlignment = TextAlignment.MiddleRight;
            xrLabel24.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
            {
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TotalMbf", "{0:n0}")
            });
            xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(660.0002F, 0F);
            xrLabel24.Name = "xrLabel24";
            xrLabel24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrLabel24.SizeF = new SizeF(89.99988F, 23F);
            xrLabel24.StylePriority.UsePadding = false;
            xrLabel24.StylePriority.UseTextAlignment = false;
            xrLabel24.TextAlignment = TextAlignment.MiddleRight;
            xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
            {
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "NonStockedAcres", "{0:n2}")
            });
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(390.0002F, 0F);
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel6.SizeF = new SizeF(90F, 23F);
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.TextAlignment = TextAlignment.MiddleRight;
            xrLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
            {
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "TimberedAcres", "{0:n2}")
            });
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(300.0002F, 0F);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new SizeF(90F, 23F);
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.TextAlignment = TextAlignment.MiddleRight;
            xrLabel8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
            {
                new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalAcres", "{0:n2}")
            });
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(210.0003F, 0F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new SizeF(90F, 23F);
            xrLabel8.StylePriority.UseTextAlignment = false;
            xrLabel8.TextAlignment = TextAlignment.MiddleRight;
            xrlProjNonTimberAcres.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            xrlProjNonTimberAcres.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjNonTimberAcres.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrlProjNonTimberAcres.LocationFloat = new DevExpress.Utils.PointFloat(480.0002F, 0F);
            xrlProjNonTimberAcres.Name = "xrlProjNonTimberAcres";
            xrlProjNonTimberAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProjNonTimberAcres.SizeF = new SizeF(90F, 23F);
            xrlProjNonTimberAcres.StylePriority.UseBorderDashStyle = false;
            xrlProjNonTimberAcres.StylePriority.UseBorders = false;
            xrlProjNonTimberAcres.StylePriority.UseFont = false;
            xrlProjNonTimberAcres.StylePriority.UseTextAlignment = false;
            xrlProjNonTimberAcres.TextAlignment = TextAlignment.MiddleRight;
            xrlProjNonTimberAcres.TextFormatString = "{0:n2}";
            xrlProjTotalCuFt.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            xrlProjTotalCuFt.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjTotalCuFt.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrlProjTotalCuFt.LocationFloat = new DevExpress.Utils.PointFloat(570.0002F, 0F);
            xrlProjTotalCuFt.Name = "xrlProjTotalCuFt";
            xrlProjTotalCuFt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProjTotalCuFt.SizeF = new SizeF(89.99976F, 23F);
            xrlProjTotalCuFt.StylePriority.UseBorderDashStyle = false;
            xrlProjTotalCuFt.StylePriority.UseBorders = false;
            xrlProjTotalCuFt.StylePriority.UseFont = false;
            xrlProjTotalCuFt.StylePriority.UseTextAlignment = false;
            xrlProjTotalCuFt.TextAlignment = TextAlignment.MiddleRight;
            xrlProjTotalCuFt.TextFormatString = "{0:#,#}";
            xrlProjTotalBdFt.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            xrlProjTotalBdFt.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjTotalBdFt.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrlProjTotalBdFt.LocationFloat = new DevExpress.Utils.PointFloat(660.0001F, 0F);
            xrlProjTotalBdFt.Name = "xrlProjTotalBdFt";
            xrlProjTotalBdFt.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrlProjTotalBdFt.SizeF = new SizeF(90.00006F, 23F);
            xrlProjTotalBdFt.StylePriority.UseBorderDashStyle = false;
            xrlProjTotalBdFt.StylePriority.UseBorders = false;
            xrlProjTotalBdFt.StylePriority.UseFont = false;
            xrlProjTotalBdFt.StylePriority.UsePadding = false;
            xrlProjTotalBdFt.StylePriority.UseTextAlignment = false;
            xrlProjTotalBdFt.TextAlignment = TextAlignment.MiddleRight;
            xrlProjTotalBdFt.TextFormatString = "{0:#,#}";
            xrLabel55.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            xrLabel55.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel55.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrLabel55.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel55.Name = "xrLabel55";
            xrLabel55.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel55.SizeF = new SizeF(210.0002F, 23F);
            xrLabel55.StylePriority.UseBorderDashStyle = false;
            xrLabel55.StylePriority.UseBorders = false;
            xrLabel55.StylePriority.UseFont = false;
            xrLabel55.StylePriority.UseTextAlignment = false;
            xrLabel55.Text = "Project Totals";
            xrLabel55.TextAlignment = TextAlignment.MiddleRight;
            xrlProjNonStockAcres.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            xrlProjNonStockAcres.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjNonStockAcres.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrlProjNonStockAcres.LocationFloat = new DevExpress.Utils.PointFloat(390.0002F, 0F);
            xrlProjNonStockAcres.Name = "xrlProjNonStockAcres";
            xrlProjNonStockAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProjNonStockAcres.SizeF = new SizeF(89.99991F, 23F);
            xrlProjNonStockAcres.StylePriority.UseBorderDashStyle = false;
            xrlProjNonStockAcres.StylePriority.UseBorders = false;
            xrlProjNonStockAcres.StylePriority.UseFont = false;
            xrlProjNonStockAcres.StylePriority.UseTextAlignment = false;
            xrlProjNonStockAcres.TextAlignment = TextAlignment.MiddleRight;
            xrlProjNonStockAcres.TextFormatString = "{0:n2}";
            xrlProjTimberAcres.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            xrlProjTimberAcres.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjTimberAcres.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrlProjTimberAcres.LocationFloat = new DevExpress.Utils.PointFloat(300.0003F, 0F);
            xrlProjTimberAcres.Name = "xrlProjTimberAcres";
            xrlProjTimberAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProjTimberAcres.SizeF = new SizeF(89.99991F, 23F);
            xrlProjTimberAcres.StylePriority.UseBorderDashStyle = false;
            xrlProjTimberAcres.StylePriority.UseBorders = false;
            xrlProjTimberAcres.StylePriority.UseFont = false;
            xrlProjTimberAcres.StylePriority.UseTextAlignment = false;
            xrlProjTimberAcres.TextAlignment = TextAlignment.MiddleRight;
            xrlProjTimberAcres.TextFormatString = "{0:n2}";
            xrlProjTotalAcres.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            xrlProjTotalAcres.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlProjTotalAcres.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold);
            xrlProjTotalAcres.LocationFloat = new DevExpress.Utils.PointFloat(210.0004F, 0F);
            xrlProjTotalAcres.Name = "xrlProjTotalAcres";
            xrlProjTotalAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlProjTotalAcres.SizeF = new SizeF(89.99991F, 23F);
            xrlProjTotalAcres.StylePriority.UseBorderDashStyle = false;
            xrlProjTotalAcres.StylePriority.UseBorders = false;
            xrlProjTotalAcres.StylePriority.UseFont = false;
            xrlProjTotalAcres.StylePriority.UseTextAlignment = false;
            xrlProjTotalAcres.TextAlignment = TextAlignment.MiddleRight;
            xrlProjTotalAcres.TextFormatString = "{0:n2}";
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[]
            {
                Detail,
                TopMargin,
                BottomMargin,
                GroupHeader1,
                GroupFooter1
            });
            BorderWidth = 0F;
            ComponentStorage.AddRange(new IComponent[]
            {
                binding
            });
            DataSource = binding;
            Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            Version = "18.1";
            ((System.ComponentModel.ISupportInitialize)(this.binding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
