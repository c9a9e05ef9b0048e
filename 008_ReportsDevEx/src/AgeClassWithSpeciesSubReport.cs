/*
 * Prints a landscape table with one row per age-class record, grouped first by StandId and then by
 * SpeciesCode, with a totals footer for each stand group. The grid is laid out in
 * InitializeComponent, and its detail row is bound to fields of
 * DTOs.ComputesSpeciesAgeClassRecord. The eight species-percent cells in each row have no binding;
 * xrlClass_BeforePrint fills them at print time by using each label's Tag as an index into the
 * row's PercentBySpecies array. GroupFooter1_BeforePrint writes every footer value from the
 * Footers object. The caller must set Footers and nClasses before printing, because both handlers
 * read them and indexes at or above nClasses print blank.
 */
using System;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
namespace Reports_DevEx {
    public class AgeClassWithSpeciesSubReport : XtraReport {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        /// <summary>
        /// Despite its name, this label is bound to Acres and uses the {0:n2} format.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlSortCode;
        /// <summary>
        /// Despite its name, this label is bound to nStands.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlGrossVolume;
        /// <summary>
        /// This is one of the eight unbound species cells in the detail row. Tag "1" makes it show
        /// PercentBySpecies[1], so it sits under the second header column.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlClass1;
        private DevExpress.XtraReports.UI.XRLabel xrlClass4;
        private DevExpress.XtraReports.UI.XRLabel xrlClass3;
        private DevExpress.XtraReports.UI.XRLabel xrlPercentTotal;
        private DevExpress.XtraReports.UI.XRLabel xrlClass0;
        private DevExpress.XtraReports.UI.XRLabel xrlClass2;
        private DevExpress.XtraReports.UI.XRLabel xrlClass6;
        private DevExpress.XtraReports.UI.XRLabel xrlClass7;
        private DevExpress.XtraReports.UI.XRLabel xrlClass5;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        /// <summary>
        /// Footer species cells run from xrStandSumClass1 to xrStandSumClass8. Cell N shows
        /// Footers.sumry.PercentBySpecies[N-1], lining up under header xrClassN and detail
        /// xrlClass(N-1).
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass6;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass2;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass5;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass4;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass1;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass3;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass7;
        private DevExpress.XtraReports.UI.XRLabel xrStandSumClass8;
        private DevExpress.XtraReports.UI.XRLabel xrlNetVolume;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private System.Windows.Forms.BindingSource binding;
        private DevExpress.XtraReports.UI.XRLabel xrLabel45;
        private DevExpress.XtraReports.UI.XRLabel xrLabel44;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
        private DevExpress.XtraReports.UI.XRLabel xrLabel41;
        private DevExpress.XtraReports.UI.XRLabel xrLabel40;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRLabel xrLabel38;
        private DevExpress.XtraReports.UI.XRLabel xrStandTotalMbf;
        private DevExpress.XtraReports.UI.XRLabel xrStandTotalCcf;
        private DevExpress.XtraReports.UI.XRLabel xrStandNetBdFtPa;
        private DevExpress.XtraReports.UI.XRLabel xrStandTpa;
        private DevExpress.XtraReports.UI.XRLabel xrStandNetCuFtPa;
        private DevExpress.XtraReports.UI.XRLabel xrStandAvgHt;
        private DevExpress.XtraReports.UI.XRLabel xrStandQmDbh;
        private DevExpress.XtraReports.UI.XRLabel xrStandPercentAcres;
        private DevExpress.XtraReports.UI.XRLabel xrStandSI;
        private DevExpress.XtraReports.UI.XRLabel xrStandNumStands;
        private DevExpress.XtraReports.UI.FormattingRule hideDefPercentIfEmpty;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        private DevExpress.XtraReports.UI.XRLabel xrLabel61;
        private DevExpress.XtraReports.UI.XRLabel xrXxxGrossColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrLabel63;
        private DevExpress.XtraReports.UI.XRLabel xrXxxPercentDef;
        private DevExpress.XtraReports.UI.XRLabel xrXxxNetColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrXxxPercentTotalColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrYyyTotalNetColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrTotalTons;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrClass1;
        private DevExpress.XtraReports.UI.XRLabel xrClass4;
        private DevExpress.XtraReports.UI.XRLabel xrClass7;
        private DevExpress.XtraReports.UI.XRLabel xrClass6;
        private DevExpress.XtraReports.UI.XRLabel xrClass3;
        private DevExpress.XtraReports.UI.XRLabel xrClass2;
        private DevExpress.XtraReports.UI.XRLabel xrClass5;
        private DevExpress.XtraReports.UI.XRLabel xrClass8;
        private DevExpress.XtraReports.UI.XRLabel xrXxxMultiColHdr;
        private DevExpress.XtraReports.UI.XRLabel xrLabel36;
        private DevExpress.XtraReports.UI.XRLabel xrStandBapa;
        private DevExpress.XtraReports.UI.XRLabel xrStandAcres;
        private DevExpress.XtraReports.UI.XRLabel xrAcresTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrPercentTotal;
        private DevExpress.XtraReports.UI.XRLabel xrPercentNs;
        private DevExpress.XtraReports.UI.XRLabel xrPercentNt;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrAcresNt;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrAcresNs;
        private DevExpress.XtraReports.UI.XRLabel xrAcresGrown;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrPercentGrown;

        /// <summary>
        /// Holds the totals written into every stand footer. If it is null, the footer handler
        /// leaves the labels as the designer set them.
        /// </summary>
        public DTOs.ComputesSpeciesAgeClassFooter Footers { get; set; }

        /// <summary>
        /// Sets how many species columns carry data. Both the detail handler and the footer handler
        /// blank any column whose zero-based index is at or above this value.
        /// </summary>
        public int nClasses { get; set; }

        public AgeClassWithSpeciesSubReport() {
            InitializeComponent();
        }                       

        private void AgeClassWithSpeciesSubReport_BeforePrint(object sender, CancelEventArgs e) {

        }

        private void Detail_BeforePrint(object sender, CancelEventArgs e) {

        }

        /// <summary>
        /// Runs before each level-1 footer, one per StandId group, and sets Text directly on each
        /// label. Every group therefore shows the same Footers values.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, CancelEventArgs e) {
            DTOs.ComputesSpeciesAgeClassFooter f = this.Footers;
            if (f == null) { return; }

            this.xrStandAcres.Text = string.Format("{0:#,###.00}", f.sumry.Acres);
            this.xrStandPercentAcres.Text = string.Format("{0:#,###.0}", f.sumry.PercentAcres);
            this.xrStandNumStands.Text = string.Format("{0:#,###}", f.sumry.nStands);
            this.xrStandSI.Text = string.Format("{0:#,###}", f.sumry.Metrics.SiteIndex);
            // Trees, basal area, QM DBH and height go through formatEntry, so zero or missing
            // values print blank. The string.Format lines print zero differently: with the "#,###"
            // pattern every digit is optional, so 0 prints as an empty string.
            this.xrStandTpa.Text = this.formatEntry(f.sumry.Metrics.StandTpa, "{0:#,###.0}");
            this.xrStandBapa.Text = this.formatEntry(f.sumry.Metrics.Bapa, "{0:#,###.0}");
            // The cast makes the value fit formatEntry's float? parameter.
            this.xrStandQmDbh.Text = this.formatEntry((float?)f.sumry.Metrics.QMDbh, "{0:#,###.0}");
            this.xrStandAvgHt.Text = this.formatEntry(f.sumry.Metrics.ComputedHeight, "{0:#}");
            this.xrStandNetCuFtPa.Text = string.Format("{0:#,###}", f.sumry.Metrics.CuFtPa);
            this.xrStandNetBdFtPa.Text = string.Format("{0:#,###}", f.sumry.Metrics.BdFtPa);
            this.xrStandTotalCcf.Text = string.Format("{0:#,###}", f.sumry.Metrics.TotalCcf);
            this.xrStandTotalMbf.Text = string.Format("{0:#,###}", f.sumry.Metrics.TotalMbf);

