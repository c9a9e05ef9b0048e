/*
 * Prints a table report on A4 whose rows come either from a bound list or from rows of object
 * arrays that are filled in cell by cell. When the report asks for data, details becomes the
 * source, and unbound is used only when details is null. In the unbound case, before printing,
 * each cell of the first row of the table in the detail band is tagged with its position. Each
 * cell is also given a handler that picks its value from the current row by way of columnorder.
 * The page header shows Title, SubTitleLabel, SubTitleName and the print date.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace IxteTro {
    public class FormsBaseReport : XtraReport, DTOs.ITableReport {

        public FormsBaseReport()
        {
            InitializeComponent();
        }

        #region My Report Code
        public string Title { get; set; }
        public string SubTitleName { get; set; }
        public string SubTitleLabel { get; set; }

        /// <summary>
        /// Bound rows; when this is non-null it is the data source and unbound is ignored.
        /// </summary>
        public System.Collections.IList details { get; set; }

        /// <summary>
        /// Rows used when details is null; the cell handler reads it as a List&lt;object[]&gt;, one
        /// array per report row, indexed by CurrentRowIndex.
        /// </summary>
        public System.Collections.IList unbound { get; set; }
        /// <summary>
        /// Maps a cell's position in the first table row to an index into each row array, so it
        /// needs an entry for each cell; with {2, 0} the first cell shows item 2 and the second
        /// item 0.
        /// </summary>
        public int[] columnorder {get; set;}

        public DevExpress.XtraReports.UI.PageHeaderBand headerband {get {return PageHeader;}}

        private void FormsBaseReport_DataSourceDemanded(object sender,
                                                        System.EventArgs e)
                                                        {
              XtraReport report = sender as XtraReport;
              if (report == null)
                return;
              report.DataSource = details;
              if (details == null)
                report.DataSource = unbound;

        }
        private void FormsBaseReport_BeforePrint(object sender, 
                                             System.ComponentModel.CancelEventArgs e)
        {
            if (details == null && unbound != null)
                setupUnbound();
        }


        void setupUnbound()
        {
            // Expects the table to be the first control of the detail band; without a table, a row
            // or any cells, nothing is hooked and the cells keep their own text.
            XRTable table  = getDetailBand()?.Controls?[0] as XRTable;
            XRTableRow firstRow = table?.Rows?.FirstRow;
            if(!(firstRow?.Cells?.Count > 0))
                return ;
            int uiorder = 0;

            foreach (XRTableCell cell in firstRow.Cells)
            {
                cell.BeforePrint += Cell_BeforePrint;
                // Tag holds the zero-based position that Cell_BeforePrint looks up in columnorder.
                cell.Tag = uiorder++;
            }
        }


        /// <summary>
        /// Returns the first DetailBand in Bands, or null when there is none.
        /// </summary>
        Band getDetailBand()
        {
            if(!(Bands?.Count > 0))
                return null;
            foreach (Band band in Bands)
            {
              if (band is DetailBand detail)
                return detail;
            }
            return null;
        }

        protected virtual void Cell_BeforePrint(object sender,
                                        System.ComponentModel.CancelEventArgs e)
        {
            XRLabel cell = sender as XRLabel;
            int rowIndex = this.CurrentRowIndex;
            int uiorder;
            // Cells without an int tag were not set up by setupUnbound and are left as they are.
            if(cell.Tag is int constIndex)
                uiorder = constIndex;
            else
                return ;
            // Example: columnorder {2, 0}, a cell tagged 1 and row 3 give datum[3][0].
            int colIndex = columnorder[uiorder];
            List<object[]> datum = unbound as List<object[]>;
            object value = datum[rowIndex][colIndex];
            cell.Text = value?.ToString();
        }

        private void PageHeader_BeforePrint(object sender, 
                                             System.ComponentModel.CancelEventArgs e)
        {
            xrlTitle.Text = Title;
            xrlSubTitleLabel.Text = SubTitleLabel;
            xrlSubTitleName.Text = SubTitleName;
            // Read from the clock each time the header prints, in the current culture's short date
            // form.
            xrlDate.Text = System.DateTime.Now.ToShortDateString();
        }
        #endregion //My Report Code

        
        #region Generated Stuff
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSubTitleName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSubTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeaderBandStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.ReportDetailBandStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.ReportFooterBandStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.binding = new System.Windows.Forms.BindingSource();
            ((System.ComponentModel.ISupportInitialize)(this.binding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Name = "TopMargin";

            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel4,
            this.xrlDate,
            this.xrlSubTitleName,
            this.xrlSubTitleLabel,
            this.xrlTitle});
            this.PageHeader.HeightF = 40F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.StyleName = "ReportHeaderBandStyle";
            this.PageHeader.StylePriority.UsePadding = false;
            this.PageHeader.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(
                    this.PageHeader_BeforePrint);
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(442F, 19.99999F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(83F, 20F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "Print Date:";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlDate
            // 
            this.xrlDate.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlDate.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlDate.LocationFloat = new DevExpress.Utils.PointFloat(525F, 19.99999F);
            this.xrlDate.Multiline = true;
            this.xrlDate.Name = "xrlDate";
            this.xrlDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlDate.SizeF = new System.Drawing.SizeF(124.9998F, 20F);
            this.xrlDate.StylePriority.UseBorders = false;
            this.xrlDate.StylePriority.UseFont = false;
            this.xrlDate.Text = "xrlDate";
            // 
            // xrlSubTitleName
            // 
            this.xrlSubTitleName.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlSubTitleName.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlSubTitleName.LocationFloat = new DevExpress.Utils.PointFloat(145F, 19.99999F);
            this.xrlSubTitleName.Multiline = true;
            this.xrlSubTitleName.Name = "xrlSubTitleName";
            this.xrlSubTitleName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSubTitleName.SizeF = new System.Drawing.SizeF(296.9999F, 20F);
            this.xrlSubTitleName.StylePriority.UseFont = false;
            this.xrlSubTitleName.Text = "xrlSubTitleName";
            // 
            // xrlSubTitleLabel
            // 
            this.xrlSubTitleLabel.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlSubTitleLabel.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlSubTitleLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 20F);
            this.xrlSubTitleLabel.Multiline = true;
            this.xrlSubTitleLabel.Name = "xrlSubTitleLabel";
            this.xrlSubTitleLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSubTitleLabel.SizeF = new System.Drawing.SizeF(145F, 20F);
            this.xrlSubTitleLabel.StylePriority.UseBorders = false;
            this.xrlSubTitleLabel.StylePriority.UseFont = false;
            this.xrlSubTitleLabel.StylePriority.UseTextAlignment = false;
            this.xrlSubTitleLabel.Text = "Table Name:";
            this.xrlSubTitleLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlTitle
            // 
            this.xrlTitle.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrlTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrlTitle.Multiline = true;
            this.xrlTitle.Name = "xrlTitle";
            this.xrlTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlTitle.SizeF = new System.Drawing.SizeF(650F, 20F);
            this.xrlTitle.StylePriority.UseBorders = false;
            this.xrlTitle.StylePriority.UseTextAlignment = false;
            this.xrlTitle.Text = "Species Table";
            this.xrlTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Name = "BottomMargin";
 
    
            this.ReportHeaderBandStyle.BackColor = 
                System.Drawing.Color.FromArgb(((int)(((byte)(206)))), 
                                              ((int)(((byte)(206)))), 
                                              ((int)(((byte)(206)))));
            this.ReportHeaderBandStyle.Name = "ReportHeaderBandStyle";
            this.ReportHeaderBandStyle.Padding = new DevExpress.XtraPrinting.PaddingInfo(
                                        0, 0, 0, 0, 100F);
            this.ReportHeaderBandStyle.TextAlignment = 
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.ReportDetailBandStyle.BackColor = System.Drawing.Color.Transparent;
            this.ReportDetailBandStyle.Name = "ReportDetailBandStyle";
            this.ReportDetailBandStyle.Padding = new DevExpress.XtraPrinting.PaddingInfo(
                                        1, 1, 0, 0, 100F);
            this.ReportDetailBandStyle.TextAlignment = 
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.ReportFooterBandStyle.BackColor = 
                System.Drawing.Color.FromArgb(((int)(((byte)(206)))), 
                                              ((int)(((byte)(206)))), 
                                              ((int)(((byte)(206)))));
            this.ReportFooterBandStyle.Name = "ReportFooterBandStyle";
            this.ReportFooterBandStyle.Padding = new DevExpress.XtraPrinting.PaddingInfo(
                                        1, 1, 0, 0, 100F);
            this.ReportFooterBandStyle.TextAlignment = 
                DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.PageHeader,
            this.BottomMargin});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.binding});
            this.DataSource = this.binding;
            this.Margins = new System.Drawing.Printing.Margins(100, 77, 100, 100);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.ReportHeaderBandStyle,
            this.ReportDetailBandStyle,
            this.ReportFooterBandStyle});
            this.Version = "22.1";
            this.DataSourceDemanded += 
                new System.EventHandler<System.EventArgs>(this.FormsBaseReport_DataSourceDemanded);
        this.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.FormsBaseReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.binding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    
    
        }

        DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        DevExpress.XtraReports.UI.TopMarginBand TopMargin;

        DevExpress.XtraReports.UI.XRControlStyle ReportHeaderBandStyle;
        DevExpress.XtraReports.UI.XRControlStyle ReportDetailBandStyle;
        DevExpress.XtraReports.UI.XRControlStyle ReportFooterBandStyle;

        DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        DevExpress.XtraReports.UI.XRLabel xrlTitle;

        DevExpress.XtraReports.UI.XRLabel xrlSubTitleLabel;
        DevExpress.XtraReports.UI.XRLabel xrlSubTitleName;
        DevExpress.XtraReports.UI.XRLabel xrlDate;
        DevExpress.XtraReports.UI.XRLabel xrLabel4;

        System.Windows.Forms.BindingSource binding;
        System.ComponentModel.IContainer components;

        #endregion //Generated Stuff
    }
}
