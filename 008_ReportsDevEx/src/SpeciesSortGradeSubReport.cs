/*
 * Fills the group footer labels of a DevExpress sub-report from precomputed summary records, not
 * from report-side summaries. Footers supplies inner records keyed by SummaryKey and one outer
 * record. The detail band records the current row's key, and GroupFooter2 later uses that key to
 * pick its record, so detail rows must print before that footer. GroupFooter1 prints the single
 * outer record. Both footers and the shared class-label handler use nDiaClasses and nLenClasses to
 * blank class columns beyond the configured count, and they format numbers through formatEntry,
 * which blanks zero and missing values.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.ComponentModel;
using System.Windows.Forms;
using DTOs;
using Drawing = System.Drawing;
using Common;

namespace Reports_DevEx
{
	public partial class SpeciesSortGradeSubReport : XtraReport
	{
		/// <summary>
		/// Key of the most recently printed detail row, written by Detail_BeforePrint and read by
		/// GroupFooter2_BeforePrint; it stays null until a detail row prints.
		/// </summary>
		String _currentkey;

		/// <summary>
		/// These are designer-created bands and labels; the handlers below only rewrite label Text
		/// at print time.
		/// </summary>
		private IContainer components;
		private DetailBand Detail;
		private TopMarginBand TopMargin;
		private BottomMarginBand BottomMargin;
		private XRLabel xrLabel25;
		private XRLabel xrlSortCode;
		private XRLabel xrlGradeCode;
		private XRLabel xrlGrossVolume;
		private XRLabel xrlClassD1;
		private XRLabel xrlClassD4;
		private XRLabel xrlClassD3;
		private XRLabel xrlPercentDefect;
		private XRLabel xrlPercentTotal;
		private XRLabel xrlClassD0;
		private XRLabel xrlClassD2;
		private XRLabel xrlClassD6;
		private XRLabel xrlClassD7;
		private XRLabel xrlClassD5;
		private GroupHeaderBand GroupHeader1;
		private GroupHeaderBand GroupHeader2;
		private GroupFooterBand GroupFooter1;
		private GroupFooterBand GroupFooter2;
		private XRLabel xrLabel2;
		private XRLabel xrSpeciesSumGrossMini;
		private XRLabel xrSpeciesPercentClass8;
		private XRLabel xrSpeciesPercentClass7;
		private XRLabel xrSpeciesPercentClass3;
		private XRLabel xrSpeciesPercentClass1;
		private XRLabel xrSpeciesSumNet;
		private XRLabel xrSpeciesDefect;
		private XRLabel xrSpeciesPercentClass4;
		private XRLabel xrSpeciesPercentClass5;
		private XRLabel xrSpeciesPercentClass2;
		private XRLabel xrSpeciesPercentClass6;
		private XRLabel xrStandSumClass6;
		private XRLabel xrStandSumClass2;
		private XRLabel xrStandSumClass5;
		private XRLabel xrStandSumClass4;
		private XRLabel xrStandDefect;
		private XRLabel xrStandSumNet;
		private XRLabel xrLabel37;
		private XRLabel xrStandSumClass1;
		private XRLabel xrStandSumClass3;
		private XRLabel xrStandSumClass7;
		private XRLabel xrStandSumClass8;
		private XRLabel xrStandSumGrossMini;
		private XRLabel xrlNetVolume;
		private XRLabel xrLabel9;
		private XRLabel xrLabelBlank;
		private XRLabel xrLabel10;
		private BindingSource binding;
		private XRLabel xrLabel13;
		private XRLabel xrLabel45;
		private XRLabel xrLabel42;
		private XRLabel xrLabel41;
		private XRLabel xrLabel40;
		private XRLabel xrLabel39;
		private XRLabel xrStandMiniPerLineal;
		private XRLabel xrStandLpa;
		private XRLabel xrStandMiniPerLog;
		private XRLabel xrStandAvgDia;
		private XRLabel xrStandLogLen;
		private XRLabel xrSpeciesMiniPerLineal;
		private XRLabel xrSpeciesLpa;
		private XRLabel xrSpeciesMiniPerLog;
		private XRLabel xrSpeciesAvgDia;
		private XRLabel xrSpeciesLogLen;
		private FormattingRule hideDefPercentIfEmpty;
		private XRLabel xrLabel15;
		private XRLabel xrlClassL1;
		private XRLabel xrlClassL0;
		private XRLabel xrlClassL3;
		private XRLabel xrlClassL2;
		private XRLabel xrlClassL4;
		private XRLabel xrlClassL6;
		private XRLabel xrlClassL5;
		private XRLabel xrlClassL7;
		private XRLabel xrSpeciesSumNetMini;
		private XRLabel xrStandSumNetMini;
		private XRLabel xrStandLenSumClass1;
		private XRLabel xrStandLenSumClass3;
		private XRLabel xrStandLenSumClass2;
		private XRLabel xrStandLenSumClass5;
		private XRLabel xrStandLenSumClass4;
		private XRLabel xrStandLenSumClass7;
		private XRLabel xrStandLenSumClass6;
		private XRLabel xrStandLenSumClass8;
		private XRLabel xrSpeciesLenPercentClass6;
		private XRLabel xrSpeciesLenPercentClass7;
		private XRLabel xrSpeciesLenPercentClass4;
		private XRLabel xrSpeciesLenPercentClass5;
		private XRLabel xrSpeciesLenPercentClass2;
		private XRLabel xrSpeciesLenPercentClass3;
		private XRLabel xrSpeciesLenPercentClass1;
		private XRLabel xrSpeciesLenPercentClass8;
		private XRLabel xrLabel11;
		private XRLabel xrCuFtPerLen;
		private XRLabel xrLabel1;
		private XRLabel xrLabel7;
		private XRLabel xrXxxAvgMiniPerLog;
		private XRLabel xrLabel5;
		private XRLabel xrLabel3;
		private XRLabel xrClass8;
		private XRLabel xrClass5;
		private XRLabel xrClass2;
		private XRLabel xrClass1;
		private XRLabel xrXxxPercentNetMiniColHdr;
		private XRLabel xrXxxTotalNetColHdr;
		private XRLabel xrClass6;
		private XRLabel xrClass7;
		private XRLabel xrClass4;
		private XRLabel xrClass3;
		private XRLabel xrPercentDef;
		private XRLabel xrGrossColHdr;
		private XRLabel xrLabel61;
		private XRLabel xrLabel60;
		private XRLabel xrXxxMultiPercentOfNetMini;
		private XRLabel xrNetColHdr;
		private XRLabel xrXxxMultiMiniPerAcre;
		private XRLabel xrLabel4;
		private XRLabel xrLabel14;
		private XRLabel xrLabel6;
		private XRLabel xrLenClass8;
		private XRLabel xrLenClass7;
		private XRLabel xrLenClass6;
		private XRLabel xrLenClass5;
		private XRLabel xrLenClass4;
		private XRLabel xrLenClass3;
		private XRLabel xrLenClass2;
		private XRLabel xrLenClass1;

		/// <summary>
		/// inner_sumry is searched by SummaryKey for GroupFooter2, and outer_sumry fills
		/// GroupFooter1. When Footers is null, both footers return without changing any label.
		/// </summary>
		public ComboFooters<SpeciesLogRecord> Footers { get; set; }

        /// <summary>
        /// Class index i is filled only when the count exceeds i, so a count of 3 fills classes 1
        /// to 3 and blanks 4 to 8; counts above 8 have no extra labels.
        /// </summary>
        public int nDiaClasses { get; set; }
        public int nLenClasses { get; set; }

        public SpeciesSortGradeSubReport()
		{
			InitializeComponent();
		}

        private void SpeciesSortGradeSubReport_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

		private void Detail_BeforePrint(object sender, CancelEventArgs e)
		{
			_currentkey = GetCurrentColumnValue("SummaryKey")?.ToString(); // capture the SummaryKey for the current detail record (used to filter the footer to the correct record)
		}

		/// <summary>
		/// Group footers print after the detail rows they close, so _currentkey holds the key of
		/// the last detail row printed.
		/// </summary>
		private void GroupFooter2_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var row = Footers?.inner_sumry?.Where(x => x.SummaryKey.ToString() == _currentkey).FirstOrDefault();	// filter on the captured SummaryKey from the Detail
			// A null key or an unmatched record leaves every label holding whatever text it
			// already had.
			if (row == null) return;   // nothing to print
			// A zero defect percent prints blank; otherwise it prints with one decimal, so 12.34
			// prints as 12.3.
			xrSpeciesDefect.Text = row.DefectPercent == 0 ? "" : String.Format("{0:0.0}", row.DefectPercent);
			// The all-# pattern prints zero as an empty string and groups thousands, so 1234567
			// prints as 1,234,567.
			xrSpeciesSumGrossMini.Text = string.Format("{0:#,###}", row.GrossMiniVolume);
			xrSpeciesSumNetMini.Text = string.Format("{0:#,###}", row.NetMiniVolume);
			xrSpeciesSumNet.Text = string.Format("{0:#,###}", row.NetVolume);

            // The cast is needed because Footers is typed on SpeciesLogRecord while the class
            // metrics live on ComputesSpeciesLogRecord; a record of any other type throws
            // InvalidCastException. A null DiaMetrics prints blank, but a non-null array must hold
            // at least min(nDiaClasses, 8) entries or the index throws.
            xrSpeciesPercentClass1.Text = formatEntry(nDiaClasses <= 0 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[0]);
            xrSpeciesPercentClass2.Text = formatEntry(nDiaClasses <= 1 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[1]);
            xrSpeciesPercentClass3.Text = formatEntry(nDiaClasses <= 2 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[2]);
            xrSpeciesPercentClass4.Text = formatEntry(nDiaClasses <= 3 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[3]);
            xrSpeciesPercentClass5.Text = formatEntry(nDiaClasses <= 4 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[4]);
            xrSpeciesPercentClass6.Text = formatEntry(nDiaClasses <= 5 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[5]);
            xrSpeciesPercentClass7.Text = formatEntry(nDiaClasses <= 6 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[6]);
            xrSpeciesPercentClass8.Text = formatEntry(nDiaClasses <= 7 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[7]);

            // Length classes follow the same rule, gated by nLenClasses and read from LenMetrics.
            xrSpeciesLenPercentClass1.Text = formatEntry(nLenClasses <= 0 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[0]);
			xrSpeciesLenPercentClass2.Text = formatEntry(nLenClasses <= 1 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[1]);
			xrSpeciesLenPercentClass3.Text = formatEntry(nLenClasses <= 2 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[2]);
			xrSpeciesLenPercentClass4.Text = formatEntry(nLenClasses <= 3 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[3]);
			xrSpeciesLenPercentClass5.Text = formatEntry(nLenClasses <= 4 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[4]);
			xrSpeciesLenPercentClass6.Text = formatEntry(nLenClasses <= 5 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[5]);
			xrSpeciesLenPercentClass7.Text = formatEntry(nLenClasses <= 6 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[6]);
			xrSpeciesLenPercentClass8.Text = formatEntry(nLenClasses <= 7 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[7]);

			// Averages go through formatEntry with their own patterns, so a zero or missing value
			// prints blank rather than 0.
			xrSpeciesLogLen.Text = formatEntry(((ComputesSpeciesLogRecord)row).fLogLen, "{0:#}");
			xrSpeciesAvgDia.Text = formatEntry(row.AvgTopDia, "{0:#0.0}");
			xrSpeciesMiniPerLog.Text = formatEntry(row.MiniVolPerLog, "{0:#}");
			xrSpeciesMiniPerLineal.Text = formatEntry(row.CuFtPerLen, "{0:#0.0}");
			// Lpa keeps three decimals with grouping, so 1234.5678 prints as 1,234.568.
			xrSpeciesLpa.Text = formatEntry(((ComputesSpeciesLogRecord)row).Lpa, "{0:#,##0.000}");
		}

		/// <summary>
		/// Uses the same formats, casts and class gating as GroupFooter2_BeforePrint, but reads the
		/// single outer record with no key lookup.
		/// </summary>
		private void GroupFooter1_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var row = Footers?.outer_sumry;
			if (row == null) return; // nothing to print

			xrStandDefect.Text = row.DefectPercent == 0 ? "" : String.Format("{0:0.0}", row.DefectPercent);
			xrStandSumGrossMini.Text = string.Format("{0:#,###}", row.GrossMiniVolume);
			xrStandSumNetMini.Text = string.Format("{0:#,###}", row.NetMiniVolume);
			xrStandSumNet.Text = string.Format("{0:#,###}", row.NetVolume);

            xrStandSumClass1.Text = formatEntry(nDiaClasses <= 0 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[0]);
			xrStandSumClass2.Text = formatEntry(nDiaClasses <= 1 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[1]);
			xrStandSumClass3.Text = formatEntry(nDiaClasses <= 2 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[2]);
			xrStandSumClass4.Text = formatEntry(nDiaClasses <= 3 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[3]);
			xrStandSumClass5.Text = formatEntry(nDiaClasses <= 4 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[4]);
			xrStandSumClass6.Text = formatEntry(nDiaClasses <= 5 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[5]);
			xrStandSumClass7.Text = formatEntry(nDiaClasses <= 6 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[6]);
			xrStandSumClass8.Text = formatEntry(nDiaClasses <= 7 ? null : ((ComputesSpeciesLogRecord)row).DiaMetrics?[7]);

			xrStandLenSumClass1.Text = formatEntry(nLenClasses <= 0 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[0]);
			xrStandLenSumClass2.Text = formatEntry(nLenClasses <= 1 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[1]);
			xrStandLenSumClass3.Text = formatEntry(nLenClasses <= 2 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[2]);
			xrStandLenSumClass4.Text = formatEntry(nLenClasses <= 3 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[3]);
			xrStandLenSumClass5.Text = formatEntry(nLenClasses <= 4 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[4]);
			xrStandLenSumClass6.Text = formatEntry(nLenClasses <= 5 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[5]);
			xrStandLenSumClass7.Text = formatEntry(nLenClasses <= 6 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[6]);
			xrStandLenSumClass8.Text = formatEntry(nLenClasses <= 7 ? null : ((ComputesSpeciesLogRecord)row).LenMetrics?[7]);

			xrStandLogLen.Text = formatEntry(((ComputesSpeciesLogRecord)row).fLogLen, "{0:#}");
			xrStandAvgDia.Text = formatEntry(row.AvgTopDia, "{0:#0.0}");
			xrStandMiniPerLog.Text = formatEntry(row.MiniVolPerLog, "{0:#}");
			xrStandMiniPerLineal.Text = formatEntry(row.CuFtPerLen, "{0:#0.0}");
			xrStandLpa.Text = formatEntry(((ComputesSpeciesLogRecord)row).Lpa, "{0:#,##0.000}");
		}

		/// <summary>
		/// Formats an optional value with the given pattern, which defaults to a whole number.
		/// </summary>
		private string formatEntry(Single? val, string formatstring = "{0:0}") {
			// A lifted comparison with null is false, so null, zero and negative values all return
			// an empty string; 12.34 with "{0:#0.0}" returns "12.3".
			return val > 0 ? string.Format(formatstring, val) : string.Empty;
		}

        /// <summary>
        /// Shared handler for class labels whose Tag holds a zero-based class index; unlike the
        /// footers, it reads DiaMetrics from the current data row rather than from a summary
        /// record.
        /// </summary>
        private void xrlClass_BeforePrint(object sender, CancelEventArgs e)
        {
            var lbl = sender as XRControl;
            if (lbl == null) return; 
            var i = ConvertExtensions.parse_i((string)lbl.Tag); // get the class index from the tag
            // A tag that yields no index leaves the label's text unchanged.
            if (!i.HasValue) return; 

            // Indexes at or beyond the configured count are blanked before the row is read, so
            // with nDiaClasses of 4, a tag of 4 prints nothing.
            if (i >= nDiaClasses)
            {
                lbl.Text = string.Empty;
                return;
            }
            // The as-cast gives null if the column isn't a Single?[], and formatEntry then prints
            // blank; a tag of 2 shows the third metric rounded to a whole number.
            var DiaMetrics = GetCurrentColumnValue("DiaMetrics") as Single?[]; // grab the diametrics of the current (outer) row
            lbl.Text = formatEntry(DiaMetrics?[(int)i], "{0:0}"); // get and format the value we want from the current data row
        }
    }
}
