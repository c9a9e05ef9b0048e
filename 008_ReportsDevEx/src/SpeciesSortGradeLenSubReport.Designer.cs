using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace Reports_DevEx
{
    partial class SpeciesSortGradeLenSubReport
    {
        /// <summary>
        /// Lays out the column headings (report header), a row per log record (detail), the species
        /// footer (per SummaryKey) and the stand footer; the class cells carry their class index in Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DetailBand { Name = "Detail", HeightF = 20F };
            this.TopMargin = new TopMarginBand { Name = "TopMargin", HeightF = 0F };
            this.BottomMargin = new BottomMarginBand { Name = "BottomMargin", HeightF = 0F };
            this.GroupHeader1 = new GroupHeaderBand { Name = "GroupHeader1", Level = 1, HeightF = 20F };
            this.GroupHeader1.GroupFields.Add(new GroupField("StandId", XRColumnSortOrder.None));
            this.GroupHeader2 = new GroupHeaderBand { Name = "GroupHeader2", HeightF = 0F, Visible = false };
            this.GroupHeader2.GroupFields.Add(new GroupField("SummaryKey", XRColumnSortOrder.None));
            this.GroupFooter1 = new GroupFooterBand { Name = "GroupFooter1", Level = 1, HeightF = 20F };
            this.GroupFooter2 = new GroupFooterBand { Name = "GroupFooter2", HeightF = 20F };
            this.hideDefPercentIfEmpty = new FormattingRule { Name = "hideDefPercentIfEmpty", Condition = "IsNull([DefectPercent]) || ([DefectPercent] == 0)" };
            this.hideDefPercentIfEmpty.Formatting.Visible = DefaultBoolean.False;
            this.binding = new System.Windows.Forms.BindingSource(this.components) { DataSource = typeof(DTOs.SpeciesLogRecord) };

            // Columns: code, sort, grade, gross, def%, net, %total, eight diameter classes, then the footer-only sums and averages.
            float[] x = new float[24];
            for (int i = 1; i < x.Length; i++) x[i] = x[i - 1] + (i <= 3 ? 40F : 50F);
            XRLabel L(Band band, int col, string field = null, string text = null, string format = null)
            {
                var lbl = new XRLabel { LocationFloat = new PointFloat(x[col], 0F), WidthF = 50F, Text = text ?? "", TextFormatString = format };
                if (field != null) lbl.DataBindings.Add(new XRBinding("Text", null, field));
                band.Controls.Add(lbl);
                return lbl;
            }
            XRLabel[] Row(Band band, int first, int count) { var a = new XRLabel[count]; for (int i = 0; i < count; i++) a[i] = L(band, first + i); return a; }

            L(GroupHeader1, 0, text: "Spc"); L(GroupHeader1, 1, text: "Sort"); L(GroupHeader1, 2, text: "Grade");
            this.xrXxxGrossColHdr = L(GroupHeader1, 3, text: "Gross"); this.xrXxxPercentDef = L(GroupHeader1, 4, text: "Def%");
            this.xrXxxNetColHdr = L(GroupHeader1, 5, text: "Net"); this.xrXxxPercentTotalColHdr = L(GroupHeader1, 6, text: "%Tot");
            var hdr = Row(GroupHeader1, 7, 8);
            (this.xrClass1, this.xrClass2, this.xrClass3, this.xrClass4, this.xrClass5, this.xrClass6, this.xrClass7, this.xrClass8) = (hdr[0], hdr[1], hdr[2], hdr[3], hdr[4], hdr[5], hdr[6], hdr[7]);
            for (int i = 0; i < 8; i++) hdr[i].Name = "xrClass" + (i + 1);

            this.xrLabel25 = L(Detail, 0, "SpeciesCode");
            this.xrlSortCode = L(Detail, 1, "SortCode");
            this.xrlGradeCode = L(Detail, 2, "GradeCode");
            this.xrlGrossVolume = L(Detail, 3, "GrossVolume", format: "{0:#,###}");
            this.xrlPercentDefect = L(Detail, 4, "DefectPercent", format: "{0:0.0}");
            this.xrlPercentDefect.FormattingRules.Add(this.hideDefPercentIfEmpty);
            this.xrlNetVolume = L(Detail, 5, "NetVolume", format: "{0:#,###}");
            this.xrlPercentTotal = L(Detail, 6, "PercentTotal", format: "{0:0.0}");
            var cls = Row(Detail, 7, 8);
            (this.xrlClass0, this.xrlClass1, this.xrlClass2, this.xrlClass3, this.xrlClass4, this.xrlClass5, this.xrlClass6, this.xrlClass7) = (cls[0], cls[1], cls[2], cls[3], cls[4], cls[5], cls[6], cls[7]);
            for (int i = 0; i < 8; i++) { cls[i].Tag = i.ToString(); cls[i].BeforePrint += new BeforePrintEventHandler(this.xrlClass_BeforePrint); }

            var sp = Row(GroupFooter2, 3, 19);
            L(GroupFooter2, 0, "SpeciesCode");
            (this.xrSpeciesSumGross, this.xrSpeciesDefect, this.xrSpeciesSumNet, this.xrSpeciesPercentTotal) = (sp[0], sp[1], sp[2], sp[3]);
            (this.xrSpeciesPercentClass1, this.xrSpeciesPercentClass2, this.xrSpeciesPercentClass3, this.xrSpeciesPercentClass4, this.xrSpeciesPercentClass5, this.xrSpeciesPercentClass6, this.xrSpeciesPercentClass7, this.xrSpeciesPercentClass8) = (sp[4], sp[5], sp[6], sp[7], sp[8], sp[9], sp[10], sp[11]);
            (this.xrSpeciesSumAltNet, this.xrSpeciesSumTons, this.xrSpeciesLogLen, this.xrSpeciesAvgDia, this.xrSpeciesMiniPerLog, this.xrSpeciesLpa, this.xrSpeciesMiniPerAltVol) = (sp[12], sp[13], sp[14], sp[15], sp[16], sp[17], sp[18]);
            this.xrSpeciesTonsPerVol = L(GroupFooter2, 22);
            this.xrSpeciesMiniPerLineal = L(GroupFooter2, 23);

            var st = Row(GroupFooter1, 3, 19);
            L(GroupFooter1, 0, text: "Total");
            (this.xrStandSumGross, this.xrStandDefect, this.xrStandSumNet) = (st[0], st[1], st[2]);
            (this.xrStandSumClass1, this.xrStandSumClass2, this.xrStandSumClass3, this.xrStandSumClass4, this.xrStandSumClass5, this.xrStandSumClass6, this.xrStandSumClass7, this.xrStandSumClass8) = (st[4], st[5], st[6], st[7], st[8], st[9], st[10], st[11]);
            (this.xrStandSumAltNet, this.xrStandSumTons, this.xrStandLogLen, this.xrStandAvgDia, this.xrStandMiniPerLog, this.xrStandLpa, this.xrStandMiniPerAltVol) = (st[12], st[13], st[14], st[15], st[16], st[17], st[18]);
            this.xrStandTonsPerVol = L(GroupFooter1, 22);
            this.xrStandMiniPerLineal = L(GroupFooter1, 23);

            this.Detail.BeforePrint += new BeforePrintEventHandler(this.Detail_BeforePrint);
            this.GroupFooter1.BeforePrint += new BeforePrintEventHandler(this.GroupFooter1_BeforePrint);
            this.GroupFooter2.BeforePrint += new BeforePrintEventHandler(this.GroupFooter2_BeforePrint);
            this.BeforePrint += new BeforePrintEventHandler(this.SpeciesSortGradeSubReport_BeforePrint);
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.GroupHeader1, this.GroupHeader2, this.GroupFooter1, this.GroupFooter2 });
            this.FormattingRuleSheet.Add(this.hideDefPercentIfEmpty);
            this.DataSource = this.binding;
        }
    }
}
