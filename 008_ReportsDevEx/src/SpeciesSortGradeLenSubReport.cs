/*
 * Fills a DevExpress sub-report that lists summary rows grouped at two levels, with up to eight
 * diameter-class columns. Each row's diameter-class labels are set by xrlClass_BeforePrint, which
 * uses the label's Tag as a column ordinal and blanks any ordinal at or beyond nDiaClasses. The
 * footers compute no totals: they copy precomputed figures from Footers, which the caller sets
 * along with nDiaClasses before printing. Detail_BeforePrint stores each row's SummaryKey so that
 * the inner group footer can find the matching inner summary, while the outer footer always reads
 * the single outer summary. Every number is formatted so that zero or missing values print blank.
 */
using DevExpress.XtraReports.UI;
using DTOs;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Common;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraPrinting;

namespace Reports_DevEx 
{
    public partial class SpeciesSortGradeLenSubReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// SummaryKey of the most recently printed detail row, kept as a string.
        /// GroupFooter2_BeforePrint uses it to pick its summary, so it holds the key of the last
        /// row in the group that is closing.
        /// </summary>
        private string _currentkey;
        /// <summary>
        /// Container for designer components. Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        private DevExpress.XtraReports.UI.XRLabel xrlSortCode;
        private DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.UI.XRLabel xrlGradeCode;
        private DevExpress.XtraReports.UI.XRLabel xrlGrossVolume;
        private DevExpress.XtraReports.UI.XRLabel xrlClass1;
        private DevExpress.XtraReports.UI.XRLabel xrlClass4;
        private DevExpress.XtraReports.UI.XRLabel xrlClass3;
        private DevExpress.XtraReports.UI.XRLabel xrlPercentDefect;
        private DevExpress.XtraReports.UI.XRLabel xrlPercentTotal;
        private DevExpress.XtraReports.UI.XRLabel xrlClass0;
        private DevExpress.XtraReports.UI.XRLabel xrlClass2;
        private DevExpress.XtraReports.UI.XRLabel xrlClass6;
        private DevExpress.XtraReports.UI.XRLabel xrlClass7;
        private DevExpress.XtraReports.UI.XRLabel xrlClass5;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesSumGross;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesPercentClass8;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesPercentClass7;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesPercentClass3;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesPercentClass1;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesPercentTotal;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesSumNet;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesDefect;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesPercentClass4;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesPercentClass5;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesPercentClass2;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesPercentClass6;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass6;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass2;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass5;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass4;
        private DevExpress.XtraReports.UI.XRLabel xrStandDefect;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumNet;
        private DevExpress.XtraReports.UI.XRLabel xrLabel37;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass1;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass3;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass7;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass8;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumGross;
        private DevExpress.XtraReports.UI.XRLabel xrlNetVolume;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabelBlank;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private System.Windows.Forms.BindingSource binding;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        private DevExpress.XtraReports.UI.XRLabel xrLabel61;
        private DevExpress.XtraReports.UI.XRLabel xrXxxGrossColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrLabel63;
        private DevExpress.XtraReports.UI.XRLabel xrXxxPercentDef;
        private DevExpress.XtraReports.UI.XRLabel xrClass3;
        private DevExpress.XtraReports.UI.XRLabel xrClass4;
        private DevExpress.XtraReports.UI.XRLabel xrClass7;
        private DevExpress.XtraReports.UI.XRLabel xrClass6;
        private DevExpress.XtraReports.UI.XRLabel xrXxxNetColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrXxxPercentTotalColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrClass1;
        private DevExpress.XtraReports.UI.XRLabel xrClass2;
        private DevExpress.XtraReports.UI.XRLabel xrClass5;
        private DevExpress.XtraReports.UI.XRLabel xrClass8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrXxxMultiColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrYyyTotalNetColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrTotalTons;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrXxxAvgMiniPerLog;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrCuFtPerMbf;
        private DevExpress.XtraReports.UI.XRLabel xrXxxTonsByXxx;
        private DevExpress.XtraReports.UI.XRLabel xrCuFtPerLen;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel45;
        private DevExpress.XtraReports.UI.XRLabel xrLabel44;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
        private DevExpress.XtraReports.UI.XRLabel xrLabel42;
        private DevExpress.XtraReports.UI.XRLabel xrLabel41;
        private DevExpress.XtraReports.UI.XRLabel xrLabel40;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRLabel xrLabel38;
        private DevExpress.XtraReports.UI.XRLabel xrLabel16;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.XRLabel xrStandMiniPerLineal;
        private DevExpress.XtraReports.UI.XRLabel xrStandTonsPerVol;
        private DevExpress.XtraReports.UI.XRLabel xrStandMiniPerAltVol;
        private DevExpress.XtraReports.UI.XRLabel xrStandLpa;
        private DevExpress.XtraReports.UI.XRLabel xrStandMiniPerLog;
        private DevExpress.XtraReports.UI.XRLabel xrStandAvgDia;
        private DevExpress.XtraReports.UI.XRLabel xrStandLogLen;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumDiaMetrics;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumTons;
        private DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumAltNet;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesMiniPerLineal;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesTonsPerVol;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesMiniPerAltVol;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesLpa;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesMiniPerLog;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesAvgDia;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesLogLen;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesSumDiaMetrics;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesLogLenClass;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesSumTons;
        private DevExpress.XtraReports.UI.XRLabel xrSpeciesSumAltNet;
        private DevExpress.XtraReports.UI.XRLabel xrLabel35;
        private DevExpress.XtraReports.UI.XRLabel xrLabel34;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.XRLabel xrLabel32;
        private DevExpress.XtraReports.UI.XRLabel xrLabel31;
        private DevExpress.XtraReports.UI.XRLabel xrLabel30;
        private DevExpress.XtraReports.UI.XRLabel xrLabel29;
        private DevExpress.XtraReports.UI.XRLabel xrLabel28;
        private DevExpress.XtraReports.UI.XRLabel xrLabel27;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel22;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.FormattingRule hideDefPercentIfEmpty;

