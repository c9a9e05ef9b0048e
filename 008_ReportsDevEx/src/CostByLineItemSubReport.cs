/*
 * Lays out a landscape DevExpress subreport that lists cost line items from
 * FinanceTimberCostRecord rows, one row per item, with per-log, per-acre, per-ton, per-Ccf,
 * per-Mbf and total dollar columns bound to the record's costs fields. Detail rows are sorted by
 * CostTypeOrder and then PrintOrder, and repeated cost type names are suppressed. The column
 * header band repeats on every page. The footer is not data-bound: its BeforePrint handler copies
 * values from the footer and pnl properties, so the caller sets both before the report is
 * generated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DTOs;

namespace Reports_DevEx
{
    public class CostByLineItemSubReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Holds objectDataSource1, so Dispose releases the data source with it.
        /// </summary>
        private IContainer components;

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel22;
        private DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private XRLabel xrLabel8;
        private XRLabel xrLabel7;
        private XRLabel xrLabel9;
        /// <summary>
        /// Supplies the totals/averages row of the group footer; while it is null, the footer
        /// labels keep their designed (empty) text.
        /// </summary>
        public FinanceTimberCostRecord footer { get; set; }
        /// <summary>
        /// Supplies the pre-tax profit or loss row; it is read only after footer passes its null
        /// check.
        /// </summary>
        public FinanceTimberCostRecord pnl { get; set; }
        private XRLabel xrLabel1;
        private XRLabel xrLabel10;
        private XRLabel xrLabel11;
        private XRLabel xrLabel16;
        private XRLabel xrLabel23;
        private XRLabel xrlCashPerLogF1;
        private XRLabel xrlCashPerAcreF1;
        private XRLabel xrlCashPerTonF1;
        private XRLabel xrlCashPerMbfF1;
        private XRLabel xrlDollarsF1;
        private XRLabel xrlCashPerCcfF1;
        private XRLabel xrLabel25;
        private XRLabel xrLabel2;
        private XRLabel xrLabel26;
        private XRLabel xrlPnLPerLog;
        private XRLabel xrlPnLPerAcre;
        private XRLabel xrlPnLPerTon;
        private XRLabel xrlPnLPerMbf;
        private XRLabel xrlPnLDollars;
        private XRLabel xrlPnLPerCcf;
        private XRLabel xrLabel15;
        private ReportHeaderBand ReportHeader;
        /// <summary>
        /// Two fixed decimals with thousands separators, so 1234.5 prints as "1,234.50"; a null
        /// argument yields an empty string.
        /// </summary>
        protected string format_string = "{0:#,###.00}";
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private DevExpress.XtraReports.Parameters.Parameter StandsSelectedId;
        private GroupFooterBand GroupFooter1;
        private GroupHeaderBand GroupHeader1;

        public CostByLineItemSubReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both footer rows as text just before the band prints; a null costs object makes
        /// each affected label empty rather than throwing.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, CancelEventArgs e)
        {
            if (footer == null)
                return;
            // Totals drop decimals and round, so 1234.56 shows as "1,235".
            xrlDollarsF1.Text = $"{footer.costs?.Total:#,###}";
            xrlCashPerLogF1.Text = String.Format(format_string, footer.costs?.PerPiece);
            xrlCashPerAcreF1.Text = String.Format(format_string, footer.costs?.PerAcre);
            xrlCashPerTonF1.Text = String.Format(format_string, footer.costs?.PerTon);
            xrlCashPerMbfF1.Text = String.Format(format_string, footer.costs?.PerMbf);
            xrlCashPerCcfF1.Text = String.Format(format_string, footer.costs?.PerCcf);

            xrlPnLDollars.Text = $"{pnl.costs?.Total:#,###}";
            xrlPnLPerLog.Text = String.Format(format_string, pnl.costs?.PerPiece);
            xrlPnLPerAcre.Text = String.Format(format_string, pnl.costs?.PerAcre);
            xrlPnLPerTon.Text = String.Format(format_string, pnl.costs?.PerTon);
            xrlPnLPerMbf.Text = String.Format(format_string, pnl.costs?.PerMbf);
            xrlPnLPerCcf.Text = String.Format(format_string, pnl.costs?.PerCcf);
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base report
        /// release its bands.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.DataAccess.ObjectBinding.ObjectConstructorInfo objectConstructorInfo2 = new DevExpress.DataAccess.ObjectBinding.ObjectConstructorInfo();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel22 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel21 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            StandsSelectedId = new DevExpress.XtraReports.Parameters.Parameter();
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            xrlPnLPerLog = new DevExpress.XtraReports.UI.XRLabel();
            xrlPnLPerAcre = new DevExpress.XtraReports.UI.XRLabel();
            xrlPnLPerTon = new DevExpress.XtraReports.UI.XRLabel();
            xrlPnLPerMbf = new DevExpress.XtraReports.UI.XRLabel();
            xrlPnLDollars = new DevExpress.XtraReports.UI.XRLabel();
            xrlPnLPerCcf = new DevExpress.XtraReports.UI.XRLabel();
            xrlCashPerLogF1 = new DevExpress.XtraReports.UI.XRLabel();
            xrlCashPerAcreF1 = new DevExpress.XtraReports.UI.XRLabel();
            xrlCashPerTonF1 = new DevExpress.XtraReports.UI.XRLabel();
            xrlCashPerMbfF1 = new DevExpress.XtraReports.UI.XRLabel();
            xrlDollarsF1 = new DevExpress.XtraReports.UI.XRLabel();
            xrlCashPerCcfF1 = new DevExpress.XtraReports.UI.XRLabel();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            ((System.ComponentModel.ISupportInitialize)objectDataSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel15, xrLabel24, xrLabel22, xrLabel21, xrLabel20, xrLabel19, xrLabel18, xrLabel12 });
            Detail.HeightF = 17F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("CostTypeOrder"), new DevExpress.XtraReports.UI.GroupField("PrintOrder") });
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel15
            // 
            xrLabel15.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "CostTypeName") });
            xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel15.Name = "xrLabel15";
            xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel15.ProcessDuplicatesMode = DevExpress.XtraReports.UI.ProcessDuplicatesMode.Suppress;
            xrLabel15.SizeF = new System.Drawing.SizeF(115F, 17F);
            xrLabel15.StylePriority.UseTextAlignment = false;
            xrLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel24
            // 
            xrLabel24.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "costs.PerCcf") });
            xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(720F, 0F);
            xrLabel24.Name = "xrLabel24";
            xrLabel24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel24.SizeF = new System.Drawing.SizeF(100F, 17F);
            xrLabel24.StylePriority.UseTextAlignment = false;
            xrLabel24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel24.TextFormatString = "{0:n}";
            // 
            // xrLabel22
            // 
            xrLabel22.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "costs.Total") });
            xrLabel22.LocationFloat = new DevExpress.Utils.PointFloat(920F, 0F);
            xrLabel22.Name = "xrLabel22";
            xrLabel22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel22.SizeF = new System.Drawing.SizeF(80F, 17F);
            xrLabel22.StylePriority.UseTextAlignment = false;
            xrLabel22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel22.TextFormatString = "{0:#,#}";
            // 
            // xrLabel21
            // 
            xrLabel21.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "costs.PerMbf") });
            xrLabel21.LocationFloat = new DevExpress.Utils.PointFloat(820F, 0F);
            xrLabel21.Name = "xrLabel21";
            xrLabel21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel21.SizeF = new System.Drawing.SizeF(100F, 17F);
            xrLabel21.StylePriority.UseTextAlignment = false;
            xrLabel21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel21.TextFormatString = "{0:n}";
            // 
            // xrLabel20
            // 
            xrLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "costs.PerTon") });
            xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(620F, 0F);
            xrLabel20.Name = "xrLabel20";
            xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel20.SizeF = new System.Drawing.SizeF(100F, 17F);
            xrLabel20.StylePriority.UseTextAlignment = false;
            xrLabel20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel20.TextFormatString = "{0:n}";
            // 
            // xrLabel19
            // 
            xrLabel19.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "costs.PerAcre") });
            xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(520F, 0F);
            xrLabel19.Name = "xrLabel19";
            xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel19.SizeF = new System.Drawing.SizeF(100F, 17F);
            xrLabel19.StylePriority.UseTextAlignment = false;
            xrLabel19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel19.TextFormatString = "{0:n}";
            // 
            // xrLabel18
            // 
            xrLabel18.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "costs.PerPiece") });
            xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(420F, 0F);
            xrLabel18.Name = "xrLabel18";
            xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel18.SizeF = new System.Drawing.SizeF(100F, 17F);
            xrLabel18.StylePriority.UseTextAlignment = false;
            xrLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel18.TextFormatString = "{0:n}";
            // 
            // xrLabel12
            // 
            xrLabel12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "LineItemDescription") });
            xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(115F, 0F);
            xrLabel12.Name = "xrLabel12";
            xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel12.SizeF = new System.Drawing.SizeF(305F, 17F);
            xrLabel12.StylePriority.UseTextAlignment = false;
            xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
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
            // ReportHeader
            // 
            ReportHeader.HeightF = 0F;
            ReportHeader.KeepTogether = true;
            ReportHeader.Name = "ReportHeader";
            ReportHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // xrLabel25
            // 
            xrLabel25.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel25.BorderWidth = 1F;
            xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(0F, 45F);
            xrLabel25.Name = "xrLabel25";
            xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel25.SizeF = new System.Drawing.SizeF(115F, 34.99998F);
            xrLabel25.StylePriority.UseBorders = false;
            xrLabel25.StylePriority.UseBorderWidth = false;
            xrLabel25.StylePriority.UseTextAlignment = false;
            xrLabel25.Text = "Cost Type";
            xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel2
            // 
            xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel2.BorderWidth = 1F;
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(115F, 45F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(305F, 35F);
            xrLabel2.StylePriority.UseBorders = false;
            xrLabel2.StylePriority.UseBorderWidth = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "Cost Item";
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel23
            // 
            xrLabel23.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel23.BorderWidth = 1F;
            xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(720F, 45F);
            xrLabel23.Name = "xrLabel23";
            xrLabel23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel23.SizeF = new System.Drawing.SizeF(100F, 35F);
            xrLabel23.StylePriority.UseBorders = false;
            xrLabel23.StylePriority.UseBorderWidth = false;
            xrLabel23.StylePriority.UseTextAlignment = false;
            xrLabel23.Text = "$/Ccf";
            xrLabel23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel11
            // 
            xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel11.BorderWidth = 1F;
            xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(919.9999F, 45F);
            xrLabel11.Name = "xrLabel11";
            xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel11.SizeF = new System.Drawing.SizeF(80F, 35F);
            xrLabel11.StylePriority.UseBorders = false;
            xrLabel11.StylePriority.UseBorderWidth = false;
            xrLabel11.StylePriority.UseTextAlignment = false;
            xrLabel11.Text = "Total Dollars";
            xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel10
            // 
            xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel10.BorderWidth = 1F;
            xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(820F, 45F);
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.SizeF = new System.Drawing.SizeF(100F, 35F);
            xrLabel10.StylePriority.UseBorders = false;
            xrLabel10.StylePriority.UseBorderWidth = false;
            xrLabel10.StylePriority.UseTextAlignment = false;
            xrLabel10.Text = "$/Mbf";
            xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel9
            // 
            xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel9.BorderWidth = 1F;
            xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(620F, 45F);
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.SizeF = new System.Drawing.SizeF(100F, 35F);
            xrLabel9.StylePriority.UseBorders = false;
            xrLabel9.StylePriority.UseBorderWidth = false;
            xrLabel9.StylePriority.UseTextAlignment = false;
            xrLabel9.Text = "$/Ton";
            xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel8
            // 
            xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel8.BorderWidth = 1F;
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(520F, 45F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new System.Drawing.SizeF(100F, 35F);
            xrLabel8.StylePriority.UseBorders = false;
            xrLabel8.StylePriority.UseBorderWidth = false;
            xrLabel8.StylePriority.UseTextAlignment = false;
            xrLabel8.Text = "$/Acre";
            xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel7
            // 
            xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel7.BorderWidth = 1F;
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(420F, 45F);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new System.Drawing.SizeF(100F, 35F);
            xrLabel7.StylePriority.UseBorders = false;
            xrLabel7.StylePriority.UseBorderWidth = false;
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.Text = "$/Log";
            xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel1
            // 
            xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 22F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(1000F, 23F);
            xrLabel1.StylePriority.UseBorders = false;
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "Cost By Line Item";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // StandsSelectedId
            // 
            StandsSelectedId.Name = "StandsSelectedId";
            StandsSelectedId.Type = typeof(long);
            StandsSelectedId.ValueInfo = "0";
            StandsSelectedId.Visible = false;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel16, xrLabel26, xrlPnLPerLog, xrlPnLPerAcre, xrlPnLPerTon, xrlPnLPerMbf, xrlPnLDollars, xrlPnLPerCcf, xrlCashPerLogF1, xrlCashPerAcreF1, xrlCashPerTonF1, xrlCashPerMbfF1, xrlDollarsF1, xrlCashPerCcfF1 });
            GroupFooter1.HeightF = 79.99998F;
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(GroupFooter1_BeforePrint);
            // 
            // xrLabel16
            // 
            xrLabel16.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel16.BorderWidth = 2F;
            xrLabel16.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel16.Name = "xrLabel16";
            xrLabel16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel16.SizeF = new System.Drawing.SizeF(420F, 20F);
            xrLabel16.StylePriority.UseBorders = false;
            xrLabel16.StylePriority.UseBorderWidth = false;
            xrLabel16.StylePriority.UseTextAlignment = false;
            xrLabel16.Text = "Totals / Averages";
            xrLabel16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel26
            // 
            xrLabel26.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel26.BorderWidth = 2F;
            xrLabel26.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(0F, 39.99999F);
            xrLabel26.Name = "xrLabel26";
            xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel26.SizeF = new System.Drawing.SizeF(420F, 29.99999F);
            xrLabel26.StylePriority.UseBorders = false;
            xrLabel26.StylePriority.UseBorderWidth = false;
            xrLabel26.StylePriority.UseFont = false;
            xrLabel26.StylePriority.UseTextAlignment = false;
            xrLabel26.Text = "Pre-Tax Profit or Loss";
            xrLabel26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlPnLPerLog
            // 
            xrlPnLPerLog.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrlPnLPerLog.BorderWidth = 2F;
            xrlPnLPerLog.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrlPnLPerLog.LocationFloat = new DevExpress.Utils.PointFloat(420F, 40F);
            xrlPnLPerLog.Name = "xrlPnLPerLog";
            xrlPnLPerLog.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlPnLPerLog.SizeF = new System.Drawing.SizeF(100F, 30F);
            xrlPnLPerLog.StylePriority.UseBorders = false;
            xrlPnLPerLog.StylePriority.UseBorderWidth = false;
            xrlPnLPerLog.StylePriority.UseFont = false;
            xrlPnLPerLog.StylePriority.UseTextAlignment = false;
            xrlPnLPerLog.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlPnLPerAcre
            // 
            xrlPnLPerAcre.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlPnLPerAcre.BorderWidth = 2F;
            xrlPnLPerAcre.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrlPnLPerAcre.LocationFloat = new DevExpress.Utils.PointFloat(520F, 40F);
            xrlPnLPerAcre.Name = "xrlPnLPerAcre";
            xrlPnLPerAcre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlPnLPerAcre.SizeF = new System.Drawing.SizeF(100F, 30F);
            xrlPnLPerAcre.StylePriority.UseBorders = false;
            xrlPnLPerAcre.StylePriority.UseBorderWidth = false;
            xrlPnLPerAcre.StylePriority.UseFont = false;
            xrlPnLPerAcre.StylePriority.UseTextAlignment = false;
            xrlPnLPerAcre.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlPnLPerTon
            // 
            xrlPnLPerTon.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrlPnLPerTon.BorderWidth = 2F;
            xrlPnLPerTon.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrlPnLPerTon.LocationFloat = new DevExpress.Utils.PointFloat(620F, 40F);
            xrlPnLPerTon.Name = "xrlPnLPerTon";
            xrlPnLPerTon.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlPnLPerTon.SizeF = new System.Drawing.SizeF(100F, 30F);
            xrlPnLPerTon.StylePriority.UseBorders = false;
            xrlPnLPerTon.StylePriority.UseBorderWidth = false;
            xrlPnLPerTon.StylePriority.UseFont = false;
            xrlPnLPerTon.StylePriority.UseTextAlignment = false;
            xrlPnLPerTon.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlPnLPerMbf
            // 
            xrlPnLPerMbf.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrlPnLPerMbf.BorderWidth = 2F;
            xrlPnLPerMbf.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrlPnLPerMbf.LocationFloat = new DevExpress.Utils.PointFloat(820F, 40F);
            xrlPnLPerMbf.Name = "xrlPnLPerMbf";
            xrlPnLPerMbf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlPnLPerMbf.SizeF = new System.Drawing.SizeF(100F, 30F);
            xrlPnLPerMbf.StylePriority.UseBorders = false;
            xrlPnLPerMbf.StylePriority.UseBorderWidth = false;
            xrlPnLPerMbf.StylePriority.UseFont = false;
            xrlPnLPerMbf.StylePriority.UseTextAlignment = false;
            xrlPnLPerMbf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlPnLPerMbf.TextFormatString = "{0:n2}";
            // 
            // xrlPnLDollars
            // 
            xrlPnLDollars.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlPnLDollars.BorderWidth = 2F;
            xrlPnLDollars.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrlPnLDollars.LocationFloat = new DevExpress.Utils.PointFloat(919.9999F, 39.99999F);
            xrlPnLDollars.Name = "xrlPnLDollars";
            xrlPnLDollars.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlPnLDollars.SizeF = new System.Drawing.SizeF(80F, 29.99999F);
            xrlPnLDollars.StylePriority.UseBorders = false;
            xrlPnLDollars.StylePriority.UseBorderWidth = false;
            xrlPnLDollars.StylePriority.UseFont = false;
            xrlPnLDollars.StylePriority.UseTextAlignment = false;
            xrlPnLDollars.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlPnLDollars.TextFormatString = "{0:n0}";
            // 
            // xrlPnLPerCcf
            // 
            xrlPnLPerCcf.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrlPnLPerCcf.BorderWidth = 2F;
            xrlPnLPerCcf.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrlPnLPerCcf.LocationFloat = new DevExpress.Utils.PointFloat(720F, 40F);
            xrlPnLPerCcf.Name = "xrlPnLPerCcf";
            xrlPnLPerCcf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlPnLPerCcf.SizeF = new System.Drawing.SizeF(100F, 30F);
            xrlPnLPerCcf.StylePriority.UseBorders = false;
            xrlPnLPerCcf.StylePriority.UseBorderWidth = false;
            xrlPnLPerCcf.StylePriority.UseFont = false;
            xrlPnLPerCcf.StylePriority.UseTextAlignment = false;
            xrlPnLPerCcf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlPnLPerCcf.TextFormatString = "{0:n2}";
            // 
            // xrlCashPerLogF1
            // 
            xrlCashPerLogF1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlCashPerLogF1.BorderWidth = 2F;
            xrlCashPerLogF1.LocationFloat = new DevExpress.Utils.PointFloat(420F, 0F);
            xrlCashPerLogF1.Name = "xrlCashPerLogF1";
            xrlCashPerLogF1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCashPerLogF1.SizeF = new System.Drawing.SizeF(100F, 20F);
            xrlCashPerLogF1.StylePriority.UseBorders = false;
            xrlCashPerLogF1.StylePriority.UseBorderWidth = false;
            xrlCashPerLogF1.StylePriority.UseTextAlignment = false;
            xrlCashPerLogF1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlCashPerLogF1.TextFormatString = "{0:n2}";
            // 
            // xrlCashPerAcreF1
            // 
            xrlCashPerAcreF1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlCashPerAcreF1.BorderWidth = 2F;
            xrlCashPerAcreF1.LocationFloat = new DevExpress.Utils.PointFloat(520F, 0F);
            xrlCashPerAcreF1.Name = "xrlCashPerAcreF1";
            xrlCashPerAcreF1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCashPerAcreF1.SizeF = new System.Drawing.SizeF(100F, 20F);
            xrlCashPerAcreF1.StylePriority.UseBorders = false;
            xrlCashPerAcreF1.StylePriority.UseBorderWidth = false;
            xrlCashPerAcreF1.StylePriority.UseTextAlignment = false;
            xrlCashPerAcreF1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlCashPerAcreF1.TextFormatString = "{0:n2}";
            // 
            // xrlCashPerTonF1
            // 
            xrlCashPerTonF1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlCashPerTonF1.BorderWidth = 2F;
            xrlCashPerTonF1.LocationFloat = new DevExpress.Utils.PointFloat(620F, 0F);
            xrlCashPerTonF1.Name = "xrlCashPerTonF1";
            xrlCashPerTonF1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCashPerTonF1.SizeF = new System.Drawing.SizeF(100F, 20F);
            xrlCashPerTonF1.StylePriority.UseBorders = false;
            xrlCashPerTonF1.StylePriority.UseBorderWidth = false;
            xrlCashPerTonF1.StylePriority.UseTextAlignment = false;
            xrlCashPerTonF1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlCashPerTonF1.TextFormatString = "{0:n2}";
            // 
            // xrlCashPerMbfF1
            // 
            xrlCashPerMbfF1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlCashPerMbfF1.BorderWidth = 2F;
            xrlCashPerMbfF1.LocationFloat = new DevExpress.Utils.PointFloat(820F, 0F);
            xrlCashPerMbfF1.Name = "xrlCashPerMbfF1";
            xrlCashPerMbfF1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCashPerMbfF1.SizeF = new System.Drawing.SizeF(100F, 20F);
            xrlCashPerMbfF1.StylePriority.UseBorders = false;
            xrlCashPerMbfF1.StylePriority.UseBorderWidth = false;
            xrlCashPerMbfF1.StylePriority.UseTextAlignment = false;
            xrlCashPerMbfF1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlCashPerMbfF1.TextFormatString = "{0:n2}";
            // 
            // xrlDollarsF1
            // 
            xrlDollarsF1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlDollarsF1.BorderWidth = 2F;
            xrlDollarsF1.LocationFloat = new DevExpress.Utils.PointFloat(920F, 0F);
            xrlDollarsF1.Name = "xrlDollarsF1";
            xrlDollarsF1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlDollarsF1.SizeF = new System.Drawing.SizeF(80F, 20F);
            xrlDollarsF1.StylePriority.UseBorders = false;
            xrlDollarsF1.StylePriority.UseBorderWidth = false;
            xrlDollarsF1.StylePriority.UseTextAlignment = false;
            xrlDollarsF1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlDollarsF1.TextFormatString = "{0:#,#}";
            // 
            // xrlCashPerCcfF1
            // 
            xrlCashPerCcfF1.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrlCashPerCcfF1.BorderWidth = 2F;
            xrlCashPerCcfF1.LocationFloat = new DevExpress.Utils.PointFloat(720F, 0F);
            xrlCashPerCcfF1.Name = "xrlCashPerCcfF1";
            xrlCashPerCcfF1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlCashPerCcfF1.SizeF = new System.Drawing.SizeF(100F, 20F);
            xrlCashPerCcfF1.StylePriority.UseBorders = false;
            xrlCashPerCcfF1.StylePriority.UseBorderWidth = false;
            xrlCashPerCcfF1.StylePriority.UseTextAlignment = false;
            xrlCashPerCcfF1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrlCashPerCcfF1.TextFormatString = "{0:n2}";
            // 
            // objectDataSource1
            // 
            objectDataSource1.Constructor = objectConstructorInfo2;
            objectDataSource1.DataSource = typeof(FinanceTimberCostRecord);
            objectDataSource1.Name = "objectDataSource1";
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel25, xrLabel2, xrLabel23, xrLabel11, xrLabel10, xrLabel9, xrLabel8, xrLabel7, xrLabel1 });
            GroupHeader1.HeightF = 80.91669F;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.RepeatEveryPage = true;
            // 
            // CostByLineItemSubReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, BottomMargin, ReportHeader, GroupFooter1, GroupHeader1 });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F);
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(0, 0, 0, 0);
            PageHeight = 850;
            PageWidth = 1100;
            Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] { StandsSelectedId });
            Version = "18.1";
            ((System.ComponentModel.ISupportInitialize)objectDataSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();

        }
        #endregion

    }
}
