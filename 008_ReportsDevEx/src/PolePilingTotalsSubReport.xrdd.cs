/*
 * Fills the totals strip at print time from a FinanceRevenueRecord that the caller assigns to
 * Footers before the report runs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DTOs;

namespace Reports_DevEx
{
    public partial class PolePilingTotalsSubReport : XtraReport, IReportFooter<FinanceRevenueRecord>
    {
        public PolePilingTotalsSubReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the labels just before the band prints, so they reflect whatever Footers holds at
        /// that moment.
        /// </summary>
        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
            var total = Footers;
            // With no Footers set, every value label stays without text.
            if (total is null) return;

            // The "#,###" format rounds and drops zero: 1234.56 gives "1,235", while 0 gives an
            // empty string.
            xrlStandTotalTons.Text = string.Format("{0:#,###}", total.volumes.TotalTons);
            xrlStandTotalCcf.Text = string.Format("{0:#,###}", total.volumes.TotalCcf);
            xrlStandTotalMbf.Text = string.Format("{0:#,###}", total.volumes.TotalMbf);
            // When HasPnp is set, the per-acre cell is blanked rather than formatted.
            xrlStandRevPerAcre.Text = HasPnp ? "" : string.Format("{0:#,###.00}", total.revenues.PerAcre);
            // The "#,###.00" format keeps two decimals: 1234.5 gives "1,234.50", and 0.5 gives
            // ".50" with no leading zero.
            xrlStandRevPerTon.Text = string.Format("{0:#,###.00}", total.revenues.PerTon);
            xrlStandRevPerCcf.Text = string.Format("{0:#,###.00}", total.revenues.PerCcf);
            xrlStandRevPerMbf.Text = string.Format("{0:#,###.00}", total.revenues.PerMbf);
            xrlStandRevPerPiece.Text = string.Format("{0:#,###.00}", total.revenues.PerPiece);
            xrlStandTotalRev.Text = string.Format("{0:#,###}", total.revenues.Total);
        }

        public FinanceRevenueRecord Footers { get; set; }

        public bool HasPnp { get; set; }
    }
}
