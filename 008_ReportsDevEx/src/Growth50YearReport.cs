using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Fifty years of growth by age class: acres, stand metrics and the percent of each species (Labels).</summary>
    public class Growth50YearReport : ColumnsReport, IReportDetails<ComputesSpeciesAgeClassRecord>, IReportLabels<string>
    {
        private bool _speciesColumns;

        public List<ComputesSpeciesAgeClassRecord> Details { get; set; }
        public List<string> Labels { get; set; }
        protected override IList Rows => Details;

        public Growth50YearReport() : base("Growth 50 Year")
        {
            Listing.Column("Age Class", 90, null, (ComputesSpeciesAgeClassRecord r) => r.AgeClass)
                .Column("Acres", 70, "{0:#,##0.00}", (ComputesSpeciesAgeClassRecord r) => r.Acres)
                .Column("% Ac", 50, "{0:0.0}", (ComputesSpeciesAgeClassRecord r) => r.PercentAcres)
                .Column("TPA", 50, "{0:#,##0.0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.StandTpa)
                .Column("BAPA", 50, "{0:#,##0.0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.Bapa)
                .Column("QM DBH", 50, "{0:0.0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.QMDbh)
                .Column("Mbf", 60, "{0:#,##0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.TotalMbf)
                .Column("Ccf", 60, "{0:#,##0}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.TotalCcf);
            BeforePrint += (s, e) =>
            {
                if (_speciesColumns) return;
                _speciesColumns = true;
                for (int i = 0; i < (Labels?.Count ?? 0); i++)
                {
                    int c = i;
                    Listing.Column(Labels[c], 50, "{0:0.0}", (ComputesSpeciesAgeClassRecord r) => r.PercentBySpecies?.Length > c ? r.PercentBySpecies[c] : null);
                }
            };
        }
    }
}