            // This guard plus ?. turns unused columns and a null array into null, which
            // formatEntry prints as blank. For example, with nClasses = 3 the first three cells
            // show indexes 0 to 2 and the other five are blank.
            this.xrStandSumClass1.Text = this.formatEntry(this.nClasses > 0 ? f.sumry.PercentBySpecies?[0] : null, "{0:0.0}");
            this.xrStandSumClass2.Text = this.formatEntry(this.nClasses > 1 ? f.sumry.PercentBySpecies?[1] : null, "{0:0.0}");
            this.xrStandSumClass3.Text = this.formatEntry(this.nClasses > 2 ? f.sumry.PercentBySpecies?[2] : null, "{0:0.0}");
            this.xrStandSumClass4.Text = this.formatEntry(this.nClasses > 3 ? f.sumry.PercentBySpecies?[3] : null, "{0:0.0}");
            this.xrStandSumClass5.Text = this.formatEntry(this.nClasses > 4 ? f.sumry.PercentBySpecies?[4] : null, "{0:0.0}");
            this.xrStandSumClass6.Text = this.formatEntry(this.nClasses > 5 ? f.sumry.PercentBySpecies?[5] : null, "{0:0.0}");
            this.xrStandSumClass7.Text = this.formatEntry(this.nClasses > 6 ? f.sumry.PercentBySpecies?[6] : null, "{0:0.0}");
            this.xrStandSumClass8.Text = this.formatEntry(this.nClasses > 7 ? f.sumry.PercentBySpecies?[7] : null, "{0:0.0}");

            // With "#,###.00", a value of 1234.567 prints as "1,234.57".
            this.xrAcresNs.Text = string.Format("{0:#,###.00}", f.NsAcres);
            this.xrAcresNt.Text = string.Format("{0:#,###.00}", f.NtAcres);
            this.xrAcresGrown.Text = string.Format("{0:#,###.00}", f.GrownAcres);
            this.xrAcresTotal.Text = string.Format("{0:#,###.00}", f.TotalAcres);

            this.xrPercentNs.Text = string.Format("{0:#,###.0}", f.NsPercent);
            this.xrPercentNt.Text = string.Format("{0:#,###.0}", f.NtPercent);
            this.xrPercentGrown.Text = string.Format("{0:#,###.0}", f.GrownPercent);
            // The total-acres percent is fixed at 100 rather than computed, and prints as "100.0".
            this.xrPercentTotal.Text = string.Format("{0:#,###.0}", 100);
        }

        /// <summary>
        /// Format entry, but hide if zero, null, or invalid
        /// </summary>
        /// <param name="val"></param>
        /// <param name="formatstring"></param>
        /// <returns></returns>
        private string formatEntry(float? val, string formatstring = "{0:0.0}") {
            // Null, zero, negative and NaN values all return an empty string, because NaN > 0 is
            // false. A value of 0.04 with "{0:0.0}" is not hidden and prints as "0.0".
            if ((val == null) || !(val > 0)) { return string.Empty; }
            return string.Format(formatstring, val);
        }

