/*
 * Prints a DevExpress subreport of per-species rows, grouped by StockingClass in ascending order.
 * Each group header gets a class name and a trees-per-acre range, and each group footer gets
 * totals. Both are filled in BeforePrint handlers that use the current row's StockingClassIndex as
 * an index into Labels and Details.groups. Rows come from Details.details_stockage, which is
 * attached when the report asks for its data. Labels and Details must both be set before printing
 * starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using DTOs;
using Db_Two2;

namespace Reports_DevEx
{
    /// <summary>
    /// Summary description for ReforestationSubReport.
    /// </summary>
    public class ReforestationSubReport : XtraReport
    {
        /// <summary>
        /// Owns the BindingSource created in InitializeComponent, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRLabel xrLabel24;
        private XRLabel xrLabel22;
        private XRLabel xrPlotTotals;
        private XRLabel xrLabel20;
        private XRLabel xrLabel16;
        private XRLabel xrPlotNumber;
        private XRLabel xrLabel23;
        private XRLabel xrLabel11;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRLabel xrLabel26;
        private XRLabel xrLabel25;
        /// <summary>
        /// Typed to ComputesReforestRow so that design-time bindings such as "Metrics.Age" can be
        /// resolved. DataSourceDemanded replaces it at print time.
        /// </summary>
        private BindingSource binding;
        private XRLabel xrLabel4;
        private XRLabel xrLabel3;
        private XRLabel xrLabel2;
        private XRLabel xrLabel1;
        private XRLabel xrLabel8;
        private XRLabel xrLabel7;
        private XRLabel xrLabel6;
        private PageHeaderBand PageHeader;
        private XRLabel xrLabel14;
        private XRLabel xrLabel13;
        private XRLabel xrLabel12;
        private XRLabel xrLabel18;
        private XRLabel xrLabel17;
        private XRLabel xrLabel15;
        private XRLabel xrHeadLabel;
        private GroupHeaderBand groupHeaderBand1;
        private GroupFooterBand groupFooterBand1;
        private XRLabel xrFootLabel;
        private XRLabel xrFootTpa;
        private XRLabel xrFootPercentSpecies;
        private XRLabel xrFootTotalCcf;
        private XRLabel xrFootTotalMbf;
        private XRLabel xrFootQmDbh;
        private XRLabel xrFootAcres;
        private XRLabel xrFootNumPlots;
        private XRLabel xrFootBapa;
        private XRLabel xrFootBdFtPa;
        private XRLabel xrFootCuFtPa;
        private XRLabel xrFootHeight;
        private XRLabel xrFootAge;
        private XRLabel xrLabel21;
        private XRLabel xrLabel5;
        private XRLabel xrLabel19;
        private XRLabel xrFootPercentStocking;
        private XRLabel xrLabel28;
        private XRLabel xrLabel27;

        // section index corresponding to metric grade*
        public List<ClassesReforestGrade> Labels { get; set; }

        /// <summary>
        /// Fixed-size report.  Two section labels have its own report object.  Match the section
        /// number to its style, then, assign report as detail band subreport.
        /// </summary>
        public ReforestationSubReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Decorate the header based on a passed lookup (int metric stocking section)
        /// </summary>
        private void groupHeaderBand1_BeforePrint(object sender, CancelEventArgs e)
        {
            // Without a ComputesReforestRow, the header keeps whatever text it last had.
            if (!(GetCurrentRow() is ComputesReforestRow currentRow))
            {
                return;
            }

            //StockingClass used when grouping row > clasified stocking level
            int iBounds = currentRow.StockingClassIndex;
            // Only the upper bound is checked. An index at or past Labels.Count leaves the header
            // unchanged.
            if (iBounds >= Labels.Count)
            {
                return;
            }

            ClassesReforestGrade l = Labels[iBounds];
            // For example, ClassName "Well", Lower 100 and Upper 300 give "Well 100 - 300 trees
            // per acre".
            xrHeadLabel.Text = $"{l.ClassName} {generateLabel(iBounds)} trees per acre";

        }

        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Fill the group footer with the group's summary metrics.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, CancelEventArgs e)
        {
            if (!(GetCurrentRow() is ComputesReforestRow currentRow))
            {
                return;
            }

            //StockingClass used when grouping row > clasified stocking level
            int iBounds = currentRow.StockingClassIndex;
            if (iBounds >= Labels.Count)
            {
                return;
            }

            // Set before the summary lookup, so the range label still prints when a group has no
            // summary.
            xrFootLabel.Text = generateLabel(iBounds);

            // Details.groups is indexed by the same StockingClassIndex as Labels. If Details or
            // the summary is null, the numeric footer labels keep their earlier text.
            ComputesReforestRow summary_row = Details?.groups[iBounds]?.Summary;
            if (summary_row == null) return;

            // With the "#,#" format, a zero prints as an empty string rather than "0". By
            // contrast, "#,##0.0" turns 1234.56 into "1,234.6".
            xrFootNumPlots.Text = $"{summary_row.Metrics.Plots:#,#}";
            xrFootAcres.Text = $"{summary_row.Metrics.ProofedAcres:#,##0.0}";
            xrFootAge.Text = $"{summary_row.Metrics.Age:#,#}";
            xrFootTpa.Text = $"{summary_row.Metrics.StandTpa:#,##0.000}";
            xrFootPercentSpecies.Text = $"{summary_row.Metrics.Misc1:#,#.0}";
            xrFootBapa.Text = $"{summary_row.Metrics.Bapa:#,##0.00}";
            xrFootQmDbh.Text = $"{summary_row.Metrics.QMDbh:#,##0.0}";
            xrFootHeight.Text = $"{summary_row.Metrics.ComputedHeight:#,#}";
            xrFootCuFtPa.Text = $"{summary_row.Metrics.CuFtPa:#,#}";
            xrFootBdFtPa.Text = $"{summary_row.Metrics.BdFtPa:#,#}";
            xrFootTotalCcf.Text = $"{summary_row.Metrics.TotalCcf:#,#}";
            xrFootTotalMbf.Text = $"{summary_row.Metrics.TotalMbf:#,#}";

        }

        /// <summary>
        /// decorate header/footer with label generated from metric standing seedling information.
        /// </summary>
        private string generateLabel(int row)
        {
            // Does no bounds check of its own; both callers compare the index with Labels.Count
            // first.
            ClassesReforestGrade l = Labels[row];

            // Lower 100 and Upper 300 give "100 - 300". Lower 500 and Upper 0 give "Over 500".
            // Lower 0 and Upper 50 give "Under 50". Lower 0 and Upper 0 give "Under 0".
            string s1 = (l.Lower > 0) ? (l.Upper > 0) ? $"{l.Lower}" : "Over" : "Under";
            string s2 = (l.Upper > 0) && (l.Lower > 0) ? " - " : " ";
            string s3 = (l.Upper > 0) ? $"{l.Upper}" : $"{l.Lower}";

            return $"{s1}{s2}{s3}";
        }

        ///<summary>Set Tally from WireUp object.</summary>
        ///<remarks>Set <see cref="XtraReport.DataSource"/>.</remarks>
        private void ReforestationSubReport_DataSourceDemanded(object sender, EventArgs e)
        {
            if (sender is XtraReport report)
            {
                // Swaps the design-time BindingSource for the live detail list. When Details is
                // null, the report gets a null data source.
                report.DataSource = Details?.details_stockage;
            }
        }

        /// <summary>
        /// Invoked by subreport parent before this subreport prints
        /// </summary>
        public ComputesReforestRecord Details { get; set; } = null;

        #region INIT OBJECT

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Columns share x positions and widths across the page header, the detail band and the
        /// group footer, so a column can't be moved in one band without the others. For example,
        /// "Trees / acre" sits at x=225 with width 65 in all three bands. The bands span 750 units
        /// between 50-unit side margins, and the top and bottom margin bands are hidden with zero
        /// height.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Detail = new DetailBand();
            xrLabel28 = new XRLabel();
            xrLabel21 = new XRLabel();
            xrLabel18 = new XRLabel();
            xrLabel17 = new XRLabel();
            xrLabel15 = new XRLabel();
            xrLabel8 = new XRLabel();
            xrLabel7 = new XRLabel();
            xrLabel6 = new XRLabel();
            xrLabel26 = new XRLabel();
            xrLabel24 = new XRLabel();
            xrLabel22 = new XRLabel();
            xrPlotTotals = new XRLabel();
            xrLabel20 = new XRLabel();
            xrLabel16 = new XRLabel();
            xrPlotNumber = new XRLabel();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            xrLabel4 = new XRLabel();
            xrLabel3 = new XRLabel();
            xrLabel2 = new XRLabel();
            xrLabel1 = new XRLabel();
            xrLabel25 = new XRLabel();
            xrLabel23 = new XRLabel();
            xrLabel11 = new XRLabel();
            xrLabel10 = new XRLabel();
            xrLabel9 = new XRLabel();
            PageHeader = new PageHeaderBand();
            xrLabel27 = new XRLabel();
            xrLabel5 = new XRLabel();
            xrLabel19 = new XRLabel();
            xrLabel14 = new XRLabel();
            xrLabel13 = new XRLabel();
            xrLabel12 = new XRLabel();
            xrHeadLabel = new XRLabel();
            groupHeaderBand1 = new GroupHeaderBand();
            groupFooterBand1 = new GroupFooterBand();
            xrFootPercentStocking = new XRLabel();
            xrFootLabel = new XRLabel();
            xrFootTpa = new XRLabel();
            xrFootPercentSpecies = new XRLabel();
            xrFootTotalCcf = new XRLabel();
            xrFootTotalMbf = new XRLabel();
            xrFootQmDbh = new XRLabel();
            xrFootAcres = new XRLabel();
            xrFootNumPlots = new XRLabel();
            xrFootBapa = new XRLabel();
            xrFootBdFtPa = new XRLabel();
            xrFootCuFtPa = new XRLabel();
            xrFootHeight = new XRLabel();
            xrFootAge = new XRLabel();
            binding = new BindingSource(components);
            ((ISupportInitialize)binding).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrLabel28, xrLabel21, xrLabel18, xrLabel17, xrLabel15, xrLabel8, xrLabel7, xrLabel6, xrLabel26, xrLabel24, xrLabel22, xrPlotTotals, xrLabel20, xrLabel16, xrPlotNumber });
            Detail.HeightF = 17F;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Detail.BeforePrint += Detail_BeforePrint;
            // 
            // xrLabel28
            // 
            xrLabel28.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.StatusCode") });
            xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(44.99995F, 0F);
            xrLabel28.Name = "xrLabel28";
            xrLabel28.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel28.SizeF = new SizeF(30.00005F, 17F);
            xrLabel28.StylePriority.UseTextAlignment = false;
            xrLabel28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel21
            // 
            xrLabel21.LocationFloat = new DevExpress.Utils.PointFloat(325F, 0F);
            xrLabel21.Name = "xrLabel21";
            xrLabel21.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel21.SizeF = new SizeF(30F, 17F);
            xrLabel21.StylePriority.UseTextAlignment = false;
            xrLabel21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel21.TextFormatString = "{0:n1}";
            // 
            // xrLabel18
            // 
            xrLabel18.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.Age") });
            xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(195F, 0F);
            xrLabel18.Name = "xrLabel18";
            xrLabel18.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel18.SizeF = new SizeF(30.00002F, 17F);
            xrLabel18.StylePriority.UseTextAlignment = false;
            xrLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel18.TextFormatString = "{0:#,#}";
            // 
            // xrLabel17
            // 
            xrLabel17.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.ComputedHeight") });
            xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(445.0001F, 0F);
            xrLabel17.Name = "xrLabel17";
            xrLabel17.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel17.SizeF = new SizeF(45.00006F, 17F);
            xrLabel17.StylePriority.UsePadding = false;
            xrLabel17.StylePriority.UseTextAlignment = false;
            xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel17.TextFormatString = "{0:#,#}";
            // 
            // xrLabel15
            // 
            xrLabel15.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.CuFtPa") });
            xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(490.0002F, 0F);
            xrLabel15.Name = "xrLabel15";
            xrLabel15.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel15.SizeF = new SizeF(64.99994F, 17F);
            xrLabel15.StylePriority.UsePadding = false;
            xrLabel15.StylePriority.UseTextAlignment = false;
            xrLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel15.TextFormatString = "{0:#,#}";
            // 
            // xrLabel8
            // 
            xrLabel8.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.BdFtPa") });
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(555.0001F, 0F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new SizeF(64.99994F, 17F);
            xrLabel8.StylePriority.UsePadding = false;
            xrLabel8.StylePriority.UseTextAlignment = false;
            xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel8.TextFormatString = "{0:#,#}";
            // 
            // xrLabel7
            // 
            xrLabel7.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.Bapa") });
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(355F, 0F);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new SizeF(45F, 17F);
            xrLabel7.StylePriority.UsePadding = false;
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel7.TextFormatString = "{0:n2}";
            // 
            // xrLabel6
            // 
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel6.SizeF = new SizeF(45F, 17F);
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel26
            // 
            xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(120F, 0F);
            xrLabel26.Name = "xrLabel26";
            xrLabel26.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel26.SizeF = new SizeF(75F, 17F);
            xrLabel26.StylePriority.UseTextAlignment = false;
            xrLabel26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel26.TextFormatString = "{0:#,#}";
            // 
            // xrLabel24
            // 
            xrLabel24.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.QMDbh") });
            xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(400F, 0F);
            xrLabel24.Name = "xrLabel24";
            xrLabel24.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel24.SizeF = new SizeF(45F, 17F);
            xrLabel24.StylePriority.UsePadding = false;
            xrLabel24.StylePriority.UseTextAlignment = false;
            xrLabel24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel24.TextFormatString = "{0:n1}";
            // 
            // xrLabel22
            // 
            xrLabel22.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.TotalMbf") });
            xrLabel22.LocationFloat = new DevExpress.Utils.PointFloat(685.0001F, 0F);
            xrLabel22.Name = "xrLabel22";
            xrLabel22.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel22.SizeF = new SizeF(64.99994F, 17F);
            xrLabel22.StylePriority.UsePadding = false;
            xrLabel22.StylePriority.UseTextAlignment = false;
            xrLabel22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel22.TextFormatString = "{0:#,#}";
            // 
            // xrPlotTotals
            // 
            xrPlotTotals.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.TotalCcf") });
            xrPlotTotals.LocationFloat = new DevExpress.Utils.PointFloat(620F, 0F);
            xrPlotTotals.Name = "xrPlotTotals";
            xrPlotTotals.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPlotTotals.SizeF = new SizeF(65F, 17F);
            xrPlotTotals.StylePriority.UsePadding = false;
            xrPlotTotals.StylePriority.UseTextAlignment = false;
            xrPlotTotals.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrPlotTotals.TextFormatString = "{0:#,#}";
            // 
            // xrLabel20
            // 
            xrLabel20.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.Misc1") });
            xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(290F, 0F);
            xrLabel20.Name = "xrLabel20";
            xrLabel20.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel20.SizeF = new SizeF(35.00003F, 17F);
            xrLabel20.StylePriority.UseTextAlignment = false;
            xrLabel20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel20.TextFormatString = "{0:n1}";
            // 
            // xrLabel16
            // 
            xrLabel16.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.StandTpa") });
            xrLabel16.LocationFloat = new DevExpress.Utils.PointFloat(225F, 0F);
            xrLabel16.Name = "xrLabel16";
            xrLabel16.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel16.SizeF = new SizeF(65F, 17F);
            xrLabel16.StylePriority.UseTextAlignment = false;
            xrLabel16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel16.TextFormatString = "{0:#,##0.000}";
            // 
            // xrPlotNumber
            // 
            xrPlotNumber.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Metrics.SpeciesCode") });
            xrPlotNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPlotNumber.Name = "xrPlotNumber";
            xrPlotNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPlotNumber.SizeF = new SizeF(44.99995F, 17F);
            xrPlotNumber.StylePriority.UseTextAlignment = false;
            xrPlotNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 0F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            TopMargin.Visible = false;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 0F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            BottomMargin.Visible = false;
            // 
            // xrLabel4
            // 
            xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel4.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(225F, 0F);
            xrLabel4.Multiline = true;
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new PaddingInfo(5, 0, 0, 0, 100F);
            xrLabel4.SizeF = new SizeF(65F, 40F);
            xrLabel4.StylePriority.UseBorders = false;
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.StylePriority.UsePadding = false;
            xrLabel4.StylePriority.UseTextAlignment = false;
            xrLabel4.Text = "Trees\r\n/ acre";
            xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel3
            // 
            xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel3.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(195F, 0F);
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new PaddingInfo(5, 0, 0, 0, 100F);
            xrLabel3.SizeF = new SizeF(30F, 40F);
            xrLabel3.StylePriority.UseBorders = false;
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UsePadding = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            xrLabel3.Text = "Ave Age";
            xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel2
            // 
            xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel2.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(120F, 0F);
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(5, 0, 0, 0, 100F);
            xrLabel2.SizeF = new SizeF(75F, 40F);
            xrLabel2.StylePriority.UseBorders = false;
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UsePadding = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "Acres";
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel1
            // 
            xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel1.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(5, 0, 0, 0, 100F);
            xrLabel1.SizeF = new SizeF(45F, 40F);
            xrLabel1.StylePriority.UseBorders = false;
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UsePadding = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "Spp";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel25
            // 
            xrLabel25.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel25.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(290F, 0F);
            xrLabel25.Multiline = true;
            xrLabel25.Name = "xrLabel25";
            xrLabel25.Padding = new PaddingInfo(5, 0, 0, 0, 100F);
            xrLabel25.SizeF = new SizeF(35F, 40F);
            xrLabel25.StylePriority.UseBorders = false;
            xrLabel25.StylePriority.UseFont = false;
            xrLabel25.StylePriority.UsePadding = false;
            xrLabel25.StylePriority.UseTextAlignment = false;
            xrLabel25.Text = "    % \r\nSpcs";
            xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel23
            // 
            xrLabel23.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel23.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(445F, 0F);
            xrLabel23.Multiline = true;
            xrLabel23.Name = "xrLabel23";
            xrLabel23.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel23.SizeF = new SizeF(45F, 40F);
            xrLabel23.StylePriority.UseBorders = false;
            xrLabel23.StylePriority.UseFont = false;
            xrLabel23.StylePriority.UsePadding = false;
            xrLabel23.StylePriority.UseTextAlignment = false;
            xrLabel23.Text = "Ave Tot\r\nHeight";
            xrLabel23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel11
            // 
            xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel11.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(685F, 0F);
            xrLabel11.Name = "xrLabel11";
            xrLabel11.Padding = new PaddingInfo(12, 2, 0, 0, 100F);
            xrLabel11.SizeF = new SizeF(65F, 40F);
            xrLabel11.StylePriority.UseBorders = false;
            xrLabel11.StylePriority.UseFont = false;
            xrLabel11.StylePriority.UsePadding = false;
            xrLabel11.StylePriority.UseTextAlignment = false;
            xrLabel11.Text = "Total Mbf";
            xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel10
            // 
            xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel10.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(620F, 0F);
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new PaddingInfo(10, 0, 0, 0, 100F);
            xrLabel10.SizeF = new SizeF(65F, 40F);
            xrLabel10.StylePriority.UseBorders = false;
            xrLabel10.StylePriority.UseFont = false;
            xrLabel10.StylePriority.UsePadding = false;
            xrLabel10.StylePriority.UseTextAlignment = false;
            xrLabel10.Text = "Total Ccf";
            xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel9
            // 
            xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel9.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(400F, 0F);
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new PaddingInfo(17, 2, 0, 0, 100F);
            xrLabel9.SizeF = new SizeF(45F, 40F);
            xrLabel9.StylePriority.UseBorders = false;
            xrLabel9.StylePriority.UseFont = false;
            xrLabel9.StylePriority.UsePadding = false;
            xrLabel9.StylePriority.UseTextAlignment = false;
            xrLabel9.Text = "QM Dbh";
            xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] { xrLabel27, xrLabel5, xrLabel19, xrLabel14, xrLabel13, xrLabel12, xrLabel4, xrLabel3, xrLabel2, xrLabel25, xrLabel23, xrLabel11, xrLabel10, xrLabel9, xrLabel1 });
            PageHeader.HeightF = 40F;
            PageHeader.Name = "PageHeader";
            // 
            // xrLabel27
            // 
            xrLabel27.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel27.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(44.99995F, 0F);
            xrLabel27.Name = "xrLabel27";
            xrLabel27.Padding = new PaddingInfo(5, 0, 0, 0, 100F);
            xrLabel27.SizeF = new SizeF(30.00005F, 40F);
            xrLabel27.StylePriority.UseBorders = false;
            xrLabel27.StylePriority.UseFont = false;
            xrLabel27.StylePriority.UsePadding = false;
            xrLabel27.StylePriority.UseTextAlignment = false;
            xrLabel27.Text = "St";
            xrLabel27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel5
            // 
            xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel5.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(355F, 0F);
            xrLabel5.Multiline = true;
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.SizeF = new SizeF(45F, 40F);
            xrLabel5.StylePriority.UseBorders = false;
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UsePadding = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "BA\r\n/acre";
            xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel19
            // 
            xrLabel19.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel19.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(325F, 0F);
            xrLabel19.Multiline = true;
            xrLabel19.Name = "xrLabel19";
            xrLabel19.Padding = new PaddingInfo(5, 0, 0, 0, 100F);
            xrLabel19.SizeF = new SizeF(30F, 40F);
            xrLabel19.StylePriority.UseBorders = false;
            xrLabel19.StylePriority.UseFont = false;
            xrLabel19.StylePriority.UsePadding = false;
            xrLabel19.StylePriority.UseTextAlignment = false;
            xrLabel19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel14
            // 
            xrLabel14.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel14.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            xrLabel14.Name = "xrLabel14";
            xrLabel14.Padding = new PaddingInfo(5, 0, 0, 0, 100F);
            xrLabel14.SizeF = new SizeF(45F, 40F);
            xrLabel14.StylePriority.UseBorders = false;
            xrLabel14.StylePriority.UseFont = false;
            xrLabel14.StylePriority.UsePadding = false;
            xrLabel14.StylePriority.UseTextAlignment = false;
            xrLabel14.Text = "# plots";
            xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel13
            // 
            xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel13.CanGrow = false;
            xrLabel13.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(490F, 0F);
            xrLabel13.Multiline = true;
            xrLabel13.Name = "xrLabel13";
            xrLabel13.Padding = new PaddingInfo(5, 0, 0, 0, 100F);
            xrLabel13.SizeF = new SizeF(65F, 40F);
            xrLabel13.StylePriority.UseBorders = false;
            xrLabel13.StylePriority.UseFont = false;
            xrLabel13.StylePriority.UsePadding = false;
            xrLabel13.StylePriority.UseTextAlignment = false;
            xrLabel13.Text = "Net CuFt\r\n/acre";
            xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel12
            // 
            xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel12.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(555F, 0F);
            xrLabel12.Multiline = true;
            xrLabel12.Name = "xrLabel12";
            xrLabel12.Padding = new PaddingInfo(15, 0, 0, 0, 100F);
            xrLabel12.SizeF = new SizeF(65F, 40F);
            xrLabel12.StylePriority.UseBorders = false;
            xrLabel12.StylePriority.UseFont = false;
            xrLabel12.StylePriority.UsePadding = false;
            xrLabel12.StylePriority.UseTextAlignment = false;
            xrLabel12.Text = "Net BdFt\r\n/ acre";
            xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrHeadLabel
            // 
            xrHeadLabel.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrHeadLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrHeadLabel.Name = "xrHeadLabel";
            xrHeadLabel.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrHeadLabel.SizeF = new SizeF(750F, 17F);
            xrHeadLabel.StylePriority.UseFont = false;
            xrHeadLabel.StylePriority.UseTextAlignment = false;
            xrHeadLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // groupHeaderBand1
            // 
            groupHeaderBand1.Controls.AddRange(new XRControl[] { xrHeadLabel });
            groupHeaderBand1.GroupFields.AddRange(new GroupField[] { new GroupField("StockingClass", XRColumnSortOrder.Ascending) });
            groupHeaderBand1.HeightF = 17F;
            groupHeaderBand1.Name = "groupHeaderBand1";
            groupHeaderBand1.BeforePrint += groupHeaderBand1_BeforePrint;
            // 
            // groupFooterBand1
            // 
            groupFooterBand1.Controls.AddRange(new XRControl[] { xrFootPercentStocking, xrFootLabel, xrFootTpa, xrFootPercentSpecies, xrFootTotalCcf, xrFootTotalMbf, xrFootQmDbh, xrFootAcres, xrFootNumPlots, xrFootBapa, xrFootBdFtPa, xrFootCuFtPa, xrFootHeight, xrFootAge });
            groupFooterBand1.HeightF = 34F;
            groupFooterBand1.Name = "groupFooterBand1";
            groupFooterBand1.BeforePrint += GroupFooter1_BeforePrint;
            // 
            // xrFootPercentStocking
            // 
            xrFootPercentStocking.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootPercentStocking.LocationFloat = new DevExpress.Utils.PointFloat(325F, 0F);
            xrFootPercentStocking.Name = "xrFootPercentStocking";
            xrFootPercentStocking.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootPercentStocking.SizeF = new SizeF(30F, 17F);
            xrFootPercentStocking.StylePriority.UseFont = false;
            xrFootPercentStocking.StylePriority.UseTextAlignment = false;
            xrFootPercentStocking.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootPercentStocking.TextFormatString = "{0}";
            // 
            // xrFootLabel
            // 
            xrFootLabel.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrFootLabel.Name = "xrFootLabel";
            xrFootLabel.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootLabel.SizeF = new SizeF(75F, 17F);
            xrFootLabel.StylePriority.UseFont = false;
            xrFootLabel.StylePriority.UseTextAlignment = false;
            xrFootLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrFootTpa
            // 
            xrFootTpa.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootTpa.LocationFloat = new DevExpress.Utils.PointFloat(225F, 0F);
            xrFootTpa.Name = "xrFootTpa";
            xrFootTpa.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootTpa.SizeF = new SizeF(65F, 17F);
            xrFootTpa.StylePriority.UseFont = false;
            xrFootTpa.StylePriority.UseTextAlignment = false;
            xrFootTpa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootTpa.TextFormatString = "{0:}";
            // 
            // xrFootPercentSpecies
            // 
            xrFootPercentSpecies.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootPercentSpecies.LocationFloat = new DevExpress.Utils.PointFloat(290F, 0F);
            xrFootPercentSpecies.Name = "xrFootPercentSpecies";
            xrFootPercentSpecies.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootPercentSpecies.SizeF = new SizeF(35.00003F, 17F);
            xrFootPercentSpecies.StylePriority.UseFont = false;
            xrFootPercentSpecies.StylePriority.UseTextAlignment = false;
            xrFootPercentSpecies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootPercentSpecies.TextFormatString = "{0}";
            // 
            // xrFootTotalCcf
            // 
            xrFootTotalCcf.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootTotalCcf.LocationFloat = new DevExpress.Utils.PointFloat(620.0001F, 0F);
            xrFootTotalCcf.Name = "xrFootTotalCcf";
            xrFootTotalCcf.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootTotalCcf.SizeF = new SizeF(65F, 17F);
            xrFootTotalCcf.StylePriority.UseFont = false;
            xrFootTotalCcf.StylePriority.UsePadding = false;
            xrFootTotalCcf.StylePriority.UseTextAlignment = false;
            xrFootTotalCcf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootTotalCcf.TextFormatString = "{0:n2}";
            // 
            // xrFootTotalMbf
            // 
            xrFootTotalMbf.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootTotalMbf.LocationFloat = new DevExpress.Utils.PointFloat(685.0002F, 0F);
            xrFootTotalMbf.Name = "xrFootTotalMbf";
            xrFootTotalMbf.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootTotalMbf.SizeF = new SizeF(64.99994F, 17F);
            xrFootTotalMbf.StylePriority.UseFont = false;
            xrFootTotalMbf.StylePriority.UsePadding = false;
            xrFootTotalMbf.StylePriority.UseTextAlignment = false;
            xrFootTotalMbf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootTotalMbf.TextFormatString = "{0:n2}";
            // 
            // xrFootQmDbh
            // 
            xrFootQmDbh.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootQmDbh.LocationFloat = new DevExpress.Utils.PointFloat(400F, 0F);
            xrFootQmDbh.Name = "xrFootQmDbh";
            xrFootQmDbh.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootQmDbh.SizeF = new SizeF(45F, 17F);
            xrFootQmDbh.StylePriority.UseFont = false;
            xrFootQmDbh.StylePriority.UsePadding = false;
            xrFootQmDbh.StylePriority.UseTextAlignment = false;
            xrFootQmDbh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootQmDbh.TextFormatString = "{0:n1}";
            // 
            // xrFootAcres
            // 
            xrFootAcres.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootAcres.LocationFloat = new DevExpress.Utils.PointFloat(120F, 0F);
            xrFootAcres.Name = "xrFootAcres";
            xrFootAcres.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootAcres.SizeF = new SizeF(75F, 17F);
            xrFootAcres.StylePriority.UseFont = false;
            xrFootAcres.StylePriority.UseTextAlignment = false;
            xrFootAcres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootAcres.TextFormatString = "{0:#,#}";
            // 
            // xrFootNumPlots
            // 
            xrFootNumPlots.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootNumPlots.LocationFloat = new DevExpress.Utils.PointFloat(74.99999F, 0F);
            xrFootNumPlots.Name = "xrFootNumPlots";
            xrFootNumPlots.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootNumPlots.SizeF = new SizeF(45F, 17F);
            xrFootNumPlots.StylePriority.UseFont = false;
            xrFootNumPlots.StylePriority.UseTextAlignment = false;
            xrFootNumPlots.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrFootBapa
            // 
            xrFootBapa.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootBapa.LocationFloat = new DevExpress.Utils.PointFloat(355F, 0F);
            xrFootBapa.Name = "xrFootBapa";
            xrFootBapa.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootBapa.SizeF = new SizeF(45F, 17F);
            xrFootBapa.StylePriority.UseFont = false;
            xrFootBapa.StylePriority.UsePadding = false;
            xrFootBapa.StylePriority.UseTextAlignment = false;
            xrFootBapa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootBapa.TextFormatString = "{0:n1}";
            // 
            // xrFootBdFtPa
            // 
            xrFootBdFtPa.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootBdFtPa.LocationFloat = new DevExpress.Utils.PointFloat(555.0002F, 0F);
            xrFootBdFtPa.Name = "xrFootBdFtPa";
            xrFootBdFtPa.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootBdFtPa.SizeF = new SizeF(64.99994F, 17F);
            xrFootBdFtPa.StylePriority.UseFont = false;
            xrFootBdFtPa.StylePriority.UsePadding = false;
            xrFootBdFtPa.StylePriority.UseTextAlignment = false;
            xrFootBdFtPa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootBdFtPa.TextFormatString = "{0:n2}";
            // 
            // xrFootCuFtPa
            // 
            xrFootCuFtPa.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootCuFtPa.LocationFloat = new DevExpress.Utils.PointFloat(490.0002F, 0F);
            xrFootCuFtPa.Name = "xrFootCuFtPa";
            xrFootCuFtPa.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootCuFtPa.SizeF = new SizeF(64.99994F, 17F);
            xrFootCuFtPa.StylePriority.UseFont = false;
            xrFootCuFtPa.StylePriority.UsePadding = false;
            xrFootCuFtPa.StylePriority.UseTextAlignment = false;
            xrFootCuFtPa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootCuFtPa.TextFormatString = "{0:n2}";
            // 
            // xrFootHeight
            // 
            xrFootHeight.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootHeight.LocationFloat = new DevExpress.Utils.PointFloat(445.0001F, 0F);
            xrFootHeight.Name = "xrFootHeight";
            xrFootHeight.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootHeight.SizeF = new SizeF(45.00006F, 17F);
            xrFootHeight.StylePriority.UseFont = false;
            xrFootHeight.StylePriority.UsePadding = false;
            xrFootHeight.StylePriority.UseTextAlignment = false;
            xrFootHeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootHeight.TextFormatString = "{0:n2}";
            // 
            // xrFootAge
            // 
            xrFootAge.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrFootAge.LocationFloat = new DevExpress.Utils.PointFloat(195F, 0F);
            xrFootAge.Name = "xrFootAge";
            xrFootAge.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrFootAge.SizeF = new SizeF(30.00002F, 17F);
            xrFootAge.StylePriority.UseFont = false;
            xrFootAge.StylePriority.UseTextAlignment = false;
            xrFootAge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrFootAge.TextFormatString = "{0:#,#}";
            // 
            // binding
            // 
            binding.DataSource = typeof(ComputesReforestRow);
            // 
            // ReforestationSubReport
            // 
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin, PageHeader, groupHeaderBand1, groupFooterBand1 });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { binding });
            DataSource = binding;
            Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margins = new System.Drawing.Printing.Margins(50, 50, 0, 0);
            Version = "22.1";
            DataSourceDemanded += ReforestationSubReport_DataSourceDemanded;
            ((ISupportInitialize)binding).EndInit();
            ((ISupportInitialize)this).EndInit();
        }

        #endregion
        #endregion

    }
}
