/*
 * Describes one plot of a stand: its cruiser, two BAF values as text, per-kind tree counts with a
 * total, and an ATM flag.
 */
namespace DTOs
{
    public class ReadPlotDetails
    {
        public int StandId { get; set; }
        public int PlotId { get; set; }
        public string Cruiser { get; set; }
        public string BafInAt { get; set; }
        public string BafPf { get; set; }
        public int? BafMeasCount { get; set; }
        public int? BafCtCount { get; set; }
        public int? BafCtDbhCount { get; set; }
        public int? AreaCount { get; set; }
        public int? RvCount { get; set; }
        public int? S1Count { get; set; }
        public int? TotalCount { get; set; }
        public string AtmFlag { get; set; }
    }
}