        /// <summary>
        /// This handler is shared by detail labels xrlClass0 to xrlClass7. It runs once per label
        /// per detail row, and the label's Tag string gives the array index.
        /// </summary>
        private void xrlClass_BeforePrint(object sender, CancelEventArgs e) {
            DevExpress.XtraReports.UI.XRControl lbl = sender as DevExpress.XtraReports.UI.XRControl;
            if (lbl == null) { return; }

            // If the Tag cannot be parsed to a number, the label keeps its existing text.
            int? idx = Common.ConvertExtensions.parse_i((string)lbl.Tag);
            if (idx == null) { return; }

            // Columns past the species count are blanked. For example, with nClasses = 5 the
            // labels tagged 5, 6 and 7 are cleared.
            if (idx >= this.nClasses) { lbl.Text = string.Empty; return; }

            var xx = this.GetCurrentColumnValue("AgeUpper");
            // If the current row's PercentBySpecies is missing or is not a float?[] array, the
            // result is null and the cell prints blank.
            var _DTOs = this.GetCurrentColumnValue("PercentBySpecies") as float?[];
            lbl.Text = this.formatEntry(_DTOs?[idx.Value], "{0:0.0}");
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the BindingSource, before the
        /// base report cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. GroupHeader1 (level 1) groups by StandId and pairs with GroupFooter1.
        /// GroupHeader2 (level 0) groups by SpeciesCode with zero height. Both headers are hidden,
        /// so the header text shows only if they are made visible. Header xrClassN sits at the same
        /// x position as detail xrlClass(N-1); for example, "DF" at x=715 sits above Tag "0". The
        /// report's DataSource is a BindingSource typed to the record DTO, so field names in the
        /// bindings must match that type's properties.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary7 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary8 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary9 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary10 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary11 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary12 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary13 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary14 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary15 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary16 = new DevExpress.XtraReports.UI.XRSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel43 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel36 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel45 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel44 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel41 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel40 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel38 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlSortCode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGrossVolume = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlNetVolume = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPercentTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClass0 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.hideDefPercentIfEmpty = new DevExpress.XtraReports.UI.FormattingRule();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrLabel60 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel61 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxGrossColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel63 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxPercentDef = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxPercentTotalColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrYyyTotalNetColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTotalTons = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrClass8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrXxxMultiColHdr = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrAcresGrown = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPercentGrown = new DevExpress.XtraReports.UI.XRLabel();
            this.xrAcresTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPercentTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPercentNs = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPercentNt = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrAcresNt = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrAcresNs = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandAcres = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandBapa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandTotalMbf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandTotalCcf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandNetBdFtPa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandTpa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandNetCuFtPa = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandAvgHt = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandQmDbh = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandPercentAcres = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSI = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandNumStands = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrStandSumClass8 = new DevExpress.XtraReports.UI.XRLabel();
            this.binding = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.binding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel43,
            this.xrLabel36,
            this.xrLabel45,
            this.xrLabel44,
            this.xrLabel41,
            this.xrLabel40,
            this.xrLabel39,
            this.xrLabel38,
            this.xrLabel25,
            this.xrlSortCode,
            this.xrlGrossVolume,
            this.xrlClass1,
            this.xrlClass4,
            this.xrlClass3,
            this.xrlNetVolume,
            this.xrlPercentTotal,
            this.xrlClass0,
            this.xrlClass2,
            this.xrlClass6,
            this.xrlClass7,
            this.xrlClass5});
            this.Detail.HeightF = 17.00004F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrLabel43
            // 
            this.xrLabel43.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel43.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.StandTpa")});
            this.xrLabel43.LocationFloat = new DevExpress.Utils.PointFloat(235F, 0F);
            this.xrLabel43.Name = "xrLabel43";
            this.xrLabel43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel43.SizeF = new System.Drawing.SizeF(65F, 16.99998F);
            this.xrLabel43.StylePriority.UseBorders = false;
            this.xrLabel43.StylePriority.UseTextAlignment = false;
            this.xrLabel43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel43.TextFormatString = "{0:n1}";
            // 
            // xrLabel36
            // 
            this.xrLabel36.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.CuFtPa")});
            this.xrLabel36.LocationFloat = new DevExpress.Utils.PointFloat(445.0001F, 0F);
            this.xrLabel36.Name = "xrLabel36";
            this.xrLabel36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel36.SizeF = new System.Drawing.SizeF(59.99963F, 16.99998F);
            this.xrLabel36.StylePriority.UseTextAlignment = false;
            this.xrLabel36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel36.TextFormatString = "{0:#,#}";
            // 
            // xrLabel45
            // 
            this.xrLabel45.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TotalMbf")});
            this.xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(639.9999F, 0F);
            this.xrLabel45.Name = "xrLabel45";
            this.xrLabel45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel45.SizeF = new System.Drawing.SizeF(75F, 16.99998F);
            this.xrLabel45.StylePriority.UseTextAlignment = false;
            this.xrLabel45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel45.TextFormatString = "{0:#,#}";
            // 
            // xrLabel44
            // 
            this.xrLabel44.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrLabel44.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.TotalCcf")});
            this.xrLabel44.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 0F);
            this.xrLabel44.Name = "xrLabel44";
            this.xrLabel44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel44.SizeF = new System.Drawing.SizeF(75F, 16.99998F);
            this.xrLabel44.StylePriority.UseBorders = false;
            this.xrLabel44.StylePriority.UseTextAlignment = false;
            this.xrLabel44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel44.TextFormatString = "{0:#,#}";
            // 
            // xrLabel41
            // 
            this.xrLabel41.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.QMDbh")});
            this.xrLabel41.LocationFloat = new DevExpress.Utils.PointFloat(364.9999F, 0F);
            this.xrLabel41.Name = "xrLabel41";
            this.xrLabel41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel41.SizeF = new System.Drawing.SizeF(40.00003F, 16.99998F);
            this.xrLabel41.StylePriority.UseTextAlignment = false;
            this.xrLabel41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel41.TextFormatString = "{0:n1}";
            // 
            // xrLabel40
            // 
            this.xrLabel40.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.Height")});
            this.xrLabel40.LocationFloat = new DevExpress.Utils.PointFloat(404.9999F, 6.357829E-05F);
            this.xrLabel40.Name = "xrLabel40";
            this.xrLabel40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel40.SizeF = new System.Drawing.SizeF(40F, 16.99998F);
            this.xrLabel40.StylePriority.UseTextAlignment = false;
            this.xrLabel40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel40.TextFormatString = "{0:#,#}";
            // 
            // xrLabel39
            // 
            this.xrLabel39.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.Bapa")});
            this.xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(300F, 0F);
            this.xrLabel39.Name = "xrLabel39";
            this.xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel39.SizeF = new System.Drawing.SizeF(64.99991F, 16.99998F);
            this.xrLabel39.StylePriority.UseTextAlignment = false;
            this.xrLabel39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel39.TextFormatString = "{0:n1}";
            // 
            // xrLabel38
            // 
            this.xrLabel38.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel38.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.SiteIndex")});
            this.xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(200F, 6.357829E-05F);
            this.xrLabel38.Name = "xrLabel38";
            this.xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel38.SizeF = new System.Drawing.SizeF(35F, 16.99998F);
            this.xrLabel38.StylePriority.UseBorders = false;
            this.xrLabel38.StylePriority.UseTextAlignment = false;
            this.xrLabel38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel38.TextFormatString = "{0:#,#}";
            // 
            // xrLabel25
            // 
            this.xrLabel25.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AgeClass")});
            this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel25.SizeF = new System.Drawing.SizeF(75F, 16.99998F);
            this.xrLabel25.StylePriority.UseTextAlignment = false;
            this.xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlSortCode
            // 
            this.xrlSortCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Acres")});
            this.xrlSortCode.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.xrlSortCode.Name = "xrlSortCode";
            this.xrlSortCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSortCode.SizeF = new System.Drawing.SizeF(59.99997F, 16.99998F);
            this.xrlSortCode.StylePriority.UseTextAlignment = false;
            this.xrlSortCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlSortCode.TextFormatString = "{0:n2}";
            // 
            // xrlGrossVolume
            // 
            this.xrlGrossVolume.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrlGrossVolume.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "nStands")});
            this.xrlGrossVolume.LocationFloat = new DevExpress.Utils.PointFloat(170F, 6.357829E-05F);
            this.xrlGrossVolume.Name = "xrlGrossVolume";
            this.xrlGrossVolume.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlGrossVolume.SizeF = new System.Drawing.SizeF(29.99998F, 16.99998F);
            this.xrlGrossVolume.StylePriority.UseBorders = false;
            this.xrlGrossVolume.StylePriority.UseTextAlignment = false;
            this.xrlGrossVolume.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlGrossVolume.TextFormatString = "{0:#,#}";
            // 
            // xrlClass1
            // 
            this.xrlClass1.LocationFloat = new DevExpress.Utils.PointFloat(749.9999F, 3.147125E-05F);
            this.xrlClass1.Name = "xrlClass1";
            this.xrlClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClass1.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClass1.StylePriority.UseTextAlignment = false;
            this.xrlClass1.Tag = "1";
            this.xrlClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClass1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClass4
            // 
            this.xrlClass4.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClass4.BorderWidth = 1F;
            this.xrlClass4.LocationFloat = new DevExpress.Utils.PointFloat(855F, 3.147125E-05F);
            this.xrlClass4.Name = "xrlClass4";
            this.xrlClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClass4.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClass4.StylePriority.UseBorders = false;
            this.xrlClass4.StylePriority.UseBorderWidth = false;
            this.xrlClass4.StylePriority.UseTextAlignment = false;
            this.xrlClass4.Tag = "4";
            this.xrlClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClass4.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClass3
            // 
            this.xrlClass3.LocationFloat = new DevExpress.Utils.PointFloat(820F, 3.147125E-05F);
            this.xrlClass3.Name = "xrlClass3";
            this.xrlClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClass3.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClass3.StylePriority.UseTextAlignment = false;
            this.xrlClass3.Tag = "3";
            this.xrlClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClass3.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlNetVolume
            // 
            this.xrlNetVolume.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Metrics.BdFtPa")});
            this.xrlNetVolume.LocationFloat = new DevExpress.Utils.PointFloat(505.0001F, 6.357829E-05F);
            this.xrlNetVolume.Name = "xrlNetVolume";
            this.xrlNetVolume.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlNetVolume.SizeF = new System.Drawing.SizeF(59.99976F, 16.99998F);
            this.xrlNetVolume.StylePriority.UseTextAlignment = false;
            this.xrlNetVolume.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlNetVolume.TextFormatString = "{0:#,#}";
            // 
            // xrlPercentTotal
            // 
            this.xrlPercentTotal.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrlPercentTotal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PercentAcres")});
            this.xrlPercentTotal.LocationFloat = new DevExpress.Utils.PointFloat(135.0001F, 6.357829E-05F);
            this.xrlPercentTotal.Name = "xrlPercentTotal";
            this.xrlPercentTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlPercentTotal.SizeF = new System.Drawing.SizeF(34.99991F, 16.99998F);
            this.xrlPercentTotal.StylePriority.UseBorders = false;
            this.xrlPercentTotal.StylePriority.UseTextAlignment = false;
            this.xrlPercentTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlPercentTotal.TextFormatString = "{0:n1}";
            // 
            // xrlClass0
            // 
            this.xrlClass0.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClass0.LocationFloat = new DevExpress.Utils.PointFloat(714.9999F, 3.147125E-05F);
            this.xrlClass0.Name = "xrlClass0";
            this.xrlClass0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClass0.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClass0.StylePriority.UseBorders = false;
            this.xrlClass0.StylePriority.UseTextAlignment = false;
            this.xrlClass0.Tag = "0";
            this.xrlClass0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClass0.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClass2
            // 
            this.xrlClass2.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClass2.LocationFloat = new DevExpress.Utils.PointFloat(784.9999F, 3.147125E-05F);
            this.xrlClass2.Name = "xrlClass2";
            this.xrlClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClass2.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClass2.StylePriority.UseBorders = false;
            this.xrlClass2.StylePriority.UseTextAlignment = false;
            this.xrlClass2.Tag = "2";
            this.xrlClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClass2.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClass6
            // 
            this.xrlClass6.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrlClass6.LocationFloat = new DevExpress.Utils.PointFloat(925F, 3.147125E-05F);
            this.xrlClass6.Name = "xrlClass6";
            this.xrlClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClass6.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClass6.StylePriority.UseBorders = false;
            this.xrlClass6.StylePriority.UseTextAlignment = false;
            this.xrlClass6.Tag = "6";
            this.xrlClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClass6.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClass7
            // 
            this.xrlClass7.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.xrlClass7.LocationFloat = new DevExpress.Utils.PointFloat(960.0001F, 3.178914E-05F);
            this.xrlClass7.Name = "xrlClass7";
            this.xrlClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClass7.SizeF = new System.Drawing.SizeF(39.99939F, 17F);
            this.xrlClass7.StylePriority.UseBorders = false;
            this.xrlClass7.StylePriority.UseTextAlignment = false;
            this.xrlClass7.Tag = "7";
            this.xrlClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClass7.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // xrlClass5
            // 
            this.xrlClass5.LocationFloat = new DevExpress.Utils.PointFloat(890F, 3.178914E-05F);
            this.xrlClass5.Name = "xrlClass5";
            this.xrlClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlClass5.SizeF = new System.Drawing.SizeF(35F, 17F);
            this.xrlClass5.StylePriority.UseTextAlignment = false;
            this.xrlClass5.Tag = "5";
            this.xrlClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrlClass5.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrlClass_BeforePrint);
            // 
            // hideDefPercentIfEmpty
            // 
            this.hideDefPercentIfEmpty.Condition = "IsNull([DefectPercent]) || ([DefectPercent] == 0)";
            this.hideDefPercentIfEmpty.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.hideDefPercentIfEmpty.Name = "hideDefPercentIfEmpty";
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 1.666641F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel60,
            this.xrLabel61,
            this.xrXxxGrossColHdr,
            this.xrLabel63,
            this.xrXxxPercentDef,
            this.xrXxxNetColHdr,
            this.xrXxxPercentTotalColHdr,
            this.xrLabel1,
            this.xrLabel5,
            this.xrYyyTotalNetColHdr,
            this.xrTotalTons,
            this.xrLabel6,
            this.xrLabel7,
            this.xrLabel8,
            this.xrLabel11,
            this.xrClass1,
            this.xrClass4,
            this.xrClass7,
            this.xrClass6,
            this.xrClass3,
            this.xrClass2,
            this.xrClass5,
            this.xrClass8,
            this.xrXxxMultiColHdr});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("StandId", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 50.0007F;
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Visible = false;
            // 
            // xrLabel60
            // 
            this.xrLabel60.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel60.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel60.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel60.Name = "xrLabel60";
            this.xrLabel60.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel60.SizeF = new System.Drawing.SizeF(75F, 50F);
            this.xrLabel60.StylePriority.UseBorders = false;
            this.xrLabel60.StylePriority.UseFont = false;
            this.xrLabel60.StylePriority.UsePadding = false;
            this.xrLabel60.StylePriority.UseTextAlignment = false;
            this.xrLabel60.Text = "Age Class";
            this.xrLabel60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel61
            // 
            this.xrLabel61.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel61.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel61.LocationFloat = new DevExpress.Utils.PointFloat(135F, 0F);
            this.xrLabel61.Name = "xrLabel61";
            this.xrLabel61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel61.SizeF = new System.Drawing.SizeF(35F, 50F);
            this.xrLabel61.StylePriority.UseBorders = false;
            this.xrLabel61.StylePriority.UseFont = false;
            this.xrLabel61.StylePriority.UseTextAlignment = false;
            this.xrLabel61.Text = "% Ac";
            this.xrLabel61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxGrossColHdr
            // 
            this.xrXxxGrossColHdr.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrXxxGrossColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxGrossColHdr.LocationFloat = new DevExpress.Utils.PointFloat(364.9999F, 20F);
            this.xrXxxGrossColHdr.Name = "xrXxxGrossColHdr";
            this.xrXxxGrossColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrXxxGrossColHdr.SizeF = new System.Drawing.SizeF(40F, 30F);
            this.xrXxxGrossColHdr.StylePriority.UseBorders = false;
            this.xrXxxGrossColHdr.StylePriority.UseFont = false;
            this.xrXxxGrossColHdr.StylePriority.UsePadding = false;
            this.xrXxxGrossColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxGrossColHdr.Text = "QM DBH";
            this.xrXxxGrossColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel63
            // 
            this.xrLabel63.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel63.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel63.LocationFloat = new DevExpress.Utils.PointFloat(200F, 0.0001983643F);
            this.xrLabel63.Name = "xrLabel63";
            this.xrLabel63.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel63.SizeF = new System.Drawing.SizeF(35F, 50F);
            this.xrLabel63.StylePriority.UseBorders = false;
            this.xrLabel63.StylePriority.UseFont = false;
            this.xrLabel63.StylePriority.UseTextAlignment = false;
            this.xrLabel63.Text = "50 SI";
            this.xrLabel63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxPercentDef
            // 
            this.xrXxxPercentDef.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrXxxPercentDef.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxPercentDef.LocationFloat = new DevExpress.Utils.PointFloat(404.9999F, 20.00001F);
            this.xrXxxPercentDef.Name = "xrXxxPercentDef";
            this.xrXxxPercentDef.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrXxxPercentDef.SizeF = new System.Drawing.SizeF(40F, 30F);
            this.xrXxxPercentDef.StylePriority.UseBorders = false;
            this.xrXxxPercentDef.StylePriority.UseFont = false;
            this.xrXxxPercentDef.StylePriority.UsePadding = false;
            this.xrXxxPercentDef.StylePriority.UseTextAlignment = false;
            this.xrXxxPercentDef.Text = "Avg Ht";
            this.xrXxxPercentDef.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxNetColHdr
            // 
            this.xrXxxNetColHdr.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrXxxNetColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(445F, 20F);
            this.xrXxxNetColHdr.Name = "xrXxxNetColHdr";
            this.xrXxxNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxNetColHdr.SizeF = new System.Drawing.SizeF(59.99994F, 30F);
            this.xrXxxNetColHdr.StylePriority.UseBorders = false;
            this.xrXxxNetColHdr.StylePriority.UseFont = false;
            this.xrXxxNetColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxNetColHdr.Text = "Net CuFt";
            this.xrXxxNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxPercentTotalColHdr
            // 
            this.xrXxxPercentTotalColHdr.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrXxxPercentTotalColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxPercentTotalColHdr.LocationFloat = new DevExpress.Utils.PointFloat(504.9999F, 20F);
            this.xrXxxPercentTotalColHdr.Name = "xrXxxPercentTotalColHdr";
            this.xrXxxPercentTotalColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxPercentTotalColHdr.SizeF = new System.Drawing.SizeF(60F, 30F);
            this.xrXxxPercentTotalColHdr.StylePriority.UseBorders = false;
            this.xrXxxPercentTotalColHdr.StylePriority.UseFont = false;
            this.xrXxxPercentTotalColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxPercentTotalColHdr.Text = "Net BdFt";
            this.xrXxxPercentTotalColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(170F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(30F, 50F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "# Stds";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(59.99997F, 50F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Acres";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrYyyTotalNetColHdr
            // 
            this.xrYyyTotalNetColHdr.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrYyyTotalNetColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrYyyTotalNetColHdr.LocationFloat = new DevExpress.Utils.PointFloat(300F, 20F);
            this.xrYyyTotalNetColHdr.Name = "xrYyyTotalNetColHdr";
            this.xrYyyTotalNetColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrYyyTotalNetColHdr.SizeF = new System.Drawing.SizeF(65F, 30F);
            this.xrYyyTotalNetColHdr.StylePriority.UseBorders = false;
            this.xrYyyTotalNetColHdr.StylePriority.UseFont = false;
            this.xrYyyTotalNetColHdr.StylePriority.UseTextAlignment = false;
            this.xrYyyTotalNetColHdr.Text = "BA";
            this.xrYyyTotalNetColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrTotalTons
            // 
            this.xrTotalTons.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTotalTons.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTotalTons.LocationFloat = new DevExpress.Utils.PointFloat(235F, 20F);
            this.xrTotalTons.Name = "xrTotalTons";
            this.xrTotalTons.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTotalTons.SizeF = new System.Drawing.SizeF(65F, 30F);
            this.xrTotalTons.StylePriority.UseBorders = false;
            this.xrTotalTons.StylePriority.UseFont = false;
            this.xrTotalTons.StylePriority.UseTextAlignment = false;
            this.xrTotalTons.Text = "Trees";
            this.xrTotalTons.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 20.0007F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(75F, 30F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Total Ccf";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel7.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(639.9999F, 20.0002F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(75F, 30F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Total Mbf";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel8
            // 
            this.xrLabel8.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel8.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(235F, 0.0001907349F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(329.9999F, 20F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "per Acre Data";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel11
            // 
            this.xrLabel11.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel11.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(714.9999F, 0.0001983643F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(284.9996F, 20F);
            this.xrLabel11.StylePriority.UseBorders = false;
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            this.xrLabel11.Text = "% Species Groups:  T/Ac 0-20, Mbf 21+";
            this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrClass1
            // 
            this.xrClass1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrClass1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass1.LocationFloat = new DevExpress.Utils.PointFloat(715F, 20F);
            this.xrClass1.Name = "xrClass1";
            this.xrClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass1.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass1.StylePriority.UseBorders = false;
            this.xrClass1.StylePriority.UseFont = false;
            this.xrClass1.StylePriority.UseTextAlignment = false;
            this.xrClass1.Text = "DF";
            this.xrClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass4
            // 
            this.xrClass4.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrClass4.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass4.LocationFloat = new DevExpress.Utils.PointFloat(820F, 20F);
            this.xrClass4.Name = "xrClass4";
            this.xrClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass4.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass4.StylePriority.UseBorders = false;
            this.xrClass4.StylePriority.UseFont = false;
            this.xrClass4.StylePriority.UseTextAlignment = false;
            this.xrClass4.Text = "RC";
            this.xrClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass7
            // 
            this.xrClass7.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrClass7.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass7.LocationFloat = new DevExpress.Utils.PointFloat(925F, 20F);
            this.xrClass7.Name = "xrClass7";
            this.xrClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass7.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass7.StylePriority.UseBorders = false;
            this.xrClass7.StylePriority.UseFont = false;
            this.xrClass7.StylePriority.UseTextAlignment = false;
            this.xrClass7.Text = "OH";
            this.xrClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass6
            // 
            this.xrClass6.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrClass6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass6.LocationFloat = new DevExpress.Utils.PointFloat(890F, 20F);
            this.xrClass6.Name = "xrClass6";
            this.xrClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass6.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass6.StylePriority.UseBorders = false;
            this.xrClass6.StylePriority.UseFont = false;
            this.xrClass6.StylePriority.UseTextAlignment = false;
            this.xrClass6.Text = "RA";
            this.xrClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass3
            // 
            this.xrClass3.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrClass3.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass3.LocationFloat = new DevExpress.Utils.PointFloat(785F, 20F);
            this.xrClass3.Name = "xrClass3";
            this.xrClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass3.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass3.StylePriority.UseBorders = false;
            this.xrClass3.StylePriority.UseFont = false;
            this.xrClass3.StylePriority.UseTextAlignment = false;
            this.xrClass3.Text = "WW";
            this.xrClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass2
            // 
            this.xrClass2.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrClass2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass2.LocationFloat = new DevExpress.Utils.PointFloat(750F, 20F);
            this.xrClass2.Name = "xrClass2";
            this.xrClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass2.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass2.StylePriority.UseBorders = false;
            this.xrClass2.StylePriority.UseFont = false;
            this.xrClass2.StylePriority.UseTextAlignment = false;
            this.xrClass2.Text = "WH";
            this.xrClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass5
            // 
            this.xrClass5.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrClass5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass5.LocationFloat = new DevExpress.Utils.PointFloat(855F, 20F);
            this.xrClass5.Name = "xrClass5";
            this.xrClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass5.SizeF = new System.Drawing.SizeF(35F, 30F);
            this.xrClass5.StylePriority.UseBorders = false;
            this.xrClass5.StylePriority.UseFont = false;
            this.xrClass5.StylePriority.UseTextAlignment = false;
            this.xrClass5.Text = "OC";
            this.xrClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrClass8
            // 
            this.xrClass8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrClass8.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrClass8.LocationFloat = new DevExpress.Utils.PointFloat(960F, 20F);
            this.xrClass8.Name = "xrClass8";
            this.xrClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrClass8.SizeF = new System.Drawing.SizeF(40F, 30F);
            this.xrClass8.StylePriority.UseBorders = false;
            this.xrClass8.StylePriority.UseFont = false;
            this.xrClass8.StylePriority.UseTextAlignment = false;
            this.xrClass8.Text = "OTHR";
            this.xrClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrXxxMultiColHdr
            // 
            this.xrXxxMultiColHdr.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrXxxMultiColHdr.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrXxxMultiColHdr.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 0F);
            this.xrXxxMultiColHdr.Name = "xrXxxMultiColHdr";
            this.xrXxxMultiColHdr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrXxxMultiColHdr.SizeF = new System.Drawing.SizeF(150F, 20F);
            this.xrXxxMultiColHdr.StylePriority.UseBorders = false;
            this.xrXxxMultiColHdr.StylePriority.UseFont = false;
            this.xrXxxMultiColHdr.StylePriority.UseTextAlignment = false;
            this.xrXxxMultiColHdr.Text = "Total Volumes";
            this.xrXxxMultiColHdr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("SpeciesCode", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader2.HeightF = 0F;
            this.GroupHeader2.Name = "GroupHeader2";
            this.GroupHeader2.Visible = false;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrAcresGrown,
            this.xrLabel10,
            this.xrPercentGrown,
            this.xrAcresTotal,
            this.xrLabel13,
            this.xrPercentTotal,
            this.xrPercentNs,
            this.xrPercentNt,
            this.xrLabel4,
            this.xrAcresNt,
            this.xrLabel2,
            this.xrAcresNs,
            this.xrStandAcres,
            this.xrStandBapa,
            this.xrStandTotalMbf,
            this.xrStandTotalCcf,
            this.xrStandNetBdFtPa,
            this.xrStandTpa,
            this.xrStandNetCuFtPa,
            this.xrStandAvgHt,
            this.xrStandQmDbh,
            this.xrStandPercentAcres,
            this.xrStandSI,
            this.xrStandNumStands,
            this.xrLabel9,
            this.xrStandSumClass6,
            this.xrStandSumClass2,
            this.xrStandSumClass5,
            this.xrStandSumClass4,
            this.xrStandSumClass1,
            this.xrStandSumClass3,
            this.xrStandSumClass7,
            this.xrStandSumClass8});
            this.GroupFooter1.Level = 1;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.GroupFooter1_BeforePrint);
            // 
            // xrAcresGrown
            // 
            this.xrAcresGrown.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrAcresGrown.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrAcresGrown.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrAcresGrown.LocationFloat = new DevExpress.Utils.PointFloat(75.00014F, 60.00003F);
            this.xrAcresGrown.Name = "xrAcresGrown";
            this.xrAcresGrown.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrAcresGrown.SizeF = new System.Drawing.SizeF(59.99997F, 20F);
            this.xrAcresGrown.StylePriority.UseBorderDashStyle = false;
            this.xrAcresGrown.StylePriority.UseBorders = false;
            this.xrAcresGrown.StylePriority.UseFont = false;
            this.xrAcresGrown.StylePriority.UseTextAlignment = false;
            this.xrAcresGrown.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrAcresGrown.TextFormatString = "{0:n2}";
            // 
            // xrLabel10
            // 
            this.xrLabel10.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel10.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(0.0001373291F, 60.00003F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrLabel10.StylePriority.UseBorderDashStyle = false;
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "Grown";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPercentGrown
            // 
            this.xrPercentGrown.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrPercentGrown.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPercentGrown.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrPercentGrown.LocationFloat = new DevExpress.Utils.PointFloat(135.0002F, 60.00003F);
            this.xrPercentGrown.Name = "xrPercentGrown";
            this.xrPercentGrown.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPercentGrown.SizeF = new System.Drawing.SizeF(34.99977F, 20F);
            this.xrPercentGrown.StylePriority.UseBorderDashStyle = false;
            this.xrPercentGrown.StylePriority.UseBorders = false;
            this.xrPercentGrown.StylePriority.UseFont = false;
            this.xrPercentGrown.StylePriority.UseTextAlignment = false;
            this.xrPercentGrown.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPercentGrown.TextFormatString = "{0:n1}";
            // 
            // xrAcresTotal
            // 
            this.xrAcresTotal.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrAcresTotal.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrAcresTotal.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrAcresTotal.LocationFloat = new DevExpress.Utils.PointFloat(75F, 80.00003F);
            this.xrAcresTotal.Name = "xrAcresTotal";
            this.xrAcresTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrAcresTotal.SizeF = new System.Drawing.SizeF(59.99997F, 20F);
            this.xrAcresTotal.StylePriority.UseBorderDashStyle = false;
            this.xrAcresTotal.StylePriority.UseBorders = false;
            this.xrAcresTotal.StylePriority.UseFont = false;
            this.xrAcresTotal.StylePriority.UseTextAlignment = false;
            this.xrAcresTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrAcresTotal.TextFormatString = "{0:n2}";
            // 
            // xrLabel13
            // 
            this.xrLabel13.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel13.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(0F, 80.00003F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrLabel13.StylePriority.UseBorderDashStyle = false;
            this.xrLabel13.StylePriority.UseBorders = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.Text = "Total Acres";
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPercentTotal
            // 
            this.xrPercentTotal.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrPercentTotal.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPercentTotal.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrPercentTotal.LocationFloat = new DevExpress.Utils.PointFloat(135.0001F, 80.00003F);
            this.xrPercentTotal.Name = "xrPercentTotal";
            this.xrPercentTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPercentTotal.SizeF = new System.Drawing.SizeF(34.99977F, 20F);
            this.xrPercentTotal.StylePriority.UseBorderDashStyle = false;
            this.xrPercentTotal.StylePriority.UseBorders = false;
            this.xrPercentTotal.StylePriority.UseFont = false;
            this.xrPercentTotal.StylePriority.UseTextAlignment = false;
            xrSummary1.FormatString = "{0:#,#}";
            this.xrPercentTotal.Summary = xrSummary1;
            this.xrPercentTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPercentTotal.TextFormatString = "{0:n1}";
            // 
            // xrPercentNs
            // 
            this.xrPercentNs.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrPercentNs.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPercentNs.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrPercentNs.LocationFloat = new DevExpress.Utils.PointFloat(135.0001F, 20.00001F);
            this.xrPercentNs.Name = "xrPercentNs";
            this.xrPercentNs.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPercentNs.SizeF = new System.Drawing.SizeF(34.99977F, 20F);
            this.xrPercentNs.StylePriority.UseBorderDashStyle = false;
            this.xrPercentNs.StylePriority.UseBorders = false;
            this.xrPercentNs.StylePriority.UseFont = false;
            this.xrPercentNs.StylePriority.UseTextAlignment = false;
            this.xrPercentNs.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPercentNs.TextFormatString = "{0:n1}";
            // 
            // xrPercentNt
            // 
            this.xrPercentNt.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrPercentNt.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPercentNt.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrPercentNt.LocationFloat = new DevExpress.Utils.PointFloat(135.0001F, 40.00003F);
            this.xrPercentNt.Name = "xrPercentNt";
            this.xrPercentNt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPercentNt.SizeF = new System.Drawing.SizeF(34.99977F, 20F);
            this.xrPercentNt.StylePriority.UseBorderDashStyle = false;
            this.xrPercentNt.StylePriority.UseBorders = false;
            this.xrPercentNt.StylePriority.UseFont = false;
            this.xrPercentNt.StylePriority.UseTextAlignment = false;
            this.xrPercentNt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPercentNt.TextFormatString = "{0:n1}";
            // 
            // xrLabel4
            // 
            this.xrLabel4.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel4.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 40.00003F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrLabel4.StylePriority.UseBorderDashStyle = false;
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "NT Timber";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrAcresNt
            // 
            this.xrAcresNt.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrAcresNt.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrAcresNt.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrAcresNt.LocationFloat = new DevExpress.Utils.PointFloat(75F, 40.00003F);
            this.xrAcresNt.Name = "xrAcresNt";
            this.xrAcresNt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrAcresNt.SizeF = new System.Drawing.SizeF(59.99997F, 20F);
            this.xrAcresNt.StylePriority.UseBorderDashStyle = false;
            this.xrAcresNt.StylePriority.UseBorders = false;
            this.xrAcresNt.StylePriority.UseFont = false;
            this.xrAcresNt.StylePriority.UseTextAlignment = false;
            this.xrAcresNt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrAcresNt.TextFormatString = "{0:n2}";
            // 
            // xrLabel2
            // 
            this.xrLabel2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 20.00001F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrLabel2.StylePriority.UseBorderDashStyle = false;
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "NS Timber";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrAcresNs
            // 
            this.xrAcresNs.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrAcresNs.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrAcresNs.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrAcresNs.LocationFloat = new DevExpress.Utils.PointFloat(75F, 20.00001F);
            this.xrAcresNs.Name = "xrAcresNs";
            this.xrAcresNs.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrAcresNs.SizeF = new System.Drawing.SizeF(59.99997F, 20F);
            this.xrAcresNs.StylePriority.UseBorderDashStyle = false;
            this.xrAcresNs.StylePriority.UseBorders = false;
            this.xrAcresNs.StylePriority.UseFont = false;
            this.xrAcresNs.StylePriority.UseTextAlignment = false;
            this.xrAcresNs.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrAcresNs.TextFormatString = "{0:n2}";
            // 
            // xrStandAcres
            // 
            this.xrStandAcres.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandAcres.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandAcres.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandAcres.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.xrStandAcres.Name = "xrStandAcres";
            this.xrStandAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandAcres.SizeF = new System.Drawing.SizeF(59.99997F, 20F);
            this.xrStandAcres.StylePriority.UseBorderDashStyle = false;
            this.xrStandAcres.StylePriority.UseBorders = false;
            this.xrStandAcres.StylePriority.UseFont = false;
            this.xrStandAcres.StylePriority.UseTextAlignment = false;
            this.xrStandAcres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandAcres.TextFormatString = "{0:n2}";
            // 
            // xrStandBapa
            // 
            this.xrStandBapa.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandBapa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandBapa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandBapa.LocationFloat = new DevExpress.Utils.PointFloat(300F, 0F);
            this.xrStandBapa.Name = "xrStandBapa";
            this.xrStandBapa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandBapa.SizeF = new System.Drawing.SizeF(64.99976F, 20F);
            this.xrStandBapa.StylePriority.UseBorderDashStyle = false;
            this.xrStandBapa.StylePriority.UseBorders = false;
            this.xrStandBapa.StylePriority.UseFont = false;
            this.xrStandBapa.StylePriority.UseTextAlignment = false;
            this.xrStandBapa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandBapa.TextFormatString = "{0:n1}";
            // 
            // xrStandTotalMbf
            // 
            this.xrStandTotalMbf.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandTotalMbf.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandTotalMbf.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandTotalMbf.LocationFloat = new DevExpress.Utils.PointFloat(639.9999F, 0F);
            this.xrStandTotalMbf.Name = "xrStandTotalMbf";
            this.xrStandTotalMbf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandTotalMbf.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrStandTotalMbf.StylePriority.UseBorderDashStyle = false;
            this.xrStandTotalMbf.StylePriority.UseBorders = false;
            this.xrStandTotalMbf.StylePriority.UseFont = false;
            this.xrStandTotalMbf.StylePriority.UseTextAlignment = false;
            xrSummary2.FormatString = "{0:#,#}";
            this.xrStandTotalMbf.Summary = xrSummary2;
            this.xrStandTotalMbf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandTotalMbf.TextFormatString = "{0:#,#}";
            // 
            // xrStandTotalCcf
            // 
            this.xrStandTotalCcf.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandTotalCcf.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrStandTotalCcf.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandTotalCcf.LocationFloat = new DevExpress.Utils.PointFloat(564.9999F, 0F);
            this.xrStandTotalCcf.Name = "xrStandTotalCcf";
            this.xrStandTotalCcf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandTotalCcf.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrStandTotalCcf.StylePriority.UseBorderDashStyle = false;
            this.xrStandTotalCcf.StylePriority.UseBorders = false;
            this.xrStandTotalCcf.StylePriority.UseFont = false;
            this.xrStandTotalCcf.StylePriority.UseTextAlignment = false;
            xrSummary3.FormatString = "{0:#,#}";
            this.xrStandTotalCcf.Summary = xrSummary3;
            this.xrStandTotalCcf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandTotalCcf.TextFormatString = "{0:#,#}";
            // 
            // xrStandNetBdFtPa
            // 
            this.xrStandNetBdFtPa.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandNetBdFtPa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandNetBdFtPa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandNetBdFtPa.LocationFloat = new DevExpress.Utils.PointFloat(504.9998F, 0F);
            this.xrStandNetBdFtPa.Name = "xrStandNetBdFtPa";
            this.xrStandNetBdFtPa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandNetBdFtPa.SizeF = new System.Drawing.SizeF(60.00003F, 20F);
            this.xrStandNetBdFtPa.StylePriority.UseBorderDashStyle = false;
            this.xrStandNetBdFtPa.StylePriority.UseBorders = false;
            this.xrStandNetBdFtPa.StylePriority.UseFont = false;
            this.xrStandNetBdFtPa.StylePriority.UseTextAlignment = false;
            xrSummary4.FormatString = "{0:#,#}";
            this.xrStandNetBdFtPa.Summary = xrSummary4;
            this.xrStandNetBdFtPa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandNetBdFtPa.TextFormatString = "{0:#,#}";
            // 
            // xrStandTpa
            // 
            this.xrStandTpa.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandTpa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandTpa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandTpa.LocationFloat = new DevExpress.Utils.PointFloat(235F, 0F);
            this.xrStandTpa.Name = "xrStandTpa";
            this.xrStandTpa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandTpa.SizeF = new System.Drawing.SizeF(65F, 20F);
            this.xrStandTpa.StylePriority.UseBorderDashStyle = false;
            this.xrStandTpa.StylePriority.UseBorders = false;
            this.xrStandTpa.StylePriority.UseFont = false;
            this.xrStandTpa.StylePriority.UseTextAlignment = false;
            this.xrStandTpa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandTpa.TextFormatString = "{0:n1}";
            // 
            // xrStandNetCuFtPa
            // 
            this.xrStandNetCuFtPa.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandNetCuFtPa.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandNetCuFtPa.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandNetCuFtPa.LocationFloat = new DevExpress.Utils.PointFloat(444.9999F, 0F);
            this.xrStandNetCuFtPa.Name = "xrStandNetCuFtPa";
            this.xrStandNetCuFtPa.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandNetCuFtPa.SizeF = new System.Drawing.SizeF(59.99969F, 20F);
            this.xrStandNetCuFtPa.StylePriority.UseBorderDashStyle = false;
            this.xrStandNetCuFtPa.StylePriority.UseBorders = false;
            this.xrStandNetCuFtPa.StylePriority.UseFont = false;
            this.xrStandNetCuFtPa.StylePriority.UseTextAlignment = false;
            xrSummary5.FormatString = "{0:#,#}";
            this.xrStandNetCuFtPa.Summary = xrSummary5;
            this.xrStandNetCuFtPa.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandNetCuFtPa.TextFormatString = "{0:#,#}";
            // 
            // xrStandAvgHt
            // 
            this.xrStandAvgHt.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandAvgHt.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandAvgHt.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandAvgHt.LocationFloat = new DevExpress.Utils.PointFloat(404.9999F, 0F);
            this.xrStandAvgHt.Name = "xrStandAvgHt";
            this.xrStandAvgHt.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandAvgHt.SizeF = new System.Drawing.SizeF(40F, 20F);
            this.xrStandAvgHt.StylePriority.UseBorderDashStyle = false;
            this.xrStandAvgHt.StylePriority.UseBorders = false;
            this.xrStandAvgHt.StylePriority.UseFont = false;
            this.xrStandAvgHt.StylePriority.UseTextAlignment = false;
            xrSummary6.FormatString = "{0:#,#}";
            this.xrStandAvgHt.Summary = xrSummary6;
            this.xrStandAvgHt.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandAvgHt.TextFormatString = "{0:#,#}";
            // 
            // xrStandQmDbh
            // 
            this.xrStandQmDbh.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandQmDbh.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandQmDbh.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandQmDbh.LocationFloat = new DevExpress.Utils.PointFloat(364.9999F, 0F);
            this.xrStandQmDbh.Name = "xrStandQmDbh";
            this.xrStandQmDbh.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandQmDbh.SizeF = new System.Drawing.SizeF(40.00003F, 20F);
            this.xrStandQmDbh.StylePriority.UseBorderDashStyle = false;
            this.xrStandQmDbh.StylePriority.UseBorders = false;
            this.xrStandQmDbh.StylePriority.UseFont = false;
            this.xrStandQmDbh.StylePriority.UseTextAlignment = false;
            this.xrStandQmDbh.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandQmDbh.TextFormatString = "{0:n1}";
            // 
            // xrStandPercentAcres
            // 
            this.xrStandPercentAcres.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandPercentAcres.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrStandPercentAcres.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandPercentAcres.LocationFloat = new DevExpress.Utils.PointFloat(135F, 0F);
            this.xrStandPercentAcres.Name = "xrStandPercentAcres";
            this.xrStandPercentAcres.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandPercentAcres.SizeF = new System.Drawing.SizeF(34.99991F, 20F);
            this.xrStandPercentAcres.StylePriority.UseBorderDashStyle = false;
            this.xrStandPercentAcres.StylePriority.UseBorders = false;
            this.xrStandPercentAcres.StylePriority.UseFont = false;
            this.xrStandPercentAcres.StylePriority.UseTextAlignment = false;
            this.xrStandPercentAcres.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandPercentAcres.TextFormatString = "{0:n1}";
            // 
            // xrStandSI
            // 
            this.xrStandSI.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSI.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrStandSI.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandSI.LocationFloat = new DevExpress.Utils.PointFloat(200F, 0F);
            this.xrStandSI.Name = "xrStandSI";
            this.xrStandSI.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSI.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSI.StylePriority.UseBorderDashStyle = false;
            this.xrStandSI.StylePriority.UseBorders = false;
            this.xrStandSI.StylePriority.UseFont = false;
            this.xrStandSI.StylePriority.UseTextAlignment = false;
            xrSummary7.FormatString = "{0:#,#}";
            this.xrStandSI.Summary = xrSummary7;
            this.xrStandSI.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandSI.TextFormatString = "{0:#,#}";
            // 
            // xrStandNumStands
            // 
            this.xrStandNumStands.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandNumStands.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandNumStands.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandNumStands.LocationFloat = new DevExpress.Utils.PointFloat(170F, 0F);
            this.xrStandNumStands.Name = "xrStandNumStands";
            this.xrStandNumStands.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandNumStands.SizeF = new System.Drawing.SizeF(29.99998F, 20F);
            this.xrStandNumStands.StylePriority.UseBorderDashStyle = false;
            this.xrStandNumStands.StylePriority.UseBorders = false;
            this.xrStandNumStands.StylePriority.UseFont = false;
            this.xrStandNumStands.StylePriority.UseTextAlignment = false;
            xrSummary8.FormatString = "{0:#,#}";
            this.xrStandNumStands.Summary = xrSummary8;
            this.xrStandNumStands.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrStandNumStands.TextFormatString = "{0:#,#}";
            // 
            // xrLabel9
            // 
            this.xrLabel9.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel9.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(75F, 20F);
            this.xrLabel9.StylePriority.UseBorderDashStyle = false;
            this.xrLabel9.StylePriority.UseBorders = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.Text = "Total Timber";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrStandSumClass6
            // 
            this.xrStandSumClass6.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass6.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass6.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandSumClass6.LocationFloat = new DevExpress.Utils.PointFloat(890F, 0F);
            this.xrStandSumClass6.Name = "xrStandSumClass6";
            this.xrStandSumClass6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass6.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass6.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass6.StylePriority.UseBorders = false;
            this.xrStandSumClass6.StylePriority.UseFont = false;
            this.xrStandSumClass6.StylePriority.UseTextAlignment = false;
            xrSummary9.FormatString = "{0:#,#}";
            this.xrStandSumClass6.Summary = xrSummary9;
            this.xrStandSumClass6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass2
            // 
            this.xrStandSumClass2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass2.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass2.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandSumClass2.LocationFloat = new DevExpress.Utils.PointFloat(749.9999F, 0F);
            this.xrStandSumClass2.Name = "xrStandSumClass2";
            this.xrStandSumClass2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass2.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass2.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass2.StylePriority.UseBorders = false;
            this.xrStandSumClass2.StylePriority.UseFont = false;
            this.xrStandSumClass2.StylePriority.UseTextAlignment = false;
            xrSummary10.FormatString = "{0:#,#}";
            this.xrStandSumClass2.Summary = xrSummary10;
            this.xrStandSumClass2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass5
            // 
            this.xrStandSumClass5.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass5.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass5.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandSumClass5.LocationFloat = new DevExpress.Utils.PointFloat(855.0001F, 0F);
            this.xrStandSumClass5.Name = "xrStandSumClass5";
            this.xrStandSumClass5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass5.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass5.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass5.StylePriority.UseBorders = false;
            this.xrStandSumClass5.StylePriority.UseFont = false;
            this.xrStandSumClass5.StylePriority.UseTextAlignment = false;
            xrSummary11.FormatString = "{0:#,#}";
            this.xrStandSumClass5.Summary = xrSummary11;
            this.xrStandSumClass5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass4
            // 
            this.xrStandSumClass4.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass4.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass4.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandSumClass4.LocationFloat = new DevExpress.Utils.PointFloat(819.9999F, 0F);
            this.xrStandSumClass4.Name = "xrStandSumClass4";
            this.xrStandSumClass4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass4.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass4.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass4.StylePriority.UseBorders = false;
            this.xrStandSumClass4.StylePriority.UseFont = false;
            this.xrStandSumClass4.StylePriority.UseTextAlignment = false;
            xrSummary12.FormatString = "{0:#,#}";
            this.xrStandSumClass4.Summary = xrSummary12;
            this.xrStandSumClass4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass1
            // 
            this.xrStandSumClass1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrStandSumClass1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandSumClass1.LocationFloat = new DevExpress.Utils.PointFloat(714.9999F, 0F);
            this.xrStandSumClass1.Name = "xrStandSumClass1";
            this.xrStandSumClass1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass1.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass1.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass1.StylePriority.UseBorders = false;
            this.xrStandSumClass1.StylePriority.UseFont = false;
            this.xrStandSumClass1.StylePriority.UseTextAlignment = false;
            xrSummary13.FormatString = "{0:#,#}";
            this.xrStandSumClass1.Summary = xrSummary13;
            this.xrStandSumClass1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass3
            // 
            this.xrStandSumClass3.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass3.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass3.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandSumClass3.LocationFloat = new DevExpress.Utils.PointFloat(785F, 0F);
            this.xrStandSumClass3.Name = "xrStandSumClass3";
            this.xrStandSumClass3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass3.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass3.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass3.StylePriority.UseBorders = false;
            this.xrStandSumClass3.StylePriority.UseFont = false;
            this.xrStandSumClass3.StylePriority.UseTextAlignment = false;
            xrSummary14.FormatString = "{0:#,#}";
            this.xrStandSumClass3.Summary = xrSummary14;
            this.xrStandSumClass3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass7
            // 
            this.xrStandSumClass7.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass7.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass7.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandSumClass7.LocationFloat = new DevExpress.Utils.PointFloat(925F, 0F);
            this.xrStandSumClass7.Name = "xrStandSumClass7";
            this.xrStandSumClass7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass7.SizeF = new System.Drawing.SizeF(35F, 20F);
            this.xrStandSumClass7.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass7.StylePriority.UseBorders = false;
            this.xrStandSumClass7.StylePriority.UseFont = false;
            this.xrStandSumClass7.StylePriority.UseTextAlignment = false;
            xrSummary15.FormatString = "{0:#,#}";
            this.xrStandSumClass7.Summary = xrSummary15;
            this.xrStandSumClass7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrStandSumClass8
            // 
            this.xrStandSumClass8.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Double;
            this.xrStandSumClass8.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrStandSumClass8.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrStandSumClass8.LocationFloat = new DevExpress.Utils.PointFloat(960F, 0F);
            this.xrStandSumClass8.Name = "xrStandSumClass8";
            this.xrStandSumClass8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrStandSumClass8.SizeF = new System.Drawing.SizeF(39.99951F, 20F);
            this.xrStandSumClass8.StylePriority.UseBorderDashStyle = false;
            this.xrStandSumClass8.StylePriority.UseBorders = false;
            this.xrStandSumClass8.StylePriority.UseFont = false;
            this.xrStandSumClass8.StylePriority.UseTextAlignment = false;
            xrSummary16.FormatString = "{0:#,#}";
            this.xrStandSumClass8.Summary = xrSummary16;
            this.xrStandSumClass8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // binding
            // 
            this.binding.DataSource = typeof(DTOs.ComputesSpeciesAgeClassRecord);
            // 
            // AgeClassWithSpeciesSubReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GroupHeader1,
            this.GroupHeader2,
            this.GroupFooter1});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.binding});
            this.DataSource = this.binding;
            this.Font = new DevExpress.Drawing.DXFont("Times New Roman", 8.25F);
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.hideDefPercentIfEmpty});
            this.Landscape = true;
            this.Margins = new DevExpress.Drawing.DXMargins(0F, 0F, 0F, 2F);
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "22.1";
            this.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.AgeClassWithSpeciesSubReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.binding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
