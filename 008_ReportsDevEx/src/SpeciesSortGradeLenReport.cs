using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DevExpress.XtraReports.UI;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>
    /// Species, sort and grade by log diameter class in the unit of its variant (Mbf or Ccf), printed by
    /// SpeciesSortGradeLenSubReport with the species and stand footers.
    /// </summary>
    public class SpeciesSortGradeLenReport : ColumnsReport
        , IReportDetails<SpeciesLogRecord>
        , IReportFooter<ComboFooters<SpeciesLogRecord>>
        , IReportLabels<ClassesLogDia>
    {
        private LogStockSortGradeType _reportVariantType;

        public List<SpeciesLogRecord> Details { get; set; }
        public ComboFooters<SpeciesLogRecord> Footers { get; set; }
        public List<ClassesLogDia> Labels { get; set; }
        protected override IList Rows => Details;

        public SpeciesSortGradeLenReport(Common.ReportTypes rt) : base("Species, Sort, Grade by Log Diameter")
        {
            _reportVariantType = rt == Common.ReportTypes.SpeciesSortGradeLenCcf ? LogStockSortGradeType.Ccf : LogStockSortGradeType.Mbf;
            Name = GetType().Name + _reportVariantType;
            DisplayName += " - " + _reportVariantType;
            var sub = new SpeciesSortGradeLenSubReport();
            ListingHost.ReportSource = sub;
            ListingHost.BeforePrint += (s, e) =>
            {
                sub.nDiaClasses = Labels?.Count ?? 0;
                sub.Footers = Footers;
                // The class headings name the diameter classes handed in; the rest stay blank.
                foreach (var band in sub.Bands)
                    foreach (var lbl in band.AllControls<XRLabel>().Where(l => l.Name?.StartsWith("xrClass") == true))
                    {
                        int i = int.Parse(lbl.Name.Substring(7)) - 1;
                        lbl.Text = i < sub.nDiaClasses ? (Labels[i].Upper > 0 ? $"{Labels[i].Lower}-{Labels[i].Upper}" : $"{Labels[i].Lower}+") : "";
                    }
            };
        }
    }
}