        /// <summary>
        /// Precomputed footer data supplied by the caller: inner_sumry holds one record per inner
        /// group, matched by SummaryKey, and outer_sumry holds the record for the outer footer. If
        /// it is null, both footer handlers return without changing their labels.
        /// </summary>
        public ComboFooters<SpeciesLogRecord> Footers { get; set; }

        /// <summary>
        /// Count of diameter-class columns in use. Ordinals 0 to nDiaClasses-1 are filled and
        /// higher ones print blank, so values above 8 add nothing beyond the eight labels per band.
        /// </summary>
        public int nDiaClasses { get; set; }

        public SpeciesSortGradeLenSubReport()
        {
            InitializeComponent();
        }
        private void SpeciesSortGradeSubReport_BeforePrint(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Runs for each detail row before the group footers that follow it, which is what lets the
        /// inner footer rely on _currentkey. A row with no SummaryKey stores null.
        /// </summary>
        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
            _currentkey = GetCurrentColumnValue("SummaryKey")?.ToString();

        }
        private void GroupFooter2_BeforePrint(object sender, CancelEventArgs e)
        {
            // Matches by comparing string forms of the keys, so a record whose key prints the same
            // text as the row's key will match. If several records match, the first one wins. A
            // null inner_sumry, or no match, yields null.
            var f = Footers?.inner_sumry?.Where(x => x.SummaryKey.ToString() == _currentkey).FirstOrDefault();

            // With no matching summary the labels are left as they are rather than cleared.
            if (f == null)
            {
                return;
            }

            // The custom format "#,###" adds group separators and drops decimals, e.g. 12345.6
            // prints as "12,346". A zero value prints as an empty string.
            xrSpeciesSumGross.Text = string.Format("{0:#,###}", f.GrossVolume);

            // special format for percent defect, blank when zero
            xrSpeciesDefect.Text = f.DefectPercent != 0 ? string.Format("{0:0.0}", f.DefectPercent) : "";
            xrSpeciesSumNet.Text = string.Format("{0:#,###}", f.NetVolume);
            // Same blank-on-zero rule as the defect percent, e.g. 12.34 prints as "12.3".
            xrSpeciesPercentTotal.Text = f.PercentTotal != 0 ? string.Format("{0:0.0}", f.PercentTotal) : "";
            // Each class column takes index i only when nDiaClasses > i. Otherwise the null passed
            // to formatEntry blanks it. DiaMetrics must have at least min(nDiaClasses, 8) entries,
            // since only a null array is guarded, not its length. For example, with nDiaClasses =
            // 3, classes 1 to 3 show and classes 4 to 8 are blank.
            xrSpeciesPercentClass1.Text = formatEntry(nDiaClasses > 0 ? f.DiaMetrics?[0] : null, "{0:0.0}");
            xrSpeciesPercentClass2.Text = formatEntry(nDiaClasses > 1 ? f.DiaMetrics?[1] : null, "{0:0.0}");
            xrSpeciesPercentClass3.Text = formatEntry(nDiaClasses > 2 ? f.DiaMetrics?[2] : null, "{0:0.0}");
            xrSpeciesPercentClass4.Text = formatEntry(nDiaClasses > 3 ? f.DiaMetrics?[3] : null, "{0:0.0}");
            xrSpeciesPercentClass5.Text = formatEntry(nDiaClasses > 4 ? f.DiaMetrics?[4] : null, "{0:0.0}");
            xrSpeciesPercentClass6.Text = formatEntry(nDiaClasses > 5 ? f.DiaMetrics?[5] : null, "{0:0.0}");
            xrSpeciesPercentClass7.Text = formatEntry(nDiaClasses > 6 ? f.DiaMetrics?[6] : null, "{0:0.0}");
            xrSpeciesPercentClass8.Text = formatEntry(nDiaClasses > 7 ? f.DiaMetrics?[7] : null, "{0:0.0}");
            xrSpeciesSumAltNet.Text = string.Format("{0:#,###}", f.NetAltVolume);
            xrSpeciesSumTons.Text = string.Format("{0:#,###}", f.NetTons);
            // "{0:#}" rounds to a whole number with no separators, e.g. 15.6 prints as "16".
            xrSpeciesLogLen.Text = formatEntry(f.fLogLen, "{0:#}");

            // "#0.0" keeps one leading digit and one decimal, e.g. 0.45 prints as "0.5". Values of
            // zero or below are blanked before formatting.
            xrSpeciesAvgDia.Text = formatEntry(f.AvgTopDia, "{0:#0.0}");
            xrSpeciesMiniPerLog.Text = formatEntry(f.MiniVolPerLog, "{0:#}");
            // Three fixed decimals with group separators, e.g. 1234.5 prints as "1,234.500".
            xrSpeciesLpa.Text = formatEntry(f.Lpa, "{0:#,##0.000}");
            xrSpeciesMiniPerAltVol.Text = formatEntry(f.CuFtPerMbf, "{0:#}");
            xrSpeciesTonsPerVol.Text = formatEntry(f.TonsPerVol, "{0:0.0}");
            xrSpeciesMiniPerLineal.Text = formatEntry(f.CuFtPerLen, "{0:0.0}");
        }

