/*
 * Lays out pole revenues as ten columns over FinanceRevenueRecord rows. Setting Footers is what
 * fills FooterRows. The protected constructor lets a derived report reuse these columns under
 * another first heading.
 */
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Pole revenues by species, sort, grade and length, then the totals.</summary>
    public class PoleSubReport : ColumnsSubReport, IReportFooter<ComboFooters<FinanceRevenueRecord>>
    {
        private ComboFooters<FinanceRevenueRecord> _footers;

        public ComboFooters<FinanceRevenueRecord> Footers
        {
            get => _footers;
            // Assigning the field directly would leave FooterRows stale.
            set { _footers = value; FooterRows = ColumnsSubReport.Footers(value); }
        }

        /// <summary>
        /// "Poles" becomes the heading of the first column.
        /// </summary>
        public PoleSubReport() : this("Poles") { }

        protected PoleSubReport(string product)
        {
            // Each Column takes a heading, width, format and row value. A missing counts or
            // revenues yields null, and a null SpeciesCode falls back to SummaryKey.
            Column(product, 60, null, (FinanceRevenueRecord r) => r.SpeciesCode ?? r.SummaryKey)
                .Column("Sort", 40, null, (FinanceRevenueRecord r) => r.SortCode)
                .Column("Grade", 40, null, (FinanceRevenueRecord r) => r.GradeCode)
                .Column("Length", 50, "{0:#,##0}", (FinanceRevenueRecord r) => r.counts?.Length)
                .Column("Pieces", 60, "{0:#,##0.0}", (FinanceRevenueRecord r) => r.counts?.nLogs)
                .Column("Lineal Ft", 70, "{0:#,##0}", (FinanceRevenueRecord r) => r.LinealFeet)
                .Column("$/Piece", 70, "{0:#,##0.00}", (FinanceRevenueRecord r) => r.revenues?.PerPiece)
                .Column("$/Ln Ft", 60, "{0:#,##0.00}", (FinanceRevenueRecord r) => r.revenues?.PerLinealFoot)
                .Column("$/Acre", 70, "{0:#,##0.00}", (FinanceRevenueRecord r) => r.revenues?.PerAcre)
                .Column("Dollars", 90, "{0:#,##0.00}", (FinanceRevenueRecord r) => r.revenues?.Total);
        }
    }
}
