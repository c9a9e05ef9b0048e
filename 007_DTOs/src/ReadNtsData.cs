/*
 * Holds two report rows: a land class and category with acres and percent, and a tract's timbered,
 * non-stocked, non-timbered and total acres with its metrics.
 */
namespace DTOs
{
    public class ReadNtns
    {
        public string LandClass { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public double Acres { get; set; }
        public double Percent { get; set; }
    }

    public class ReadTract
    {
        public string TractName { get; set; }
        public double? TimberedAcres { get; set; }
        public double? NonStockedAcres { get; set; }
        public double? NonTimberedAcres { get; set; }
        public double? TotalAcres { get; set; }
        public CoreMetrics Metrics { get; set; } 
    }
}