        /// <summary>
        /// Fills the outer footer from the single outer_sumry record. It does not look at
        /// _currentkey, so every outer footer shows the same figures.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, CancelEventArgs e)
        {
            var f = Footers?.outer_sumry;
            if (f == null)
            {
                return;
            }
            xrStandSumGross.Text = string.Format("{0:#,###}", f.GrossVolume);
            // Blank when zero, otherwise one decimal, as in the inner footer.
            xrStandDefect.Text = f.DefectPercent != 0 ? string.Format("{0:0.0}", f.DefectPercent) : "";
            xrStandSumNet.Text = string.Format("{0:#,###}", f.NetVolume);
            // Uses the same nDiaClasses guard as the inner footer. Indices below min(nDiaClasses,
            // 8) must exist in outer_sumry.DiaMetrics.
            xrStandSumClass1.Text = formatEntry(nDiaClasses > 0 ? f.DiaMetrics?[0] : null, "{0:0.0}");
            xrStandSumClass2.Text = formatEntry(nDiaClasses > 1 ? f.DiaMetrics?[1] : null, "{0:0.0}");
            xrStandSumClass3.Text = formatEntry(nDiaClasses > 2 ? f.DiaMetrics?[2] : null, "{0:0.0}");
            xrStandSumClass4.Text = formatEntry(nDiaClasses > 3 ? f.DiaMetrics?[3] : null, "{0:0.0}");
            xrStandSumClass5.Text = formatEntry(nDiaClasses > 4 ? f.DiaMetrics?[4] : null, "{0:0.0}");
            xrStandSumClass6.Text = formatEntry(nDiaClasses > 5 ? f.DiaMetrics?[5] : null, "{0:0.0}");
            xrStandSumClass7.Text = formatEntry(nDiaClasses > 6 ? f.DiaMetrics?[6] : null, "{0:0.0}");
            xrStandSumClass8.Text = formatEntry(nDiaClasses > 7 ? f.DiaMetrics?[7] : null, "{0:0.0}");
            xrStandSumAltNet.Text = string.Format("{0:#,###}", f.NetAltVolume);
            xrStandSumTons.Text = string.Format("{0:#,###}", f.NetTons);
            // The rest of this band reuses the inner footer's formats, so a zero, negative or null
            // value in any of these fields prints blank.
            xrStandLogLen.Text = formatEntry(f.fLogLen, "{0:#}");

            xrStandAvgDia.Text = formatEntry(f.AvgTopDia, "{0:#0.0}");
            xrStandMiniPerLog.Text = formatEntry(f.MiniVolPerLog, "{0:#}");
            xrStandLpa.Text = formatEntry(f.Lpa, "{0:#,##0.000}");
            xrStandMiniPerAltVol.Text = formatEntry(f.CuFtPerMbf, "{0:#}");
            xrStandTonsPerVol.Text = formatEntry(f.TonsPerVol, "{0:0.0}");
            xrStandMiniPerLineal.Text = formatEntry(f.CuFtPerLen, "{0:0.0}");
        }

