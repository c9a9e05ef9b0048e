/*
 * Lays out an age class listing as a sub-report, drawn by ColumnsSubReport. Each column takes a
 * record function, and the first three also take an acres-line function; Cell prints whichever one
 * matches the row's type. Assigning Footers builds the footer rows once: the summary record, then
 * four acres lines. The footer band draws those rows when it prints, so Footers must be set before
 * printing for the totals to appear.
 */
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Per age class: acres, stands and per-acre stand metrics, then the stand totals and the acres by kind.</summary>
    public class AgeClassSubReport : ColumnsSubReport
    {
        private ComputesSpeciesAgeClassFooter _footers;

        /// <summary>One line of the acres summary under the totals.</summary>
        private class AcresLine
        {
            /// <summary>
            /// Columns with no AcresLine function print blank on these lines, so an acres line
            /// fills only Age Class, % Ac and Acres.
            /// </summary>
            public string Name; public float? Acres; public float? Percent;
        }

        public ComputesSpeciesAgeClassFooter Footers
        {
            get => _footers;
            set
            {
                _footers = value;
                // Null clears the footer. Otherwise the Total line's percent is set to 100 rather
                // than taken from the footer values.
                FooterRows = value == null ? null : new List<object> { value.sumry,
                    new AcresLine { Name = "Non-stocked", Acres = value.NsAcres, Percent = value.NsPercent },
                    new AcresLine { Name = "Non-timbered", Acres = value.NtAcres, Percent = value.NtPercent },
                    new AcresLine { Name = "Grown", Acres = value.GrownAcres, Percent = value.GrownPercent },
                    new AcresLine { Name = "Total", Acres = value.TotalAcres, Percent = 100f } };
            }
        }

        public AgeClassSubReport()
        {
            // Columns sit left to right by cumulative width: Age Class at 0, % Ac at 90 and Acres
            // at 140. A record with no age class is labelled Stand.
            Column("Age Class", 90, null, (ComputesSpeciesAgeClassRecord r) => r.AgeClass ?? "Stand", (AcresLine a) => a.Name)
                .Column("% Ac", 50, "{0:#,##0.0}", (ComputesSpeciesAgeClassRecord r) => r.PercentAcres, (AcresLine a) => a.Percent)
                .Column("Acres", 70, "{0:#,##0.00}", (ComputesSpeciesAgeClassRecord r) => r.Acres, (AcresLine a) => a.Acres)
                .Column("Stands", 50, "{0:#,##0}", (ComputesSpeciesAgeClassRecord r) => r.nStands)
                .Column("50 SI", 40, "{0:#,##0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.SiteIndex)
                .Column("TPA", 50, "{0:#,##0.0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.StandTpa)
                .Column("BAPA", 50, "{0:#,##0.0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.Bapa)
                .Column("QM DBH", 50, "{0:#,##0.0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.QMDbh)
                .Column("Avg Ht", 50, "{0:#}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.ComputedHeight)
                .Column("CuFt/Ac", 60, "{0:#,##0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.CuFtPa)
                .Column("BdFt/Ac", 60, "{0:#,##0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.BdFtPa)
                .Column("Ccf", 60, "{0:#,##0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.TotalCcf)
                .Column("Mbf", 60, "{0:#,##0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.TotalMbf);
        }
    }
}
