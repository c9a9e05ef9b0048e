/*
 * Lists hauling costs per destination and species in eleven columns. The hauling total prints as a
 * single footer row once footer is set.
 */
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Hauling costs by destination and species, then the hauling total (footer).</summary>
    public class TransportationSubReport : ColumnsSubReport
    {
        private FinanceHaulingCostRecord _footer;

        public FinanceHaulingCostRecord footer
        {
            get => _footer;
            // A null footer clears the footer rows; any other value becomes the one footer row.
            set { _footer = value; FooterRows = value == null ? null : new[] { value }; }
        }

        public TransportationSubReport()
        {
            // Destination falls back to LineItem and Spc to SummaryKey when null. A null costs
            // leaves the three cost columns null, and Mbf per load prints to three decimals, e.g.
            // 4.5 as 4.500.
            Column("Destination", 110, null, (FinanceHaulingCostRecord r) => r.Destination ?? r.LineItem)
                .Column("Spc", 50, null, (FinanceHaulingCostRecord r) => r.SpeciesCode ?? r.SummaryKey)
                .Column("Loads", 50, "{0:#,##0}", (FinanceHaulingCostRecord r) => r.nLoads)
                .Column("Miles", 50, "{0:#,##0}", (FinanceHaulingCostRecord r) => r.TripMiles)
                .Column("Hours", 50, "{0:#,##0.0}", (FinanceHaulingCostRecord r) => r.TripTime)
                .Column("Tons/Ld", 60, "{0:#,##0.0}", (FinanceHaulingCostRecord r) => r.AveLoadTon)
                .Column("Mbf/Ld", 60, "{0:#,##0.000}", (FinanceHaulingCostRecord r) => r.AveLoadMbf)
                .Column("$/Hour", 60, "{0:#,##0.00}", (FinanceHaulingCostRecord r) => r.TruckCostPerHour)
                .Column("$/Mbf", 60, "{0:#,##0.00}", (FinanceHaulingCostRecord r) => r.costs?.PerMbf)
                .Column("$/Ton", 60, "{0:#,##0.00}", (FinanceHaulingCostRecord r) => r.costs?.PerTon)
                .Column("Dollars", 90, "{0:#,##0.00}", (FinanceHaulingCostRecord r) => r.costs?.Total);
        }
    }
}
