using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>
    /// Log stock by species, sort, grade and log length, in the volume unit of its variant, with the net
    /// volume of each log diameter class; species and stand totals follow.
    /// </summary>
    public class LogStockSortGradeReport : ColumnsReport
        , IReportDetails<ComputesSpeciesLogRecord>
        , IReportFooter<ComboFooters<ComputesSpeciesLogRecord>>
        , IReportLabels<ClassesLogDia>
    {
        private readonly LogStockSortGradeType _reportVariantType;
        private bool _classColumns;

        public List<ComputesSpeciesLogRecord> Details { get; set; }
        public ComboFooters<ComputesSpeciesLogRecord> Footers { get; set; }
        public List<ClassesLogDia> Labels { get; set; }

        protected override IList Rows => Details;
        protected override IEnumerable FooterRows => ColumnsSubReport.Footers(Footers);

        public LogStockSortGradeReport(LogStockSortGradeType t) : base($"Log Stock Table - {t}")
        {
            _reportVariantType = t;
            Name = GetType().Name;
            string net = _reportVariantType == LogStockSortGradeType.Tons ? "{0:#,0.0}" : "{0:#,0.000}";
            Listing.Column("Spc", 50, null, (ComputesSpeciesLogRecord r) => r.SpeciesCode ?? r.SummaryKey)
                .Column("St", 30, null, (ComputesSpeciesLogRecord r) => r.StatusCode)
                .Column("Sort", 40, null, (ComputesSpeciesLogRecord r) => r.SortCode)
                .Column("Grade", 40, null, (ComputesSpeciesLogRecord r) => r.GradeCode)
                .Column("Len", 50, null, (ComputesSpeciesLogRecord r) => r.LogLenClass)
                .Column($"Gross {t}", 80, net, (ComputesSpeciesLogRecord r) => r.GrossVolume)
                .Column("Def%", 50, "{0:0.0}", (ComputesSpeciesLogRecord r) => r.DefectPercent)
                .Column($"Net {t}", 80, net, (ComputesSpeciesLogRecord r) => r.NetVolume)
                .Column("%Tot", 50, "{0:0.0}", (ComputesSpeciesLogRecord r) => r.PercentTotal);
            // The diameter class columns follow the classes handed in, known only once the report prints.
            BeforePrint += (s, e) =>
            {
                if (_classColumns) return;
                _classColumns = true;
                for (int i = 0; i < (Labels?.Count ?? 0); i++)
                {
                    int c = i;
                    Listing.Column(Labels[c].Upper > 0 ? $"{Labels[c].Lower}-{Labels[c].Upper}" : $"{Labels[c].Lower}+", 55, net,
                        (ComputesSpeciesLogRecord r) => r.DiaMetrics?.Length > c ? r.DiaMetrics[c] : null);
                }
            };
        }
    }
}
