/*
 * A stand's descriptive data, its lookup table names and its per-table override flags sit together
 * in one row, which can also feed tract-level summaries. Summary code reads Metrics, which returns
 * either the cruised or the grown set according to ReportOnGrownData, and groups rows by
 * SummaryKey, which is TractGroup. ReadStandHeader is a separate flat record of stand header
 * values and counts, with no metrics or summary key.
 */
using Common;
using System;

namespace DTOs
{
    /// <summary>
    /// Table that combines Stands, Stratum, and Tractname data, as well as default table names.
    /// </summary>
	public class ReadStandView : ISummaryRow<string>, IMetrics, Idned
	{ 
		/// <summary>
		/// Id and Name only read StandId and StandName, so setting those two properties changes
		/// what Id and Name return.
		/// </summary>
		public int Id { get { return StandId; } }
		public string Name { get { return StandName; } }

		/// <summary>
		/// Both metric sets are created up front with the default CoreMetrics constructor, so
		/// Metrics returns a non-null object unless a caller assigns null to one of them.
		/// </summary>
		public CoreMetrics CruisedMetrics { get; set; } = new CoreMetrics();
		public CoreMetrics GrownMetrics { get; set; } = new CoreMetrics();

		public ReadStandView() { }

		public bool ReportOnGrownData { get; set; }
		/// <summary>
		/// No data is copied when the flag changes: with ReportOnGrownData true, Metrics returns
		/// GrownMetrics, and setting it back to false makes the same property return
		/// CruisedMetrics.
		/// </summary>
		public CoreMetrics Metrics { get { return ReportOnGrownData ? GrownMetrics : CruisedMetrics; } }
		/// <summary>
		/// Stands that share a TractGroup share a summary key and so fall into one summary group,
		/// and a null TractGroup gives a null key.
		/// </summary>
		public string SummaryKey { get { return this.TractGroup; } }

		public int    StandId { get; set; }
        public string State { get; set; }
        public string County { get; set; }
        public string ProjectName { get; set; }
        public string TractName { get; set; }
        public string TractGroup { get; set; }
        public string StandName { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string MatchKey { get; set; }
        public string Source { get; set; }
        public string Harvest { get; set; }
        public string LandClass { get; set; }
        public double? Acres { get; set; }
        public DateTime? CruiseDate { get; set; }
        public DateTime? GrownDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string NT_NS { get; set; }
        public string SpeciesTable { get; set; }
        public string LogPriceTable { get; set; }
        public string PolePriceTable { get; set; }
        public string PilingPriceTable { get; set; }
        public string CostsTable { get; set; }
        public string HaulingCostsTable { get; set; }
        public string YardingSystemsTable { get; set; }
		public string SortsTable { get; set; }
		public string GradesTable { get; set; }
		public string LogLengthsTable { get; set; }
		public string LogDiamsTable { get; set; }
		public string WoodtypesTable { get; set; }
		public string ComponentsTable { get; set; }

		/// <summary>
		/// Override values per stand. 
		/// </summary>
		public bool SpeciesOverridden { get; set; }
		/// <summary>
		/// Each flag shares its name prefix with one of the table-name properties above, such as
		/// LogPriceOverridden with LogPriceTable.
		/// </summary>
		public bool LogPriceOverridden { get; set; }
		public bool PolePriceOverridden { get; set; }
		public bool PilingPriceOverridden { get; set; }
		public bool CostsOverridden { get; set; }
		public bool HaulingCostsOverridden { get; set; }
		public bool YardingSystemsOverridden { get; set; }
		public bool SortsOverridden { get; set; }
		public bool GradesOverridden { get; set; }
		public bool LogLengthsOverridden { get; set; }
		public bool LogDiamsOverridden { get; set; }
		public bool WoodtypesOverridden { get; set; }
		public bool ComponentsOverridden { get; set; }


        /// <summary>
        /// Count of computed plots done on this stand.
        /// </summary>
        /// <remarks>Will be null if no compute has been done yet.
        /// 
        /// This is not a table field; it is gotten from the result set.</remarks>
        public int? nPlots { get; set; }
        /// <summary>
        /// Debug results from attempting to count.
        /// </summary>
        /// <remarks>This is not a table field; it is gotten from the result set.</remarks>
        public string debug { get; set; }
    }

    /// <summary>
    /// Unlike ReadStandView, this record implements no interface and carries no metrics, so it
    /// cannot be grouped as a summary row.
    /// </summary>
    public class ReadStandHeader
    {
        public int StandId { get; set; }
        public string State { get; set; }
        public string County { get; set; }
        public string ProjectName { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string TractGroup { get; set; }
        public string TractName { get; set; }
        public string StandName { get; set; }
        public string StandSource { get; set; }
        public double? Acres { get; set; }
        public DateTime? CruiseDate { get; set; }
        public DateTime? GrownDate { get; set; }
        public string GrownDateStar { get; set; }
        public DateTime? ModifiedDate { get; set; }
        /// <summary>
        /// These counts are nullable, so a null count stays separate from a count of zero.
        /// </summary>
        public int? nPlots { get; set; }
        public int? nTrees { get; set; }
        public int? nMeasuredTrees { get; set; }
        public int? nCountTrees { get; set; }
        public string SpeciesTable { get; set; }
        public string SortsTable { get; set; }
        public string GradesTable { get; set; }
        public string PricesTable { get; set; }
        public string CostsTable { get; set; }
        public string PolePricesTable { get; set; }
        public string PilingPricesTable { get; set; }
        public string HaulingTable { get; set; }
        public string LthsAndDiasTable { get; set; }
    }
}
