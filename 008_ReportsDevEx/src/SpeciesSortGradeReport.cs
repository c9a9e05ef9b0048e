/*
 * A DevExpress report that prints one stand header group, a detail band holding a per-log
 * subreport, and a closing epilog that lists the stands processed. The caller fills Header,
 * Epilog, Details, LabelSets and Footers before printing. Report-level DataSourceDemanded binds
 * Header, and the main group header's BeforePrint fills unit placeholders and class column headers
 * from LabelSets. The subreport's BeforePrint then passes Details, class counts and Footers on to
 * it. When the epilog prints, it hides the main header and binds Epilog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Db_Two2;
using DTOs;

namespace Reports_DevEx
{
	/// <summary>
	/// Field name: Species, Logs Lengths/DIBs, Sort, Grade, Price, Log Length, Small End Diameter.
	/// </summary>
	public partial class SpeciesSortGradeReport : DevExpress.XtraReports.UI.XtraReport
	, IReportHeader<ReadStandHeader>
	, IReportEpilogs<ReadStandHeader>
	, IReportDetails<DTOs.SpeciesLogRecord>
	, IReportLabelsMulti
	, IReportFooter<ComboFooters<SpeciesLogRecord>>
	{
        const string placeholder = "{Xxx}";
        /// <summary>
        /// Set only by the report-type constructor; otherwise it keeps the enum's default value,
        /// which still drives the unit text in MainHeader_BeforePrint.
        /// </summary>
        private LogStockSortGradeType _reportVariantType;

        #region IReportHeader<ReadStandHeader>

        public List<DTOs.ReadStandHeader> Header { get; set; }

        #endregion IReportHeader<ReadStandHeader>

        #region IReportEpilogs<ReadStandHeader>

        //Uses the same Header class for both Header and Epilog:
        public List<DTOs.ReadStandHeader> Epilog { get; set; }

        #endregion IReportEpilogs<ReadStandHeader>

        #region IReportDetails<SpeciesLogRecord>

        public List<DTOs.SpeciesLogRecord> Details { get; set; }

        #endregion IReportDetails<SpeciesLogRecord>

        #region IReportLabelsMulti

        public object[] LabelSets { get; set; }

		#endregion IReportLabelsMulti

		#region IReportFooter<ComboFooters<SpeciesLogRecord>>

		public ComboFooters<SpeciesLogRecord> Footers { get; set; }

        #endregion IReportFooter<ComboFooters<SpeciesLogRecord>>

		// Cast the 'labels' as the expected reference Types:
		public Db_Two2.ClassesLogDia[] DiaLabels { get; set; }
		public Db_Two2.ClassesLogLength[] LenLabels { get; set; }

        public SpeciesSortGradeReport()
		{
			InitializeComponent();

			// Must follow InitializeComponent, because buildEpilog reads EpilogHeader's controls
			// and adds labels to epilogBand.
			buildEpilog();
		}

		/// <summary>
		/// this() runs first, so the layout and epilog row exist before the variant is chosen; a
		/// report type matching neither case leaves the variant and Name unchanged.
		/// </summary>
		public SpeciesSortGradeReport(Common.ReportTypes rt) : this()
		{
			switch(rt)
			{
				case Common.ReportTypes.SpeciesSortGradeMbf: //20:
					_reportVariantType = LogStockSortGradeType.Mbf;
					Name = GetType().Name + "Mbf"; break;

				case Common.ReportTypes.SpeciesSortGradeCcf: //21:
					_reportVariantType = LogStockSortGradeType.Ccf;
					Name = GetType().Name + "Ccf"; break;
			}
		}

		/// <summary>
		/// Builds the epilog detail row from the EpilogHeader's controls, adds it to the epilogBand and positions its labels.
		/// </summary>
		public void buildEpilog()
		{
			if(IsDisposed)
				return;

			// Derives one row of labels and their widths from the epilog header's controls, so
			// each epilog column lines up under its heading.
			var detailValues = BuildEpilogDetails.buildDetailRow(EpilogHeader.AllControls<XRControl>());

			epilogBand.Controls.AddRange(detailValues.labels);
            BuildEpilogDetails.applyPositions(detailValues.labels, detailValues.widths);

        }

        private void EpilogReport_DataSourceDemanded(object sender, EventArgs e)
		{
			if(sender is DetailReportBand band)
				band.DataSource = Epilog;
		}

		private void EpilogReport_BeforePrint(object sender, CancelEventArgs e)
		{
			// MainGroupHeader repeats on every page, so it is hidden here to keep it off the
			// epilog pages.
			MainGroupHeader.Visible = false;

            // A null or empty Epilog makes the lifted comparison false, which hides the whole
            // epilog.
            EpilogReport.Visible = Epilog?.Count > 0;
        }

        /// <summary>
        /// Fills the unit placeholders of the header texts and the diameter/length class column headers.
        /// </summary>

        private void MainHeader_BeforePrint(object sender, CancelEventArgs e)
        {
            // spg is always the other variant. For Mbf: reportName "Mbf", spgOption "Ccf", unit
            // "BdFt"; so "% Net {2}" becomes "% Net BdFt" and the title's "{0} by" becomes "Mbf
            // by".
            LogStockSortGradeType spg = (_reportVariantType == LogStockSortGradeType.Mbf) ? LogStockSortGradeType.Ccf : LogStockSortGradeType.Mbf;
            string reportName = _reportVariantType.ToString();
            string spgOption = spg.ToString();
            string unit = _reportVariantType == LogStockSortGradeType.Mbf ? "BdFt" : "CuFt";

            // The formatted text is written back, so on later pages no {n} placeholders remain and
            // re-formatting leaves the text as it is.
            xrXxxTitle.Text = string.Format(xrXxxTitle.Text, reportName, spgOption, unit);
            xrXxxPercentNetMiniColHdr.Text = string.Format(xrXxxPercentNetMiniColHdr.Text, reportName, spgOption, unit);
            xrXxxMultiMiniPerAcre.Text = string.Format(xrXxxMultiMiniPerAcre.Text, reportName, spgOption, unit);
            xrXxxTotalNetColHdr.Text = string.Format(xrXxxTotalNetColHdr.Text, reportName, spgOption, unit);
            xrXxxMultiPercentOfNetMini.Text = string.Format(xrXxxMultiPercentOfNetMini.Text, reportName, spgOption, unit);
            xrXxxAvgMiniPerLog.Text = string.Format(xrXxxAvgMiniPerLog.Text, reportName, spgOption, unit);
            // The epilog title is filled here because the main header prints before the epilog
            // does.
            xrlEpilogXxxTitle.Text = string.Format(xrlEpilogXxxTitle.Text, reportName, spgOption, unit);

            // The first label set is taken as diameter classes; a missing set or a different array
            // type gives null, and the designer's default headers stay.
            DiaLabels = (LabelSets is null || LabelSets.Length == 0) ? null : (LabelSets[0] as Db_Two2.ClassesLogDia[]);
            LenLabels = (LabelSets?.Length > 1) ? (LabelSets![1] as Db_Two2.ClassesLogLength[]) : null;


            if(DiaLabels is not null)
            {
                int nC = DiaLabels.Length;

                // Only the first eight classes get columns, and unused columns are blanked; for
                // example, five classes leave xrClass6 to xrClass8 empty.
                xrClass1.Text = nC > 0 ? cvtColHeader(DiaLabels[0]) : "";
                xrClass2.Text = nC > 1 ? cvtColHeader(DiaLabels[1]) : "";
                xrClass3.Text = nC > 2 ? cvtColHeader(DiaLabels[2]) : "";
                xrClass4.Text = nC > 3 ? cvtColHeader(DiaLabels[3]) : "";
                xrClass5.Text = nC > 4 ? cvtColHeader(DiaLabels[4]) : "";
                xrClass6.Text = nC > 5 ? cvtColHeader(DiaLabels[5]) : "";
                xrClass7.Text = nC > 6 ? cvtColHeader(DiaLabels[6]) : "";
                xrClass8.Text = nC > 7 ? cvtColHeader(DiaLabels[7]) : "";
            }

            if(LenLabels is not null)
            {
                int nC = LenLabels.Length;

                xrLenClass1.Text = nC > 0 ? cvtColHeader(LenLabels[0]) : "";
                xrLenClass2.Text = nC > 1 ? cvtColHeader(LenLabels[1]) : "";
                xrLenClass3.Text = nC > 2 ? cvtColHeader(LenLabels[2]) : "";
                xrLenClass4.Text = nC > 3 ? cvtColHeader(LenLabels[3]) : "";
                xrLenClass5.Text = nC > 4 ? cvtColHeader(LenLabels[4]) : "";
                xrLenClass6.Text = nC > 5 ? cvtColHeader(LenLabels[5]) : "";
                xrLenClass7.Text = nC > 6 ? cvtColHeader(LenLabels[6]) : "";
                xrLenClass8.Text = nC > 7 ? cvtColHeader(LenLabels[7]) : "";
            }
        }

		private string cvtColHeader(ClassesLogDia dia)
		{
			// An Upper of zero or less marks an open-ended class: Lower 30, Upper 0 gives "30+",
			// and Lower 8, Upper 11 gives "8-11".
			return (dia.Upper > 0) ? $"{dia.Lower}-{dia.Upper}" : $"{dia.Lower}+";
		}

		private string cvtColHeader(ClassesLogLength len)
		{
			return (len.Upper > 0) ? $"{len.Lower}-{len.Upper}" : $"{len.Lower}+";
		}

        /// <summary>
        /// Hands the details, class counts and footers to the subreport before it prints.
        /// </summary>
        private void xrSubreport1_BeforePrint(object sender, CancelEventArgs e)
		{
			if(sender is not XRSubreport rptsub)
				return;

			// Details are assigned before the type check, so any subreport source receives them.
			rptsub.ReportSource.DataSource = Details;

			if(rptsub.ReportSource is not SpeciesSortGradeSubReport target)
				return;

			// DiaLabels and LenLabels come from MainHeader_BeforePrint, since the group header
			// prints ahead of this detail band; if they are null, the counts fall to 0.
			target.nDiaClasses = DiaLabels?.Length ?? 0;
			target.nLenClasses = LenLabels?.Length ?? 0;
			target.Footers = Footers;
        }

        private void LogStockSortGradeReport_DataSourceDemanded(object sender, EventArgs e)
		{
			// Restores the header that EpilogReport_BeforePrint hid, so each new render starts
			// with it visible.
			MainGroupHeader.Visible = true;
			if(sender is XtraReport report)
				report.DataSource = Header;
		}
	}
}
