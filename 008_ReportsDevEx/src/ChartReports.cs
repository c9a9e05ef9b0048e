/*
 * Prints charts as tables of their points. AgeClassChartReport puts an Age Class column first,
 * then one 80-wide column per series that a subclass passes in. Each series is a caption, a format
 * and a value function. Chart_SpeciesByMbf builds its own columns for species rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>A chart of age classes, printed as its points: each age class with the charted values.</summary>
    public class AgeClassChartReport : ColumnsReport, IReportDetails<ComputesSpeciesAgeClassRecord>
    {
        public List<ComputesSpeciesAgeClassRecord> Details { get; set; }
        protected override IList Rows => Details;

        /// <summary>
        /// Each series function is typed on ComputesSpeciesAgeClassRecord, so Cell matches it
        /// against the rows by that argument type. A null value prints blank.
        /// </summary>
        protected AgeClassChartReport(string title, params (string name, string format, Func<ComputesSpeciesAgeClassRecord, object> value)[] series) : base(title)
        {
            Listing.Column("Age Class", 90, null, (ComputesSpeciesAgeClassRecord r) => r.AgeClass);
            // With two series, the columns start at 90 and 170, after the 90-wide age class.
            foreach (var (name, format, value) in series) Listing.Column(name, 80, format, value);
        }
    }

    public class Chart_AcresByAgeClass : AgeClassChartReport
    {
        public Chart_AcresByAgeClass() : base("Acres by Age Class", ("Acres", "{0:#,##0.0}", r => r.Acres), ("% Acres", "{0:0.0}", r => r.PercentAcres)) { }
    }

    public class Chart_DbhAndHtByAgeClass : AgeClassChartReport
    {
        /// <summary>
        /// A null Metrics leaves both points blank for that age class.
        /// </summary>
        public Chart_DbhAndHtByAgeClass() : base("DBH and Height by Age Class", ("QM DBH", "{0:0.0}", r => r.Metrics?.QMDbh), ("Height", "{0:#}", r => r.Metrics?.ComputedHeight)) { }
    }

    public class Chart_NetVolumesByAgeClass : AgeClassChartReport
    {
        public Chart_NetVolumesByAgeClass() : base("Net Volumes by Age Class", ("Mbf", "{0:#,##0}", r => r.Metrics?.TotalMbf), ("Ccf", "{0:#,##0}", r => r.Metrics?.TotalCcf)) { }
    }

    public class Chart_TpaAndBapaByAgeClass : AgeClassChartReport
    {
        public Chart_TpaAndBapaByAgeClass() : base("TPA and BAPA by Age Class", ("TPA", "{0:#,##0.0}", r => r.Metrics?.StandTpa), ("BAPA", "{0:#,##0.0}", r => r.Metrics?.Bapa)) { }
    }

    /// <summary>A chart of the species' net Mbf, printed as its points.</summary>
    public class Chart_SpeciesByMbf : ColumnsReport, IReportDetails<ComputesSpeciesPercents>
    {
        public List<ComputesSpeciesPercents> Details { get; set; }
        protected override IList Rows => Details;

        public Chart_SpeciesByMbf() : base("Species by Mbf")
        {
            // A row with no species code shows its summary key instead.
            Listing.Column("Spc", 60, null, (ComputesSpeciesPercents r) => r.SpeciesCode ?? r.SummaryKey)
                .Column("Mbf", 80, "{0:#,##0}", (ComputesSpeciesPercents r) => r.Metrics?.TotalMbf)
                .Column("% Mbf", 60, "{0:0.0}", (ComputesSpeciesPercents r) => r.PercentMbf);
        }
    }
}
