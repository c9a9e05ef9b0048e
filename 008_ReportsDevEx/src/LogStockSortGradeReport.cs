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
            // The grand total carries the species code of a row it summed, and the sum of its rows' shares
            // within their species; it is labelled as the total, with the species totals' shares.
            Listing.Column("Spc", 50, null, (ComputesSpeciesLogRecord r) => r == Footers?.outer_sumry ? "Total" : r.SpeciesCode ?? r.SummaryKey)
                .Column("St", 30, null, (ComputesSpeciesLogRecord r) => r.StatusCode)
                .Column("Sort", 40, null, (ComputesSpeciesLogRecord r) => r.SortCode)
                .Column("Grade", 40, null, (ComputesSpeciesLogRecord r) => r.GradeCode)
                .Column("Len", 50, null, (ComputesSpeciesLogRecord r) => r.LogLenClass)
                .Column($"Gross {t}", 80, net, (ComputesSpeciesLogRecord r) => r.GrossVolume)
                .Column("Def%", 50, "{0:0.0}", (ComputesSpeciesLogRecord r) => r.DefectPercent ?? (r.GrossVolume != 0 ? 100 * (r.GrossVolume - r.NetVolume) / r.GrossVolume : (float?)null))
                .Column($"Net {t}", 80, net, (ComputesSpeciesLogRecord r) => r.NetVolume)
                .Column("%Tot", 50, "{0:0.0}", (ComputesSpeciesLogRecord r) => r == Footers?.outer_sumry && Footers.inner_sumry?.Count > 0 ? Footers.inner_sumry.Sum(x => x.PercentTotal) : r.PercentTotal);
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
