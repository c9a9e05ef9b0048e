/*
 * Prints one row per ComputesSpeciesPercents item and a three-row footer beneath them. The
 * designer binds the report to that type through a BindingSource, and each detail label reads one
 * field, such as SpeciesCode or Metrics.Bapa. The footer has three rows of labels stacked 25 units
 * apart: "Tots / Avgs", "Conifers " and "Hardwoods ". The caller sets Footers before the report
 * prints. GroupFooter1_BeforePrint then copies formatted values from that list into the footer
 * labels.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    public partial class SpeciesSummaryBAQMDSubReport : DevExpress.XtraReports.UI.XtraReport
    {
        #region Public Properties
        /// <summary>
        /// The order of entries matters: index 0 fills the top row, index 1 the _c labels and index
        /// 2 the _h labels. Entries after index 2 are ignored. While the list is null, no footer
        /// label text is set here.
        /// </summary>
        public List<ComputesSpeciesPercents> Footers { get; set; } = null;
        #endregion Public Properties

        #region Constructors

        public SpeciesSummaryBAQMDSubReport()
        {
            InitializeComponent();
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// The designer attaches this handler to the Detail band. Detail values come only from the
        /// data bindings, so it does nothing.
        /// </summary>
        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Each row has its own count check, so a list of two entries fills the top and _c rows and
        /// leaves the _h row untouched. With Footers null, the null-conditional makes each
        /// comparison false.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, CancelEventArgs e)
        {
            if (Footers?.Count > 0)
            {
                var f = Footers[0];

#pragma warning disable CS0618 // Type or member is obsolete
                // These formats do not follow the detail row formats. For example, "{0:0.000}"
                // turns 12.3456 into "12.346".
                xrlSumTpa.Text = string.Format("{0:0.000}", f.Metrics.StandTpa);
                xrlSumBapa.Text = string.Format("{0:0.00}", f.Metrics.Bapa);
                xrlSumQmDbh.Text = string.Format("{0:0.0}", f.Metrics.QMDbh);
                xrlSumHeight.Text = string.Format("{0:0}", f.Metrics.ComputedHeight);
                xrlSumLpa.Text = string.Format("{0:0.000}", f.Metrics.Lpa);
                // "#,###" adds group separators, so 12345.6 prints as "12,346", and a value of
                // zero prints as an empty string.
                xrlSumLbsPerCcf.Text = string.Format("{0:#,###}", f.Metrics.LbsPerCcf);
                // TonsPerMbf is read from the entry itself rather than from Metrics, matching the
                // detail binding path.
                xrlSumTonsPerMbf.Text = string.Format("{0:0.00}", f.TonsPerMbf);
                xrlSumTonsPa.Text = string.Format("{0:#,###}", f.Metrics.TonsPa);
                xrlSumCuFtPa.Text = string.Format("{0:#,###}", f.Metrics.CuFtPa);
                xrlSumBdFtPa.Text = string.Format("{0:#,###}", f.Metrics.BdFtPa);
                xrlSumTotalTons.Text = string.Format("{0:#,###}", f.Metrics.TotalTons);
                xrlSumTotalCcf.Text = string.Format("{0:#,###}", f.Metrics.TotalCcf);
                xrlSumTotalMbf.Text = string.Format("{0:#,###}", f.Metrics.TotalMbf);
#pragma warning restore CS0618 // Type or member is obsolete
            }

            if (Footers?.Count > 1)
            {
                var f = Footers[1];

#pragma warning disable CS0618 // Type or member is obsolete
                // These _c labels form the middle footer row, next to the "Conifers " caption.
                xrlSumTpa_c.Text = string.Format("{0:0.000}", f.Metrics.StandTpa);
                xrlSumBapa_c.Text = string.Format("{0:0.00}", f.Metrics.Bapa);
                xrlSumQmDbh_c.Text = string.Format("{0:0.0}", f.Metrics.QMDbh);
                xrlSumHeight_c.Text = string.Format("{0:0}", f.Metrics.ComputedHeight);
                xrlSumLpa_c.Text = string.Format("{0:0.000}", f.Metrics.Lpa);
                xrlSumLbsPerCcf_c.Text = string.Format("{0:#,###}", f.Metrics.LbsPerCcf);
                xrlSumTonsPerMbf_c.Text = string.Format("{0:0.00}", f.TonsPerMbf);
                xrlSumTonsPa_c.Text = string.Format("{0:#,###}", f.Metrics.TonsPa);
                xrlSumCuFtPa_c.Text = string.Format("{0:#,###}", f.Metrics.CuFtPa);
                xrlSumBdFtPa_c.Text = string.Format("{0:#,###}", f.Metrics.BdFtPa);
                xrlSumTotalTons_c.Text = string.Format("{0:#,###}", f.Metrics.TotalTons);
                xrlSumTotalCcf_c.Text = string.Format("{0:#,###}", f.Metrics.TotalCcf);
                xrlSumTotalMbf_c.Text = string.Format("{0:#,###}", f.Metrics.TotalMbf);
#pragma warning restore CS0618 // Type or member is obsolete
            }

            if (Footers?.Count > 2)
            {
                var f = Footers[2];

#pragma warning disable CS0618 // Type or member is obsolete
                // These _h labels form the bottom footer row, next to the "Hardwoods " caption.
                xrlSumTpa_h.Text = string.Format("{0:0.000}", f.Metrics.StandTpa);
                xrlSumBapa_h.Text = string.Format("{0:0.00}", f.Metrics.Bapa);
                xrlSumQmDbh_h.Text = string.Format("{0:0.0}", f.Metrics.QMDbh);
                xrlSumHeight_h.Text = string.Format("{0:0}", f.Metrics.ComputedHeight);
                xrlSumLpa_h.Text = string.Format("{0:0.000}", f.Metrics.Lpa);
                xrlSumLbsPerCcf_h.Text = string.Format("{0:#,###}", f.Metrics.LbsPerCcf);
                xrlSumTonsPerMbf_h.Text = string.Format("{0:0.00}", f.TonsPerMbf);
                xrlSumTonsPa_h.Text = string.Format("{0:#,###}", f.Metrics.TonsPa);
                xrlSumCuFtPa_h.Text = string.Format("{0:#,###}", f.Metrics.CuFtPa);
                xrlSumBdFtPa_h.Text = string.Format("{0:#,###}", f.Metrics.BdFtPa);
                xrlSumTotalTons_h.Text = string.Format("{0:#,###}", f.Metrics.TotalTons);
                xrlSumTotalCcf_h.Text = string.Format("{0:#,###}", f.Metrics.TotalCcf);
                xrlSumTotalMbf_h.Text = string.Format("{0:#,###}", f.Metrics.TotalMbf);
#pragma warning restore CS0618 // Type or member is obsolete
            }
        }
        #endregion
    }
}
