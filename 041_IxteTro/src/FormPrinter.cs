/*
 * Shows a print preview of a DevExpress GridView. It generates a throwaway report from the grid
 * and moves its page-header table, detail band and detail style into a FormsBaseReport. It then
 * feeds that report either the bound List<T> or, in unbound mode, each row's display text with a
 * column order map. The header, subtitle, margin and mode properties are read only inside Print,
 * so set them before calling it.
 */
namespace IxteTro
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using Common;

    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraReports.ReportGeneration;
    using DevExpress.XtraReports.UI;

    public class FormPrinter<T>
        where T : class, new()
    {
        /// <summary>
        /// When true, the report gets grid display text and a column order in place of the bound
        /// list. When false, it gets the list and both unbound values are null.
        /// </summary>
        public bool PrintNeedsUnboundData { get; set; }
        public string ReportHeader { get; set; }
        public string SubTitleName { get; set; }
        public string SubTitleLabel { get; set; } = "Table Name:";
        public int SetMargins { get; set; }

        public void Print(
            GridView gv,
            BindingSource binding)
        {
            var report = new FormsBaseReport
            {
                DisplayName = this.ReportHeader + " -- " + this.SubTitleName,
                Title = this.ReportHeader,
                SubTitleLabel = this.SubTitleLabel,
                SubTitleName = this.SubTitleName,
            };

            // The generated report is only a source of parts: its header table, detail band and
            // detail style are moved over and the rest is dropped.
            var prebuiltReport = ReportGenerator.GenerateReport(gv);

            var prebuiltBands = prebuiltReport?.Bands;
            var prebuiltHeader = prebuiltBands?.FirstOrDefault(x => x is PageHeaderBand);
            var prebuiltHeaderTable = this.getHeaderTable(prebuiltHeader);
            if (prebuiltHeaderTable != null)
            {
                // The header band grows by the prebuilt header's height, and the table is placed
                // 40 units down so it sits below the existing title content.
                report.headerband.HeightF += prebuiltHeader.HeightF;
                prebuiltHeaderTable.LocationFloat = new PointFloat(0.0f, 40.0f);
                this.reformatHeaderFonts(prebuiltHeaderTable);
                report.headerband.Controls.Add(prebuiltHeaderTable);
            }

            var details = prebuiltBands?.FirstOrDefault(x => x is DetailBand);
            if (details != null)
            {
                report.Bands.AddRange(new Band[] { details });
            }

            var detailsStyle = prebuiltReport.StyleSheet.FirstOrDefault(x => x.Name == details?.StyleName);
            if (detailsStyle != null)
            {
                // Zero or negative leaves the generated padding alone. A positive value N sets N
                // on the left and right, with no top or bottom padding.
                if (this.SetMargins > 0)
                {
                    detailsStyle.Padding = new PaddingInfo(this.SetMargins, this.SetMargins, 0, 0);
                }

                report.StyleSheet.AddRange(new XRControlStyle[] { detailsStyle });
            }

            // If DataSource is not a List<T> (for example, a different collection type), the cast
            // yields null.
            report.details = this.PrintNeedsUnboundData ? null : binding.DataSource as List<T>;
            report.unbound = this.generateUnboundData(gv);
            report.columnorder = this.generateColumnOrders(gv);

            report.ShowPreview();
        }

        /// <summary>
        /// Changes only the cells of the first header row to 8-point Times New Roman with 1-unit
        /// side padding. Does nothing when no table was found.
        /// </summary>
        private void reformatHeaderFonts(XRTable? hdr)
        {
            var hdrRow = hdr?.Rows?[0];
            if (hdrRow == null)
            {
                return;
            }

            foreach (XRTableCell hdrCell in hdrRow.Cells)
            {
                hdrCell.Font = new System.Drawing.Font("Times New Roman", 8);
                hdrCell.Padding = new PaddingInfo(1, 1, 0, 0);
            }
        }

        /// <summary>
        /// Returns the first XRTable among the band's controls, or null when the band is null or
        /// holds no table.
        /// </summary>
        private XRTable? getHeaderTable(Band? header)
        {
            if (header == null)
            {
                return null;
            }

            foreach (var obj in header.Controls)
            {
                if (obj is XRTable table)
                {
                    return table;
                }
            }

            return null;
        }

        #region Unbound Data Handling

        /// <summary>
        /// Inverts the visible indexes so that entry k gives the position, within each unbound row,
        /// of the column shown k-th. Example: visible columns in collection order with VisibleIndex
        /// 2, 0, 1 give unshuffled[2]=0, [0]=1, [1]=2, which is [1,2,0]. This matches
        /// generateUnboundData, which also walks visible columns in collection order.
        /// </summary>
        private int[]? generateColumnOrders(GridView gv)
        {
            if (this.PrintNeedsUnboundData == false)
            {
                return null;
            }

            List<int> visIndexes = new();

            foreach (GridColumn column in gv.Columns)
            {
                if (column.Visible)
                {
                    visIndexes.Add(column.VisibleIndex);
                }
            }

            int[] unshuffled = new int[visIndexes.Count];
            for (int ii = 0; ii < visIndexes.Count; ii++)
            {
                unshuffled[visIndexes[ii]] = ii;
            }

            return unshuffled.ToArray();
        }

        /// <summary>
        /// Builds one object array per data row, holding the formatted display text of each visible
        /// column in gv.Columns order. Row indexes are turned into row handles first, so the rows
        /// follow the grid's current order.
        /// </summary>
        private List<object[]> generateUnboundData(GridView gv)
        {
            if (this.PrintNeedsUnboundData == false)
            {
                return null;
            }

            var unbounds = new List<object[]>();
            for (int rowInd = 0; rowInd < gv.DataRowCount; rowInd++)
            {
                var rh = gv.GetRowHandle(rowInd);

                var data = new List<object>();
                foreach (GridColumn column in gv.Columns)
                {
                    if (column.Visible)
                    {
                        var temp = gv.GetRowCellDisplayText(rh, column.FieldName);
                        data.Add(temp);
                    }
                }

                unbounds.AddIfNotNull(data.ToArray());
            }

            return unbounds;
        }

        #endregion
    }
}