        /// <summary>
        /// Turns an optional number into label text. A value greater than zero is formatted with
        /// the given pattern, which defaults to one decimal. Null, zero and negative values all
        /// give an empty string.
        /// </summary>
        private string formatEntry(float? val, string formatstring = "{0:0.0}")
        {
            {
                // With a float? the comparison is lifted, so null > 0 is false and takes the empty
                // branch. For example, 3.14159 with the default pattern gives "3.1", and -2 gives
                // "".
                return val > 0 ? string.Format(formatstring, val) : string.Empty;
            }
        }

        /// <summary>
        /// hide/show the diameter class columns based on value in Tag field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xrlClass_BeforePrint(object sender, CancelEventArgs e)
        {
            // The same handler serves every diameter-class label. Senders that are not report
            // controls are ignored.
            var label = sender as XRControl;
            if (label == null) {
                return;
            }

            // The Tag is cast to string, so each label using this handler needs a string Tag. A
            // Tag that yields no ordinal leaves the label's text unchanged.
            var ordinal = ((string)label.Tag).parse_i();
            if (!ordinal.HasValue) {
                return;
            }

            // Columns past the active class count are cleared for every row, e.g. with nDiaClasses
            // = 5 the labels tagged 5, 6 and 7 print empty.
            if (ordinal >= nDiaClasses) {
                label.Text = string.Empty;
                return;
            }

            // Reads the row's DiaMetrics through the binding. If the column is missing or is not a
            // float?[], the as-cast gives null and the label prints blank. A non-null array must
            // be longer than the ordinal.
            var metrics = GetCurrentColumnValue("DiaMetrics") as float?[];
            label.Text = formatEntry(metrics?[ordinal.Value]);
            

            return;
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base report
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
