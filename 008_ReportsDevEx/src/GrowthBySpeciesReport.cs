/*
 * Prints a growth summary in which each stand-header row gets a page header and a species
 * subreport, followed by an epilog that lists the processed stands. Callers fill Header, Epilog,
 * Details and Footers before printing. DataSourceDemanded binds Header to the main report and
 * Epilog to the epilog band. The subreport's BeforePrint passes Details and Footers to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DTOs;
using Common;

namespace Reports_DevEx
{
    public partial class GrowthBySpeciesReport : DevExpress.XtraReports.UI.XtraReport, IReportHeader<ReadStandHeader>, IReportEpilogs<ReadStandHeader>, IReportDetails<ComputesSpeciesSummary>, IReportFooter<ComputesSpeciesSummary>
    {
        public List<ReadStandHeader> Header { get; set; }
        public List<ReadStandHeader> Epilog { get; set; }
        public List<ComputesSpeciesSummary> Details { get; set; }
        public ComputesSpeciesSummary Footers { get; set; }

        public GrowthBySpeciesReport()
        {
            InitializeComponent();
            buildEpilog();
        }
        public void buildEpilog()
        {

            if (IsDisposed) { return; }
            // Builds detail-row controls from the epilog header's controls; Item1 is added to the
            // band before applyPositions places it using Item2.
            var detailCols = BuildEpilogDetails.buildDetailRow(EpilogHeader.AllControls<XRControl>());


            
            epilogBand.Controls.AddRange(detailCols.Item1);
            BuildEpilogDetails.applyPositions(detailCols.Item1,detailCols.Item2);


        }
        private void PageHeader_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string State = GetCurrentColumnValue("State")?.ToString();
            string County = GetCurrentColumnValue("County")?.ToString();

            // A null or empty State shows "--" and a null or empty County shows "Blank".
            xrlState.Text = !string.IsNullOrEmpty(State) ? State : "--";
            xrlCounty.Text = !string.IsNullOrEmpty(County) ? County : "Blank";

        }
       

       

        
        private void GrowthBySpeciesReport_DataSourceDemanded(object sender, EventArgs e)
        {
            // Turns the header back on because EpilogReport_BeforePrint may have hidden it during
            // an earlier print.
            MainHeader.Visible = true;
            if (sender is XtraReport report)
            {
                report.DataSource = Header;
            }
        }

        private void xrSubreport1_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(sender is XRSubreport subReport))
                return;

            // Details is assigned before the type check, so any subreport source receives it; only
            // a GrowthBySpeciesSubReport also gets Footers.
            subReport.ReportSource.DataSource = Details;
            if (!(subReport.ReportSource is GrowthBySpeciesSubReport subReportSpecies))
                return;

            subReportSpecies.Footers = Footers;
        }
        private void EpilogReport_DataSourceDemanded(object sender, EventArgs e)
        {
            if (sender is DetailReportBand report)
            {
                report.DataSource = Epilog;
            }
        }
        private void EpilogReport_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A null or empty Epilog yields false and hides the band; otherwise MainHeader stays
            // hidden for the rest of this print.
            bool isEpilogVisible = Epilog?.Count > 0;
            if (isEpilogVisible)
            {
                MainHeader.Visible = false;
            }
            EpilogReport.Visible = isEpilogVisible;
        }
    }
}
