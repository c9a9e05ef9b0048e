/*
 * Lays out a DevExpress sub-report of sampling statistics: one detail row per bound
 * ComputesStatsStatistics item, a header whose three percentage captions come from Labels, and a
 * footer filled from the separate Footers list. Some detail cells are bound straight to row fields
 * through XRBinding, while the others, and all footer and variable header text, are set in
 * BeforePrint handlers that InitializeComponent attaches. Labels and Footers are read only when
 * their band prints, so callers must assign them before the report is generated. Detail, header
 * and footer share one column grid, so the cells of the three bands line up.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using Common;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>
    /// The report's DataSource is a BindingSource typed to ComputesStatsStatistics, so data-bound
    /// labels and GetCurrentRow both see that type.
    /// </summary>
    public class StatsStatisticsSubReport : XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrlHeaderSE3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrlHeaderSE2;
        private DevExpress.XtraReports.UI.XRLabel xrlHeaderSE1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel31;
        private DevExpress.XtraReports.UI.XRLabel xrLabel30;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel xrlDeetsCVp;
        private DevExpress.XtraReports.UI.XRLabel xrlDeetsSEp;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrlDeetsRequired_5;
        private DevExpress.XtraReports.UI.XRLabel xrlDeetsRequired_10;
        private DevExpress.XtraReports.UI.XRLabel xrlDeetsRequired_15;
        private DevExpress.XtraReports.UI.XRLabel xrTotalRge_lo;
        private DevExpress.XtraReports.UI.XRLabel xrTotalRge_ave;
        private DevExpress.XtraReports.UI.XRLabel xrTotalRge_hi;
        private DevExpress.XtraReports.UI.XRLabel xrLabel29;
        private DevExpress.XtraReports.UI.XRLabel xrLabel28;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel27;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.XRLabel xrLabel32;
        private DevExpress.XtraReports.UI.XRLabel xrlPerPlotBf_15;
        private DevExpress.XtraReports.UI.XRLabel xrlPerPlotBf_10;
        private DevExpress.XtraReports.UI.XRLabel xrlPerPlotBf_5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel37;
        private DevExpress.XtraReports.UI.XRLabel xrLabel38;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_15;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_10;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_5;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_Hi;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_Avg;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_Low;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_SEpercent;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_CVpercent;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_CL;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeBf_SD;
        private DevExpress.XtraReports.UI.XRLabel xrLabel50;
        private DevExpress.XtraReports.UI.XRLabel xrLabel51;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_SD;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_CL;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_CVpercent;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_SEpercent;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_Low;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_Avg;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_Hi;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_5;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_10;
        private DevExpress.XtraReports.UI.XRLabel xrlPerTreeCf_15;
        private DevExpress.XtraReports.UI.XRLabel xrlPerPlotCf_5;
        private DevExpress.XtraReports.UI.XRLabel xrlPerPlotCf_10;
        private DevExpress.XtraReports.UI.XRLabel xrlPerPlotCf_15;
        private DevExpress.XtraReports.UI.XRLabel xrLabel40;
        /// <summary>
        /// Created inside the components container and given a type rather than data, so it
        /// supplies the field schema; Dispose releases it along with the container.
        /// </summary>
        private System.Windows.Forms.BindingSource binding;

        /// <summary>
        /// Footer data read by position: 0 feeds the "Sample Trees BF" row, 1 the "Sample Trees CF"
        /// row, 2 the BdFt trees-per-plot row and 3 the CuFt row; only the required values are
        /// taken from entries 2 and 3.
        /// </summary>
        public List<ComputesStatsStatistics> Footers { get; set; }
        /// <summary>
        /// Up to three values shown as the captions over the three required-count columns; values
        /// beyond the third are ignored.
        /// </summary>
        public List<float> Labels { get; set; }

        public StatsStatisticsSubReport()
        {
            // Also attaches the three BeforePrint handlers, so a report built without this call
            // would print only designer defaults.
            InitializeComponent();
        }

        /// <summary>
        /// Attached to ReportFooter.BeforePrint in InitializeComponent.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A null list makes the comparison false, as does a list of fewer than four entries;
            // the footer value labels then keep their empty designer text.
            if (Footers?.Count >= 4)
            {
                // "{0:0.00}" always shows two decimals and a leading zero, e.g. 0.456 prints
                // "0.46".
                xrlPerTreeBf_SD.Text = string.Format("{0:0.00}", Footers[0].nSD);
                xrlPerTreeBf_CL.Text = string.Format("{0:0.00}", Footers[0].CL);
                xrlPerTreeBf_CVpercent.Text = string.Format("{0:0.00}", Footers[0].CV_percent);
                xrlPerTreeBf_SEpercent.Text = string.Format("{0:0.00}", Footers[0].SE_percent);
                // The "#,###" pattern groups thousands and drops decimals (1234.6 prints "1,235"),
                // but a zero value prints an empty string.
                xrlPerTreeBf_Low.Text = string.Format("{0:#,###}", Footers[0].item_low);
                xrlPerTreeBf_Avg.Text = string.Format("{0:#,###}", Footers[0].item_avg);
                xrlPerTreeBf_Hi.Text = string.Format("{0:#,###}", Footers[0].item_hi);
                xrlPerTreeBf_5.Text = ReportUtils.fmtNoWrap(Footers[0].required_1, 100000, "{0:#,###}", " ", "N/A");
                xrlPerTreeBf_10.Text = ReportUtils.fmtNoWrap(Footers[0].required_2, 100000, "{0:#,###}", " ", "N/A");
                xrlPerTreeBf_15.Text = ReportUtils.fmtNoWrap(Footers[0].required_3, 100000, "{0:#,###}", " ", "N/A");
                xrlPerTreeCf_SD.Text = string.Format("{0:0.00}", Footers[1].nSD);
                xrlPerTreeCf_CL.Text = string.Format("{0:0.00}", Footers[1].CL);
                xrlPerTreeCf_CVpercent.Text = string.Format("{0:0.00}", Footers[1].CV_percent);
                xrlPerTreeCf_SEpercent.Text = string.Format("{0:0.00}", Footers[1].SE_percent);
                xrlPerTreeCf_Low.Text = string.Format("{0:#,###}", Footers[1].item_low);
                xrlPerTreeCf_Avg.Text = string.Format("{0:#,###}", Footers[1].item_avg);
                xrlPerTreeCf_Hi.Text = string.Format("{0:#,###}", Footers[1].item_hi);
                xrlPerTreeCf_5.Text = ReportUtils.fmtNoWrap(Footers[1].required_1, 100000, "{0:#,###}", " ", "N/A");
                xrlPerTreeCf_10.Text = ReportUtils.fmtNoWrap(Footers[1].required_2, 100000, "{0:#,###}", " ", "N/A");
                xrlPerTreeCf_15.Text = ReportUtils.fmtNoWrap(Footers[1].required_3, 100000, "{0:#,###}", " ", "N/A");
                xrlPerPlotBf_5.Text = ReportUtils.fmtNoWrap(Footers[2].required_1, 100000, "{0:#,###}", " ", "N/A");
                xrlPerPlotBf_10.Text = ReportUtils.fmtNoWrap(Footers[2].required_2, 100000, "{0:#,###}", " ", "N/A");
                xrlPerPlotBf_15.Text = ReportUtils.fmtNoWrap(Footers[2].required_3, 100000, "{0:#,###}", " ", "N/A");
                xrlPerPlotCf_5.Text = ReportUtils.fmtNoWrap(Footers[3].required_1, 100000, "{0:#,###}", " ", "N/A");
                xrlPerPlotCf_10.Text = ReportUtils.fmtNoWrap(Footers[3].required_2, 100000, "{0:#,###}", " ", "N/A");
                xrlPerPlotCf_15.Text = ReportUtils.fmtNoWrap(Footers[3].required_3, 100000, "{0:#,###}", " ", "N/A");
            }
        }

        private void Detail_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // GetCurrentRow returns the row now printing; anything that is not a
            // ComputesStatsStatistics returns early without touching the labels.
            if (!(this.GetCurrentRow() is ComputesStatsStatistics m)) return;

            // The percentages keep two decimals, and "#,##0.00" still prints "0.00" for zero,
            // unlike the integer columns below.
            xrlDeetsCVp.Text = ReportUtils.fmtNoWrap(m.CV_percent, 100000f, "{0:#,##0.00}", " ", "N/A");
            xrlDeetsSEp.Text = ReportUtils.fmtNoWrap(m.SE_percent, 100000f, "{0:#,##0.00}", " ", "N/A");
            // A null required value is passed on as null instead of being converted; otherwise it
            // goes through cvt_zi and is cast to int? so fmtNoWrap receives a nullable int.
            xrlDeetsRequired_5.Text = ReportUtils.fmtNoWrap(m.required_1 == null ? null : (int?)m.required_1.cvt_zi(), 100000, "{0:#,###}", " ", "N/A");
            xrlDeetsRequired_10.Text = ReportUtils.fmtNoWrap(m.required_2 == null ? null : (int?)m.required_2.cvt_zi(), 100000, "{0:#,###}", " ", "N/A");
            xrlDeetsRequired_15.Text = ReportUtils.fmtNoWrap(m.required_3 == null ? null : (int?)m.required_3.cvt_zi(), 100000, "{0:#,###}", " ", "N/A");

            // The total range columns follow the same null-preserving conversion as the required
            // counts above.
            xrTotalRge_lo.Text = ReportUtils.fmtNoWrap(m.total_low == null ? null : (int?)m.total_low.cvt_zi(), 100000, "{0:#,###}", " ", "N/A");
            xrTotalRge_ave.Text = ReportUtils.fmtNoWrap(m.total_avg == null ? null : (int?)m.total_avg.cvt_zi(), 100000, "{0:#,###}", " ", "N/A");
            xrTotalRge_hi.Text = ReportUtils.fmtNoWrap(m.total_hi == null ? null : (int?)m.total_hi.cvt_zi(), 100000, "{0:#,###}", " ", "N/A");
        }

        private void ReportHeader_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Replaces the designer captions "5%", "10%" and "15%"; a missing entry sets the text
            // to null. "{0:##}%" rounds to a whole number, so 7.5 prints "8%", and 0 prints just
            // "%".
            xrlHeaderSE1.Text = Labels?.Count > 0 ? string.Format("{0:##}%", Labels[0]) : null;
            xrlHeaderSE2.Text = Labels?.Count > 1 ? string.Format("{0:##}%", Labels[1]) : null;
            xrlHeaderSE3.Text = Labels?.Count > 2 ? string.Format("{0:##}%", Labels[2]) : null;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds the binding source, so disposing it here releases
            // that too before the base report is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Designer-built layout whose x positions form the shared column grid: description at 0,
        /// SD at 115, CL at 145, CV% at 185, SE% at 225, the range block at 265–415, the required
        /// counts at 415–535 and the total range at 535–685. Moving a cell in one band without the
        /// matching cells in the other bands misaligns the table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel30 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlDeetsCVp = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlDeetsSEp = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlDeetsRequired_5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlDeetsRequired_10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlDeetsRequired_15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTotalRge_lo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTotalRge_ave = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTotalRge_hi = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel28 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel27 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeaderSE3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeaderSE2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeaderSE1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrlPerPlotCf_5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerPlotCf_10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerPlotCf_15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel40 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_SD = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_CL = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_CVpercent = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_SEpercent = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_Low = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_Avg = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_Hi = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeCf_15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel51 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_Hi = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_Avg = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_Low = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_SEpercent = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_CVpercent = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_CL = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerTreeBf_SD = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel50 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel38 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerPlotBf_15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerPlotBf_10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPerPlotBf_5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel33 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
            this.binding = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.binding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel31,
            this.xrLabel30,
            this.xrLabel24,
            this.xrlDeetsCVp,
            this.xrlDeetsSEp,
            this.xrLabel20,
            this.xrLabel19,
            this.xrLabel18,
            this.xrlDeetsRequired_5,
            this.xrlDeetsRequired_10,
            this.xrlDeetsRequired_15,
            this.xrTotalRge_lo,
            this.xrTotalRge_ave,
            this.xrTotalRge_hi});
            this.Detail.HeightF = 15F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += Detail_BeforePrint;
            // 
            // xrLabel31
            // 
            this.xrLabel31.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Description")});
            this.xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel31.Name = "xrLabel31";
            this.xrLabel31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel31.SizeF = new System.Drawing.SizeF(115F, 15F);
            this.xrLabel31.StylePriority.UseTextAlignment = false;
            this.xrLabel31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel30
            // 
            this.xrLabel30.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nSD")});
            this.xrLabel30.LocationFloat = new DevExpress.Utils.PointFloat(115F, 0F);
            this.xrLabel30.Name = "xrLabel30";
            this.xrLabel30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel30.SizeF = new System.Drawing.SizeF(29.99998F, 15F);
            this.xrLabel30.StylePriority.UseTextAlignment = false;
            this.xrLabel30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel30.TextFormatString = "{0:n2}";
            // 
            // xrLabel24
            // 
            this.xrLabel24.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CL")});
            this.xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(145F, 0F);
            this.xrLabel24.Name = "xrLabel24";
            this.xrLabel24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel24.SizeF = new System.Drawing.SizeF(39.99998F, 15F);
            this.xrLabel24.StylePriority.UseTextAlignment = false;
            this.xrLabel24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel24.TextFormatString = "{0:n2}";
            // 
            // xrlDeetsCVp
            // 
            this.xrlDeetsCVp.LocationFloat = new DevExpress.Utils.PointFloat(185F, 0F);
            this.xrlDeetsCVp.Name = "xrlDeetsCVp";
            this.xrlDeetsCVp.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlDeetsCVp.SizeF = new System.Drawing.SizeF(40F, 15F);
            this.xrlDeetsCVp.StylePriority.UseTextAlignment = false;
            this.xrlDeetsCVp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlDeetsCVp.TextFormatString = "{0:n2}";
            // 
            // xrlDeetsSEp
            // 
            this.xrlDeetsSEp.LocationFloat = new DevExpress.Utils.PointFloat(225F, 0F);
            this.xrlDeetsSEp.Name = "xrlDeetsSEp";
            this.xrlDeetsSEp.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlDeetsSEp.SizeF = new System.Drawing.SizeF(40F, 15F);
            this.xrlDeetsSEp.StylePriority.UseTextAlignment = false;
            this.xrlDeetsSEp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlDeetsSEp.TextFormatString = "{0:n2}";
            // 
            // xrLabel20
            // 
            this.xrLabel20.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "item_low", "{0:n2}")});
            this.xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(265F, 0F);
            this.xrLabel20.Name = "xrLabel20";
            this.xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel20.SizeF = new System.Drawing.SizeF(50F, 15F);
            this.xrLabel20.StylePriority.UseBorders = false;
            this.xrLabel20.StylePriority.UseTextAlignment = false;
            this.xrLabel20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel20.TextFormatString = "{0:n2}";
            // 
            // xrLabel19
            // 
            this.xrLabel19.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "item_avg", "{0:n2}")});
            this.xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(315F, 0F);
            this.xrLabel19.Name = "xrLabel19";
            this.xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel19.SizeF = new System.Drawing.SizeF(50F, 15F);
            this.xrLabel19.StylePriority.UseTextAlignment = false;
            this.xrLabel19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel19.TextFormatString = "{0:n2}";
            // 
            // xrLabel18
            // 
            this.xrLabel18.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "item_hi", "{0:n2}")});
            this.xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(365F, 0F);
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel18.SizeF = new System.Drawing.SizeF(50F, 15F);
            this.xrLabel18.StylePriority.UseTextAlignment = false;
            this.xrLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel18.TextFormatString = "{0:n2}";
            // 
            // xrlDeetsRequired_5
            // 
            this.xrlDeetsRequired_5.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlDeetsRequired_5.LocationFloat = new DevExpress.Utils.PointFloat(415.0001F, 0F);
            this.xrlDeetsRequired_5.Name = "xrlDeetsRequired_5";
            this.xrlDeetsRequired_5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlDeetsRequired_5.SizeF = new System.Drawing.SizeF(40F, 15F);
            this.xrlDeetsRequired_5.StylePriority.UseBorders = false;
            this.xrlDeetsRequired_5.StylePriority.UseTextAlignment = false;
            this.xrlDeetsRequired_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlDeetsRequired_5.TextFormatString = "{0:#,#}";
            // 
            // xrlDeetsRequired_10
            // 
            this.xrlDeetsRequired_10.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrlDeetsRequired_10.Name = "xrlDeetsRequired_10";
            this.xrlDeetsRequired_10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlDeetsRequired_10.SizeF = new System.Drawing.SizeF(40.00003F, 15F);
            this.xrlDeetsRequired_10.StylePriority.UseTextAlignment = false;
            this.xrlDeetsRequired_10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlDeetsRequired_10.TextFormatString = "{0:#,#}";
            // 
            // xrlDeetsRequired_15
            // 
            this.xrlDeetsRequired_15.LocationFloat = new DevExpress.Utils.PointFloat(495.0001F, 0F);
            this.xrlDeetsRequired_15.Name = "xrlDeetsRequired_15";
            this.xrlDeetsRequired_15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlDeetsRequired_15.SizeF = new System.Drawing.SizeF(40F, 15F);
            this.xrlDeetsRequired_15.StylePriority.UseTextAlignment = false;
            this.xrlDeetsRequired_15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlDeetsRequired_15.TextFormatString = "{0:#,#}";
            // 
            // xrTotalRge_lo
            // 
            this.xrTotalRge_lo.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrTotalRge_lo.LocationFloat = new DevExpress.Utils.PointFloat(535.0001F, 0F);
            this.xrTotalRge_lo.Name = "xrTotalRge_lo";
            this.xrTotalRge_lo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalRge_lo.SizeF = new System.Drawing.SizeF(50F, 15F);
            this.xrTotalRge_lo.StylePriority.UseBorders = false;
            this.xrTotalRge_lo.StylePriority.UseTextAlignment = false;
            this.xrTotalRge_lo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTotalRge_lo.TextFormatString = "{0:#,#}";
            // 
            // xrTotalRge_ave
            // 
            this.xrTotalRge_ave.LocationFloat = new DevExpress.Utils.PointFloat(585.0001F, 0F);
            this.xrTotalRge_ave.Name = "xrTotalRge_ave";
            this.xrTotalRge_ave.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalRge_ave.SizeF = new System.Drawing.SizeF(50F, 15F);
            this.xrTotalRge_ave.StylePriority.UseTextAlignment = false;
            this.xrTotalRge_ave.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTotalRge_ave.TextFormatString = "{0:#,#}";
            // 
            // xrTotalRge_hi
            // 
            this.xrTotalRge_hi.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrTotalRge_hi.LocationFloat = new DevExpress.Utils.PointFloat(635.0001F, 0F);
            this.xrTotalRge_hi.Name = "xrTotalRge_hi";
            this.xrTotalRge_hi.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalRge_hi.SizeF = new System.Drawing.SizeF(50F, 15F);
            this.xrTotalRge_hi.StylePriority.UseBorders = false;
            this.xrTotalRge_hi.StylePriority.UseTextAlignment = false;
            this.xrTotalRge_hi.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTotalRge_hi.TextFormatString = "{0:#,#}";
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
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel29,
            this.xrLabel28,
            this.xrLabel1,
            this.xrLabel27,
            this.xrLabel26,
            this.xrLabel25,
            this.xrlHeaderSE3,
            this.xrLabel11,
            this.xrLabel10,
            this.xrlHeaderSE2,
            this.xrlHeaderSE1,
            this.xrLabel7,
            this.xrLabel6,
            this.xrLabel5,
            this.xrLabel4,
            this.xrLabel3,
            this.xrLabel2});
            this.ReportHeader.HeightF = 35F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.BeforePrint += ReportHeader_BeforePrint;
            // 
            // xrLabel29
            // 
            this.xrLabel29.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(535.0001F, 0F);
            this.xrLabel29.Name = "xrLabel29";
            this.xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel29.SizeF = new System.Drawing.SizeF(150F, 15F);
            this.xrLabel29.StylePriority.UseBorders = false;
            this.xrLabel29.StylePriority.UseTextAlignment = false;
            this.xrLabel29.Text = "Total Volume Range";
            this.xrLabel29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel28
            // 
            this.xrLabel28.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(415.0001F, 0F);
            this.xrLabel28.Name = "xrLabel28";
            this.xrLabel28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel28.SizeF = new System.Drawing.SizeF(120F, 15F);
            this.xrLabel28.StylePriority.UseBorders = false;
            this.xrLabel28.StylePriority.UseTextAlignment = false;
            this.xrLabel28.Text = "Plots Required for SE%";
            this.xrLabel28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(265F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(150F, 15F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "per-Acre Range";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel27
            // 
            this.xrLabel27.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(115F, 15F);
            this.xrLabel27.Name = "xrLabel27";
            this.xrLabel27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel27.SizeF = new System.Drawing.SizeF(30F, 20F);
            this.xrLabel27.StylePriority.UseBorders = false;
            this.xrLabel27.StylePriority.UseTextAlignment = false;
            this.xrLabel27.Text = "SD";
            this.xrLabel27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel26
            // 
            this.xrLabel26.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(635F, 14.99995F);
            this.xrLabel26.Name = "xrLabel26";
            this.xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel26.SizeF = new System.Drawing.SizeF(50F, 20F);
            this.xrLabel26.StylePriority.UseBorders = false;
            this.xrLabel26.StylePriority.UseTextAlignment = false;
            this.xrLabel26.Text = "High";
            this.xrLabel26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel25
            // 
            this.xrLabel25.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(0F, 14.99995F);
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel25.SizeF = new System.Drawing.SizeF(115F, 19.99998F);
            this.xrLabel25.StylePriority.UseBorders = false;
            this.xrLabel25.StylePriority.UseTextAlignment = false;
            this.xrLabel25.Text = "Measured Unit";
            this.xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrlHeaderSE3
            // 
            this.xrlHeaderSE3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlHeaderSE3.LocationFloat = new DevExpress.Utils.PointFloat(495F, 15.00002F);
            this.xrlHeaderSE3.Name = "xrlHeaderSE3";
            this.xrlHeaderSE3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHeaderSE3.SizeF = new System.Drawing.SizeF(40F, 19.99998F);
            this.xrlHeaderSE3.StylePriority.UseBorders = false;
            this.xrlHeaderSE3.StylePriority.UseTextAlignment = false;
            this.xrlHeaderSE3.Text = "15%";
            this.xrlHeaderSE3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel11
            // 
            this.xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(585F, 14.99998F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(50F, 20F);
            this.xrLabel11.StylePriority.UseBorders = false;
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            this.xrLabel11.Text = "Avg";
            this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(535F, 14.99998F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(50F, 20F);
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "Low";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrlHeaderSE2
            // 
            this.xrlHeaderSE2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlHeaderSE2.LocationFloat = new DevExpress.Utils.PointFloat(455F, 14.99995F);
            this.xrlHeaderSE2.Name = "xrlHeaderSE2";
            this.xrlHeaderSE2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHeaderSE2.SizeF = new System.Drawing.SizeF(40F, 19.99998F);
            this.xrlHeaderSE2.StylePriority.UseBorders = false;
            this.xrlHeaderSE2.StylePriority.UseTextAlignment = false;
            this.xrlHeaderSE2.Text = "10%";
            this.xrlHeaderSE2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrlHeaderSE1
            // 
            this.xrlHeaderSE1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlHeaderSE1.LocationFloat = new DevExpress.Utils.PointFloat(415.0001F, 15.00002F);
            this.xrlHeaderSE1.Name = "xrlHeaderSE1";
            this.xrlHeaderSE1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHeaderSE1.SizeF = new System.Drawing.SizeF(40F, 19.99998F);
            this.xrlHeaderSE1.StylePriority.UseBorders = false;
            this.xrlHeaderSE1.StylePriority.UseTextAlignment = false;
            this.xrlHeaderSE1.Text = "5%";
            this.xrlHeaderSE1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(365F, 15.00002F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(50F, 19.99998F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "High";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(315F, 15.00002F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(50F, 19.99998F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Avg";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(265F, 15.00002F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(50F, 19.99998F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Low";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(225F, 15F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(40F, 19.99998F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "SE%";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(185F, 15F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(40F, 19.99998F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "CV%";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(145F, 14.99999F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(40.00002F, 19.99998F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "CL";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlPerPlotCf_5,
            this.xrlPerPlotCf_10,
            this.xrlPerPlotCf_15,
            this.xrLabel40,
            this.xrlPerTreeCf_SD,
            this.xrlPerTreeCf_CL,
            this.xrlPerTreeCf_CVpercent,
            this.xrlPerTreeCf_SEpercent,
            this.xrlPerTreeCf_Low,
            this.xrlPerTreeCf_Avg,
            this.xrlPerTreeCf_Hi,
            this.xrlPerTreeCf_5,
            this.xrlPerTreeCf_10,
            this.xrlPerTreeCf_15,
            this.xrLabel51,
            this.xrlPerTreeBf_15,
            this.xrlPerTreeBf_10,
            this.xrlPerTreeBf_5,
            this.xrlPerTreeBf_Hi,
            this.xrlPerTreeBf_Avg,
            this.xrlPerTreeBf_Low,
            this.xrlPerTreeBf_SEpercent,
            this.xrlPerTreeBf_CVpercent,
            this.xrlPerTreeBf_CL,
            this.xrlPerTreeBf_SD,
            this.xrLabel50,
            this.xrLabel38,
            this.xrLabel39,
            this.xrlPerPlotBf_15,
            this.xrlPerPlotBf_10,
            this.xrlPerPlotBf_5,
            this.xrLabel37,
            this.xrLabel33,
            this.xrLabel32});
            this.ReportFooter.HeightF = 148F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.BeforePrint += GroupFooter1_BeforePrint;
            // 
            // xrlPerPlotCf_5
            // 
            this.xrlPerPlotCf_5.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlPerPlotCf_5.LocationFloat = new DevExpress.Utils.PointFloat(415.0001F, 131F);
            this.xrlPerPlotCf_5.Name = "xrlPerPlotCf_5";
            this.xrlPerPlotCf_5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerPlotCf_5.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerPlotCf_5.StylePriority.UseBorders = false;
            this.xrlPerPlotCf_5.StylePriority.UseTextAlignment = false;
            this.xrlPerPlotCf_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerPlotCf_5.TextFormatString = "{0:#,#}";
            // 
            // xrlPerPlotCf_10
            // 
            this.xrlPerPlotCf_10.LocationFloat = new DevExpress.Utils.PointFloat(455F, 131F);
            this.xrlPerPlotCf_10.Name = "xrlPerPlotCf_10";
            this.xrlPerPlotCf_10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerPlotCf_10.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerPlotCf_10.StylePriority.UseTextAlignment = false;
            this.xrlPerPlotCf_10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerPlotCf_10.TextFormatString = "{0:#,#}";
            // 
            // xrlPerPlotCf_15
            // 
            this.xrlPerPlotCf_15.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrlPerPlotCf_15.LocationFloat = new DevExpress.Utils.PointFloat(495F, 131F);
            this.xrlPerPlotCf_15.Name = "xrlPerPlotCf_15";
            this.xrlPerPlotCf_15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerPlotCf_15.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerPlotCf_15.StylePriority.UseBorders = false;
            this.xrlPerPlotCf_15.StylePriority.UseTextAlignment = false;
            this.xrlPerPlotCf_15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerPlotCf_15.TextFormatString = "{0:#,#}";
            // 
            // xrLabel40
            // 
            this.xrLabel40.LocationFloat = new DevExpress.Utils.PointFloat(0F, 131F);
            this.xrLabel40.Name = "xrLabel40";
            this.xrLabel40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel40.SizeF = new System.Drawing.SizeF(414.9999F, 17F);
            this.xrLabel40.StylePriority.UseTextAlignment = false;
            this.xrLabel40.Text = "Required Measured Trees per Plot - CuFt per Acre";
            this.xrLabel40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlPerTreeCf_SD
            // 
            this.xrlPerTreeCf_SD.LocationFloat = new DevExpress.Utils.PointFloat(115F, 56.99998F);
            this.xrlPerTreeCf_SD.Name = "xrlPerTreeCf_SD";
            this.xrlPerTreeCf_SD.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_SD.SizeF = new System.Drawing.SizeF(29.99998F, 17F);
            this.xrlPerTreeCf_SD.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_SD.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlPerTreeCf_CL
            // 
            this.xrlPerTreeCf_CL.LocationFloat = new DevExpress.Utils.PointFloat(145F, 56.99998F);
            this.xrlPerTreeCf_CL.Name = "xrlPerTreeCf_CL";
            this.xrlPerTreeCf_CL.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_CL.SizeF = new System.Drawing.SizeF(40.00002F, 17F);
            this.xrlPerTreeCf_CL.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_CL.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlPerTreeCf_CVpercent
            // 
            this.xrlPerTreeCf_CVpercent.LocationFloat = new DevExpress.Utils.PointFloat(185F, 57F);
            this.xrlPerTreeCf_CVpercent.Name = "xrlPerTreeCf_CVpercent";
            this.xrlPerTreeCf_CVpercent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_CVpercent.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeCf_CVpercent.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_CVpercent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlPerTreeCf_SEpercent
            // 
            this.xrlPerTreeCf_SEpercent.LocationFloat = new DevExpress.Utils.PointFloat(225F, 57F);
            this.xrlPerTreeCf_SEpercent.Name = "xrlPerTreeCf_SEpercent";
            this.xrlPerTreeCf_SEpercent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_SEpercent.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeCf_SEpercent.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_SEpercent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlPerTreeCf_Low
            // 
            this.xrlPerTreeCf_Low.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlPerTreeCf_Low.LocationFloat = new DevExpress.Utils.PointFloat(265F, 57F);
            this.xrlPerTreeCf_Low.Name = "xrlPerTreeCf_Low";
            this.xrlPerTreeCf_Low.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_Low.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrlPerTreeCf_Low.StylePriority.UseBorders = false;
            this.xrlPerTreeCf_Low.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_Low.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeCf_Low.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeCf_Avg
            // 
            this.xrlPerTreeCf_Avg.LocationFloat = new DevExpress.Utils.PointFloat(315F, 57F);
            this.xrlPerTreeCf_Avg.Name = "xrlPerTreeCf_Avg";
            this.xrlPerTreeCf_Avg.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_Avg.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrlPerTreeCf_Avg.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_Avg.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeCf_Avg.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeCf_Hi
            // 
            this.xrlPerTreeCf_Hi.LocationFloat = new DevExpress.Utils.PointFloat(365F, 57F);
            this.xrlPerTreeCf_Hi.Name = "xrlPerTreeCf_Hi";
            this.xrlPerTreeCf_Hi.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_Hi.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrlPerTreeCf_Hi.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_Hi.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeCf_Hi.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeCf_5
            // 
            this.xrlPerTreeCf_5.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlPerTreeCf_5.LocationFloat = new DevExpress.Utils.PointFloat(415.0001F, 57F);
            this.xrlPerTreeCf_5.Name = "xrlPerTreeCf_5";
            this.xrlPerTreeCf_5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_5.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeCf_5.StylePriority.UseBorders = false;
            this.xrlPerTreeCf_5.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeCf_5.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeCf_10
            // 
            this.xrlPerTreeCf_10.LocationFloat = new DevExpress.Utils.PointFloat(455F, 57F);
            this.xrlPerTreeCf_10.Name = "xrlPerTreeCf_10";
            this.xrlPerTreeCf_10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_10.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeCf_10.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeCf_10.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeCf_15
            // 
            this.xrlPerTreeCf_15.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrlPerTreeCf_15.LocationFloat = new DevExpress.Utils.PointFloat(495.0001F, 57F);
            this.xrlPerTreeCf_15.Name = "xrlPerTreeCf_15";
            this.xrlPerTreeCf_15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeCf_15.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeCf_15.StylePriority.UseBorders = false;
            this.xrlPerTreeCf_15.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeCf_15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeCf_15.TextFormatString = "{0:#,#}";
            // 
            // xrLabel51
            // 
            this.xrLabel51.LocationFloat = new DevExpress.Utils.PointFloat(0F, 57F);
            this.xrLabel51.Name = "xrLabel51";
            this.xrLabel51.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel51.SizeF = new System.Drawing.SizeF(115F, 17F);
            this.xrLabel51.StylePriority.UsePadding = false;
            this.xrLabel51.StylePriority.UseTextAlignment = false;
            this.xrLabel51.Text = "Sample Trees CF";
            this.xrLabel51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlPerTreeBf_15
            // 
            this.xrlPerTreeBf_15.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrlPerTreeBf_15.LocationFloat = new DevExpress.Utils.PointFloat(495F, 39.99999F);
            this.xrlPerTreeBf_15.Name = "xrlPerTreeBf_15";
            this.xrlPerTreeBf_15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_15.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeBf_15.StylePriority.UseBorders = false;
            this.xrlPerTreeBf_15.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeBf_15.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeBf_10
            // 
            this.xrlPerTreeBf_10.LocationFloat = new DevExpress.Utils.PointFloat(455F, 39.99999F);
            this.xrlPerTreeBf_10.Name = "xrlPerTreeBf_10";
            this.xrlPerTreeBf_10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_10.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeBf_10.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeBf_10.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeBf_5
            // 
            this.xrlPerTreeBf_5.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlPerTreeBf_5.LocationFloat = new DevExpress.Utils.PointFloat(415F, 39.99999F);
            this.xrlPerTreeBf_5.Name = "xrlPerTreeBf_5";
            this.xrlPerTreeBf_5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_5.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeBf_5.StylePriority.UseBorders = false;
            this.xrlPerTreeBf_5.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeBf_5.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeBf_Hi
            // 
            this.xrlPerTreeBf_Hi.LocationFloat = new DevExpress.Utils.PointFloat(365F, 39.99999F);
            this.xrlPerTreeBf_Hi.Name = "xrlPerTreeBf_Hi";
            this.xrlPerTreeBf_Hi.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_Hi.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrlPerTreeBf_Hi.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_Hi.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeBf_Hi.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeBf_Avg
            // 
            this.xrlPerTreeBf_Avg.LocationFloat = new DevExpress.Utils.PointFloat(315F, 39.99999F);
            this.xrlPerTreeBf_Avg.Name = "xrlPerTreeBf_Avg";
            this.xrlPerTreeBf_Avg.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_Avg.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrlPerTreeBf_Avg.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_Avg.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeBf_Avg.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeBf_Low
            // 
            this.xrlPerTreeBf_Low.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlPerTreeBf_Low.LocationFloat = new DevExpress.Utils.PointFloat(264.9999F, 40.00003F);
            this.xrlPerTreeBf_Low.Name = "xrlPerTreeBf_Low";
            this.xrlPerTreeBf_Low.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_Low.SizeF = new System.Drawing.SizeF(50F, 17F);
            this.xrlPerTreeBf_Low.StylePriority.UseBorders = false;
            this.xrlPerTreeBf_Low.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_Low.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerTreeBf_Low.TextFormatString = "{0:#,#}";
            // 
            // xrlPerTreeBf_SEpercent
            // 
            this.xrlPerTreeBf_SEpercent.LocationFloat = new DevExpress.Utils.PointFloat(225F, 39.99999F);
            this.xrlPerTreeBf_SEpercent.Name = "xrlPerTreeBf_SEpercent";
            this.xrlPerTreeBf_SEpercent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_SEpercent.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeBf_SEpercent.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_SEpercent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlPerTreeBf_CVpercent
            // 
            this.xrlPerTreeBf_CVpercent.LocationFloat = new DevExpress.Utils.PointFloat(185F, 39.99999F);
            this.xrlPerTreeBf_CVpercent.Name = "xrlPerTreeBf_CVpercent";
            this.xrlPerTreeBf_CVpercent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_CVpercent.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerTreeBf_CVpercent.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_CVpercent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlPerTreeBf_CL
            // 
            this.xrlPerTreeBf_CL.LocationFloat = new DevExpress.Utils.PointFloat(145F, 39.99998F);
            this.xrlPerTreeBf_CL.Name = "xrlPerTreeBf_CL";
            this.xrlPerTreeBf_CL.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_CL.SizeF = new System.Drawing.SizeF(40.00002F, 17F);
            this.xrlPerTreeBf_CL.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_CL.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlPerTreeBf_SD
            // 
            this.xrlPerTreeBf_SD.LocationFloat = new DevExpress.Utils.PointFloat(115F, 39.99998F);
            this.xrlPerTreeBf_SD.Name = "xrlPerTreeBf_SD";
            this.xrlPerTreeBf_SD.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerTreeBf_SD.SizeF = new System.Drawing.SizeF(30F, 17F);
            this.xrlPerTreeBf_SD.StylePriority.UseTextAlignment = false;
            this.xrlPerTreeBf_SD.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel50
            // 
            this.xrLabel50.LocationFloat = new DevExpress.Utils.PointFloat(0F, 40F);
            this.xrLabel50.Name = "xrLabel50";
            this.xrLabel50.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel50.SizeF = new System.Drawing.SizeF(115F, 17F);
            this.xrLabel50.StylePriority.UsePadding = false;
            this.xrLabel50.StylePriority.UseTextAlignment = false;
            this.xrLabel50.Text = "Sample Trees BF";
            this.xrLabel50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel38
            // 
            this.xrLabel38.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(265F, 20.00001F);
            this.xrLabel38.Name = "xrLabel38";
            this.xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel38.SizeF = new System.Drawing.SizeF(150F, 20.00001F);
            this.xrLabel38.StylePriority.UseBorders = false;
            this.xrLabel38.StylePriority.UseTextAlignment = false;
            this.xrLabel38.Text = "per-Tree Range";
            this.xrLabel38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel39
            // 
            this.xrLabel39.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(415F, 19.99999F);
            this.xrLabel39.Name = "xrLabel39";
            this.xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel39.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.xrLabel39.StylePriority.UseBorders = false;
            this.xrLabel39.StylePriority.UseTextAlignment = false;
            this.xrLabel39.Text = "Sample Trees Required";
            this.xrLabel39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrlPerPlotBf_15
            // 
            this.xrlPerPlotBf_15.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrlPerPlotBf_15.LocationFloat = new DevExpress.Utils.PointFloat(495F, 114F);
            this.xrlPerPlotBf_15.Name = "xrlPerPlotBf_15";
            this.xrlPerPlotBf_15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerPlotBf_15.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerPlotBf_15.StylePriority.UseBorders = false;
            this.xrlPerPlotBf_15.StylePriority.UseTextAlignment = false;
            this.xrlPerPlotBf_15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerPlotBf_15.TextFormatString = "{0:#,#}";
            // 
            // xrlPerPlotBf_10
            // 
            this.xrlPerPlotBf_10.LocationFloat = new DevExpress.Utils.PointFloat(455F, 114F);
            this.xrlPerPlotBf_10.Name = "xrlPerPlotBf_10";
            this.xrlPerPlotBf_10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerPlotBf_10.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerPlotBf_10.StylePriority.UseTextAlignment = false;
            this.xrlPerPlotBf_10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerPlotBf_10.TextFormatString = "{0:#,#}";
            // 
            // xrlPerPlotBf_5
            // 
            this.xrlPerPlotBf_5.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlPerPlotBf_5.LocationFloat = new DevExpress.Utils.PointFloat(415F, 114F);
            this.xrlPerPlotBf_5.Name = "xrlPerPlotBf_5";
            this.xrlPerPlotBf_5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPerPlotBf_5.SizeF = new System.Drawing.SizeF(40F, 17F);
            this.xrlPerPlotBf_5.StylePriority.UseBorders = false;
            this.xrlPerPlotBf_5.StylePriority.UseTextAlignment = false;
            this.xrlPerPlotBf_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPerPlotBf_5.TextFormatString = "{0:#,#}";
            // 
            // xrLabel37
            // 
            this.xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(0F, 114F);
            this.xrLabel37.Name = "xrLabel37";
            this.xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel37.SizeF = new System.Drawing.SizeF(414.9999F, 17F);
            this.xrLabel37.StylePriority.UseTextAlignment = false;
            this.xrLabel37.Text = "Required Measured Trees per Plot - BdFt per Acre";
            this.xrLabel37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel33
            // 
            this.xrLabel33.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(415F, 94F);
            this.xrLabel33.Name = "xrLabel33";
            this.xrLabel33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel33.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.xrLabel33.StylePriority.UseBorders = false;
            this.xrLabel33.StylePriority.UseTextAlignment = false;
            this.xrLabel33.Text = "Number Required";
            this.xrLabel33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel32
            // 
            this.xrLabel32.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel32.LocationFloat = new DevExpress.Utils.PointFloat(6.357829E-05F, 94F);
            this.xrLabel32.Name = "xrLabel32";
            this.xrLabel32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel32.SizeF = new System.Drawing.SizeF(414.9999F, 20F);
            this.xrLabel32.StylePriority.UseBorders = false;
            this.xrLabel32.StylePriority.UseTextAlignment = false;
            this.xrLabel32.Text = "Trees per Plot";
            this.xrLabel32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // binding
            // 
            this.binding.DataSource = typeof(DTOs.ComputesStatsStatistics);
            // 
            // StatsStatisticsSubReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.ReportFooter});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.binding});
            this.DataSource = this.binding;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margins = new DevExpress.Drawing.DXMargins(0, 0, 0, 0);
            this.Version = "22.1";
            ((System.ComponentModel.ISupportInitialize)(this.binding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
