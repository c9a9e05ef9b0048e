/*
 * Lays out log revenues as ten columns over FinanceRevenueRecord rows, with the footer rows
 * rebuilt whenever Footers is set.
 */
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Log revenues by species, sort, grade and destination, then the species and stand totals.</summary>
    public class RevenueBySpeciesProductSubReport : ColumnsSubReport, IReportFooter<ComboFooters<FinanceRevenueRecord>>
    {
        private ComboFooters<FinanceRevenueRecord> _footers;

        public ComboFooters<FinanceRevenueRecord> Footers
        {
            get => _footers;
            // Going through the property keeps FooterRows in step; setting the field alone would
            // not.
            set { _footers = value; FooterRows = ColumnsSubReport.Footers(value); }
        }

        /// <summary>
        /// Mbf and Ccf print to three decimals, so 1234.5678 shows as 1,234.568.
        /// </summary>
        public RevenueBySpeciesProductSubReport()
        {
            // The row that is the footers' outer_sumry is labelled Total. Other rows show
            // SpeciesCode or, failing that, SummaryKey, and Destination falls back to ProductName.
            Column("Spc", 50, null, (FinanceRevenueRecord r) => r == Footers?.outer_sumry ? "Total" : r.SpeciesCode ?? r.SummaryKey)
                .Column("Sort", 40, null, (FinanceRevenueRecord r) => r.SortCode)
                .Column("Grade", 40, null, (FinanceRevenueRecord r) => r.GradeCode)
                .Column("Destination", 110, null, (FinanceRevenueRecord r) => r.Destination ?? r.ProductName)
                .Column("Mbf", 70, "{0:#,##0.000}", (FinanceRevenueRecord r) => r.volumes?.TotalNettMbf)
                .Column("Ccf", 70, "{0:#,##0.000}", (FinanceRevenueRecord r) => r.volumes?.TotalNettCcf)
                .Column("Tons", 70, "{0:#,##0.0}", (FinanceRevenueRecord r) => r.volumes?.TotalTons)
                .Column("$/Mbf", 60, "{0:#,##0.00}", (FinanceRevenueRecord r) => r.revenues?.PerMbf)
                .Column("$/Acre", 70, "{0:#,##0.00}", (FinanceRevenueRecord r) => r.revenues?.PerAcre)
                .Column("Dollars", 90, "{0:#,##0.00}", (FinanceRevenueRecord r) => r.revenues?.Total);
        }
    }
}
