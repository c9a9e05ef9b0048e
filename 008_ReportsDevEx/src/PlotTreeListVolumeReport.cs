using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Per tree of each plot its per-acre volumes, then the species and stand totals.</summary>
    public class PlotTreeListVolumeReport : ColumnsReport, IReportDetails<ComboTreeComputed>, IReportFooter<ComboFooters<CoreMetrics>>
    {
        public List<ComboTreeComputed> Details { get; set; }
        public ComboFooters<CoreMetrics> Footers { get; set; }
        protected override IList Rows => Details;
        protected override IEnumerable FooterRows => ColumnsSubReport.Footers(Footers);

        public PlotTreeListVolumeReport() : this("Plot Tree List Volume") { }

        protected PlotTreeListVolumeReport(string title) : base(title)
        {
            // The footers are the plot totals, keyed by plot, and the stand's totals.
            Listing.Column("Plot", 50, null, (ComboTreeComputed r) => r.PlotNumberGroup, (CoreMetrics m) => m == Footers?.outer_sumry ? "Total" : m.SummaryKey)
                .Column("Tree", 40, null, (ComboTreeComputed r) => r.TreeNum)
                .Column("Spc", 40, null, (ComboTreeComputed r) => r.tree?.Species)
                .Column("St", 30, null, (ComboTreeComputed r) => r.tree?.Status)
                .Column("Dbh", 50, "{0:0.0}", (ComboTreeComputed r) => r.tree?.Dbh)
                .Column("Ht", 50, "{0:#}", (ComboTreeComputed r) => r.DisplayTreeHeight)
                // A plot's total holds its trees per acre as the plot's own (PlotTpa), as it does its basal area and volumes.
                .Column("TPA", 70, "{0:#,##0.000}", (ComboTreeComputed r) => r.t_computes?.StandTpa, (CoreMetrics m) => m == Footers?.outer_sumry ? m.StandTpa : m.PlotTpa)
                .Column("BAPA", 60, "{0:#,##0.00}", (ComboTreeComputed r) => r.t_computes?.Bapa, (CoreMetrics m) => m.Bapa)
                .Column("BdFt/Ac", 70, "{0:#,##0}", (ComboTreeComputed r) => r.t_computes?.BdFtPa, (CoreMetrics m) => m.BdFtPa)
                .Column("CuFt/Ac", 70, "{0:#,##0}", (ComboTreeComputed r) => r.t_computes?.CuFtPa, (CoreMetrics m) => m.CuFtPa)
                .Column("Tons/Ac", 60, "{0:#,##0.0}", (ComboTreeComputed r) => r.t_computes?.TonsPa, (CoreMetrics m) => m.TonsPa);
        }
    }

    /// <summary>Per segment of each tree its length, diameters and volumes, with the tree's per-acre volumes.</summary>
    public class TreeSegmentVolumeReport : PlotTreeListVolumeReport
    {
        public TreeSegmentVolumeReport() : base("Tree Segment Volume")
        {
            Listing.Column("Seg", 30, null, (ComboTreeComputed r) => r.seg?.SegmentNumber)
                .Column("Len", 40, "{0:#}", (ComboTreeComputed r) => r.s_computes?.Length)
                .Column("Top Dib", 50, "{0:0.0}", (ComboTreeComputed r) => r.s_computes?.TopDib)
                .Column("BdFt", 50, "{0:#,##0}", (ComboTreeComputed r) => r.s_computes?.BoardFeet)
                .Column("CuFt", 50, "{0:#,##0.0}", (ComboTreeComputed r) => r.s_computes?.CubicFeet);
        }
    }

    /// <summary>The per-acre volumes by plot, laid out as the plot tree list volume.</summary>
    public class PlotListVolumeReport : PlotTreeListVolumeReport
    {
        public PlotListVolumeReport() : base("Plot List Volume") { }
    }
}
