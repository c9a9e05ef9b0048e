namespace DTOs
{
    public class ComputesPlotRecord
    {
        public int StandId { get; set; }
        public int PlotId { get; set; } // Id column in VPlot and one of the computes_PlotSelectionList columns
        public string PlotNumber { get; set; }
        /// <summary>
        /// The per-acre values are nullable so that a plot with no compute yet differs from a plot
        /// that computes to zero.
        /// </summary>
        public float? Bapa { get; set; }
        public float? PlotTpa { get; set; }
        public float? CuFtPa { get; set; }
        public float? BdFtPa { get; set; }
    }
}
