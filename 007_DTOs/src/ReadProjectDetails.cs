using Db_Two2; 

namespace DTOs
{
    /// <summary>
    /// Holds a project's main record with one string for each table the project uses: species,
    /// sorts, grades, adjustments, core and hauling costs, log, pole and piling dimensions and
    /// pricing, stand and tree sources, tree status, board and cubic foot rules, factor tables,
    /// dominance priority and yield.
    /// </summary>
    public class ReadProjectDetails
    {
        /// <summary>
        /// The project record the table strings belong to.
        /// </summary>
        public DataProjectMain project { get; set; }

        public string SpeciesTable { get; set; }
        public string SortsTable { get; set; }
        public string GradesTable { get; set; }
        public string AdjustmentsTable { get; set; }

        public string CoreCostsTable { get; set; }
        public string HaulingCostsTable { get; set; }

        public string LogDiasTable { get; set; }
        public string LogLengthsTable { get; set; }
        public string LogPricingTable { get; set; }

        public string PoleGradesTable { get; set; }
        public string PoleLengthsTable { get; set; }
        public string PolePricingTable { get; set; }

        public string PilingGradesTable { get; set; }
        public string PilingLengthsTable { get; set; }
        public string PilingPricingTable { get; set; }

        public string StandSourceTable { get; set; }
        public string TreeSourceTable { get; set; }
        public string TreeStatusTable { get; set; }

        public string BdFtTable { get; set; }
        public string CuFtTable { get; set; }
        public string ASubOTable { get; set; }
        public string BarkFactorTable { get; set; }
        public string FormFactorTable { get; set; }
        public string DomPriorityTable { get; set; }

        public string YieldTable { get; set; }

    }
}
