/*
 * Lays out a landscape, margin-free sub-report of per-tract species rows bound to Metrics fields,
 * then fills the project totals footer by hand from Footers when that band is about to print.
 */
using DevExpress.XtraPrinting;
using DTOs;
using System.Collections.Generic;

namespace Reports_DevEx
{
    public partial class CatalogSpeciesAddendumSubReport : DevExpress.XtraReports.UI.XtraReport
    {
        public CatalogSpeciesAddendumSubReport()
        {
            InitializeComponent();
        }

        public List<ReadStandHeader> Header { get; set; }

        public ComputesSpeciesSummary Footers { get; set; }

        /// <summary>
        /// Runs just before the footer band prints, so Footers must be assigned before the report
        /// is generated.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var item = ((ComputesSpeciesLogRecord)Footers)?.Metrics;
            // Falls back to Misc1 when Stocking is null.
            xrlProjStock.Text = string.Format("{0:0.0}", item.Stocking ?? item.Misc1);
            xrlProjBapa.Text = string.Format("{0:0.00}", item.Bapa);
            xrlProjTpa.Text = string.Format("{0:#,##0.000}", item.StandTpa);
            xrlProjLpa.Text = string.Format("{0:#,##0.000}", item.MeasuredLpa);
            // With these "#" patterns, a value of zero formats as an empty string, leaving the
            // cell blank.
            xrlProjAvgBdFtPerLog.Text = string.Format("{0:#}", item.BdFtPlog);
            xrlProjAvgCuFtPerLog.Text = string.Format("{0:#}", item.CuFtPlog);
            xrlProjBdFtPa.Text = string.Format("{0:#,###}", item.BdFtPa);
            xrlProjCuFtPa.Text = string.Format("{0:#,###}", item.CuFtPa);
            xrlProjTotalCcf.Text = string.Format("{0:#,###}", item.TotalCcf);
            xrlProjTotalMbf.Text = string.Format("{0:#,###}", item.TotalMbf);
        }
    }
}
