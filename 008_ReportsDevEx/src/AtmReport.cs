/*
 * Lists each stand's additional tree measurements. At print, ColumnsReport hands Details to the
 * listing as its rows, and each column reads a ReadAtm. No footer rows are overridden, so the
 * footer band stays empty.
 */
using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>The additional tree measurements of each stand: site trees, ages, heights, increments and bark.</summary>
    public class AtmReport : ColumnsReport, IReportDetails<ReadAtm>
    {
        public List<ReadAtm> Details { get; set; }
        protected override IList Rows => Details;

        public AtmReport() : base("Additional Tree Measurements")
        {
            // Measurement cells read through atm, so a row without one prints blanks there. Site
            // and BTR come from the row itself and still show.
            Listing.Column("Plot", 50, null, (ReadAtm r) => r.atm?.PlotNumber)
                .Column("Tree", 40, null, (ReadAtm r) => r.atm?.TreeNumber)
                .Column("Spc", 40, null, (ReadAtm r) => r.atm?.SpcsAbrv)
                .Column("Site", 40, null, (ReadAtm r) => r.IsSiteTree)
                .Column("Dbh", 50, "{0:0.0}", (ReadAtm r) => r.atm?.Dbh)
                .Column("Total Ht", 60, "{0:#}", (ReadAtm r) => r.atm?.TotalHeight)
                .Column("BH Age", 50, null, (ReadAtm r) => r.atm?.BhAge)
                .Column("Tot Age", 50, null, (ReadAtm r) => r.atm?.TotalAge)
                .Column("Crown", 50, null, (ReadAtm r) => r.atm?.CrownPosition)
                .Column("CR", 40, "{0:0}", (ReadAtm r) => r.atm?.CrownRatio)
                .Column("Dbh Inc", 50, "{0:0.00}", (ReadAtm r) => r.atm?.DbhInc)
                .Column("Ht Inc", 50, "{0:0.0}", (ReadAtm r) => r.atm?.HeightInc)
                .Column("BTR", 50, "{0:0.00}", (ReadAtm r) => r.BTR);
        }
    }
}
