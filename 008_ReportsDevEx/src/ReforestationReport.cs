/*
 * Prints a report whose main data source is the Header list of stand rows. Each detail band hosts
 * two sub-reports, which receive the shared Details and Labels just before they print. A trailing
 * detail-report band lists the Epilog rows on a new page, using a row of controls built at
 * construction from the epilog header's controls. When that band has rows it hides the page
 * header, and the main report's data-source request turns the header back on.
 */
using System;
using System.Collections.Generic;
using Db_Two2;
using DTOs;

namespace Reports_DevEx {
    /// <summary>
    /// Reforestation report with stand header, detail and summary sub-reports and a list of processed stands.
    /// </summary>
    public partial class ReforestationReport : DevExpress.XtraReports.UI.XtraReport, IReportHeader<ReadStandHeader>, IReportEpilogs<ReadStandHeader>, IReportDetail<ComputesReforestRecord>, IReportLabels<ClassesReforestGrade> {
        #region IReportHeader
        public List<ReadStandHeader> Header { get; set; }
        #endregion

        public List<ReadStandHeader> Epilog { get; set; }
        public ComputesReforestRecord Details { get; set; }
        public List<ClassesReforestGrade> Labels { get; set; }

        public ReforestationReport() {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
            // Must run after InitializeComponent, because it reads EpilogHeader's controls and
            // adds to epilogBand, and both are created there.
            this.buildEpilog();
        }


        /// <summary>
        /// Adds epilog controls to detail report. Building it at runtime makes it easier to
        /// dynamically add/remove columns to it and produce multi-line titles. It's harder
        /// to make these changes at design time.
        /// </summary>
        public void buildEpilog() {
            if (IsDisposed) {
                return;
            }
            var (controls, positions) = BuildEpilogDetails.buildDetailRow(EpilogHeader.AllControls<DevExpress.XtraReports.UI.XRControl>());
            epilogBand.Controls.AddRange(controls);
            BuildEpilogDetails.applyPositions(controls, positions);
        }

        #region Events
        private void EpilogReport_DataSourceDemanded(object sender, System.EventArgs e) {
            if (sender is DevExpress.XtraReports.UI.DetailReportBand band) {
                band.DataSource = Epilog;
            }
        }

        private void EpilogReport_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
            // A null Epilog makes Count null, and null > 0 is false, so the epilog band is hidden
            // and the page header is left as it is.
            var anyData = Epilog?.Count > 0;
            if (anyData)
                MainHeader.Visible = false;
            EpilogReport.Visible = anyData;
        }

        private void PageHeader_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        private void ReforestReport_DataSourceDemanded(object sender, EventArgs e) {
            // Restores the page header that EpilogReport_BeforePrint may have hidden on an earlier
            // print.
            MainHeader.Visible = true;
            if (sender is DevExpress.XtraReports.UI.XtraReport rpt) {
                rpt.DataSource = Header;
            }
        }

        private void xrSubreport1_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
            // Both sub-reports get the same Details and Labels objects. A ReportSource of any
            // other type is left untouched.
            if (sender is DevExpress.XtraReports.UI.XRSubreport sub
                && sub.ReportSource is ReforestationSubReport rpt) {
                rpt.Details = Details;
                rpt.Labels = Labels;
            }
        }

        private void xrSubreport2_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
            if (sender is DevExpress.XtraReports.UI.XRSubreport sub
                && sub.ReportSource is ReforestationSummarySubReport rpt) {
                rpt.Details = Details;
                rpt.Labels = Labels;
            }
        }

        private void xrlAcresPerPlot_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
            if (!(sender is DevExpress.XtraReports.UI.XRLabel lbl)) {
                return;
            }
            // Only the first Header row is used. A null or empty list leaves the label's text
            // unchanged.
            if (!(Header?.Count > 0)) {
                return;
            }

            ReadStandHeader row = Header[0];
            // The value is null when nPlots is zero or null, and a null value prints as an empty
            // label. For example, Acres 40 and nPlots 20 give 2, shown as "2.0", and 1234.56 would
            // show as "1,234.6".
            double? acresPerPlot = (row?.nPlots > 0) ? row?.Acres / row?.nPlots : null;
            lbl.Text = string.Format("{0:#,###.0}", acresPerPlot);

        }
        #endregion
    }
}
