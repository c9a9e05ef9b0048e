/*
 * Feeds a DevExpress report from lists the caller assigns to its properties. Header rows bind to
 * the main report. Detail records go to the embedded subreport, together with the class count and
 * the footers. Epilog rows bind to a separate detail band. Up to eight labels replace the
 * species-class column headings before the page header prints. When epilog rows exist, the main
 * header is hidden for those pages, and each new data request for the main report makes it visible
 * again.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DTOs;

namespace Reports_DevEx {
    public partial class AgeClassWithSpeciesReport: XtraReport, IReportHeader<ReadStandHeader>, IReportEpilogs<ReadStandHeader>, IReportDetails<ComputesSpeciesAgeClassRecord>, IReportLabels<string>, IReportFooter<ComputesSpeciesAgeClassFooter> {

        #region IReport implementation
        public List<ReadStandHeader> Header { get; set; }
        public List<ReadStandHeader> Epilog { get; set; }
        public List<ComputesSpeciesAgeClassRecord> Details { get; set; }
        public List<string> Labels { get; set; }
        public ComputesSpeciesAgeClassFooter Footers { get; set; }

        #endregion

        public AgeClassWithSpeciesReport() {
            InitializeComponent();
			buildEpilog();
        }
		#region build Details
		/// <summary>
		/// Builds one detail row whose cells match the epilog header's controls, adds them to the
		/// band and then positions them with the returned widths. Does nothing once the report is
		/// disposed.
		/// </summary>
		public void buildEpilog() {
			if (this.IsDisposed) return;
			var   (names, widths) = BuildEpilogDetails.buildDetailRow(EpilogHeader.AllControls<XRControl>());
            epilogBand.Controls.AddRange(names);
			BuildEpilogDetails.applyPositions(names, widths);
		}
		private void EpilogReport_DataSourceDemanded(object sender, EventArgs e) {
            if (sender is DetailReportBand band) {
                band.DataSource = Epilog;
            }
        }
        private void EpilogReport_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
			var hasEpilog = (Epilog?.Count > 0);
			// The header stays hidden until AgeClassWithSpecies_DataSourceDemanded sets it visible
			// again.
			if (hasEpilog) 	MainHeader.Visible = false;
            EpilogReport.Visible = hasEpilog;
        }

        #endregion

        private void PageHeader_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
            // With null labels, the headings keep their designer text.
            if (Labels == null)
                return;
            var lst = Labels.Count; 
            // A missing label blanks its heading. For example, three labels fill xrClass1 to
            // xrClass3 and clear xrClass4 to xrClass8. Labels past the eighth are never shown.
            xrClass1.Text = lst > 0 ? Labels[0] : ""; 
            xrClass2.Text = lst > 1 ? Labels[1] : "";
            xrClass3.Text = lst > 2 ? Labels[2] : "";
            xrClass4.Text = lst > 3 ? Labels[3] : "";
            xrClass5.Text = lst > 4 ? Labels[4] : "";
            xrClass6.Text = lst > 5 ? Labels[5] : "";
            xrClass7.Text = lst > 6 ? Labels[6] : "";
            xrClass8.Text = lst > 7 ? Labels[7] : "";
        }
        private void xrSubreport1_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
            if (!(sender is XRSubreport subreport)) return;
            var ssr = subreport.ReportSource;
            // Any subreport source gets Details before the type check. nClasses is set to 0 when
            // Labels is null.
            ssr.DataSource = Details;
            if (!(ssr is AgeClassWithSpeciesSubReport acsr)) return;
            acsr.nClasses = Labels?.Count ?? 0;
            acsr.Footers = Footers;
        }
        private void AgeClassWithSpecies_DataSourceDemanded(object sender, EventArgs e) {
            MainHeader.Visible = true;
            if (sender is XtraReport report) {
                report.DataSource = Header;
            }
        }
    }
}
