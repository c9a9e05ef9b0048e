/*
 * Lists each tree of each plot with its measurements and the lengths of its first three segments.
 * At print, ColumnsReport hands Details to the listing, and no footer rows are added.
 */
using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Per tree of each plot its measurements and the lengths of its first three segments.</summary>
    public class PlotTreeListDetailsReport : ColumnsReport, IReportDetails<ComboTree3Seg>
    {
        public List<ComboTree3Seg> Details { get; set; }
        protected override IList Rows => Details;

        public PlotTreeListDetailsReport() : base("Plot Tree List Details")
        {
            // Each cell reads through a null-conditional part of the combo, so a row whose seg3 is
            // null leaves Seg 3 blank, and a missing tree blanks its measurement cells. Height
            // comes from t_computes, not from tree.
            Listing.Column("Plot", 50, null, (ComboTree3Seg r) => r.tree?.PlotNumber)
                .Column("Tree", 40, null, (ComboTree3Seg r) => r.tree?.TreeNumber)
                .Column("PF", 40, null, (ComboTree3Seg r) => r.tree?.PlotFactor)
                .Column("Spc", 40, null, (ComboTree3Seg r) => r.tree?.Species)
                .Column("St", 30, null, (ComboTree3Seg r) => r.tree?.Status)
                .Column("Cnt", 40, null, (ComboTree3Seg r) => r.tree?.Count)
                .Column("Age", 40, null, (ComboTree3Seg r) => r.tree?.Age)
                .Column("Dbh", 50, "{0:0.0}", (ComboTree3Seg r) => r.tree?.Dbh)
                .Column("FF", 40, null, (ComboTree3Seg r) => r.tree?.FormFactor)
                .Column("TDF", 40, null, (ComboTree3Seg r) => r.tree?.TDF)
                .Column("Ht", 50, "{0:#}", (ComboTree3Seg r) => r.t_computes?.Height)
                .Column("Seg 1", 50, null, (ComboTree3Seg r) => r.seg1?.Length)
                .Column("Seg 2", 50, null, (ComboTree3Seg r) => r.seg2?.Length)
                .Column("Seg 3", 50, null, (ComboTree3Seg r) => r.seg3?.Length);
        }
    }
}
