using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Fifty years of growth of a stand: acres, stand metrics and the percent of each species (Labels).</summary>
    public class Growth50YearReport : ColumnsReport, IReportDetails<ComputesSpeciesAgeClassRecord>, IReportLabels<string>
    {
        private bool _speciesColumns;

        public List<ComputesSpeciesAgeClassRecord> Details { get; set; }
        public List<string> Labels { get; set; }
        protected override IList Rows => Details;

        public Growth50YearReport() : base("Growth 50 Year")
        {
            // A row per five years grown (its year in Age), each after its yearly increment over the first
            // (no Age); the row's figures are the grown stand's, its acres among them.
            Listing.Column("Year", 90, null, (ComputesSpeciesAgeClassRecord r) => r.Age?.ToString() ?? "PAI")
                .Column("Acres", 70, "{0:#,##0.00}", (ComputesSpeciesAgeClassRecord r) => r.Metrics?.ProofedAcres)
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
