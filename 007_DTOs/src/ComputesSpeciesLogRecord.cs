/*
 * Defines a chain of summary row types. ComputesSpeciesLogRecord is the base row: a key, metrics,
 * species, status, sort and grade codes, log length, volumes and bucketed metric arrays.
 * ComputesSpeciesSummary adds stand, tree and location descriptors, always creates Metrics in its
 * constructor, and falls back from SummaryKey to SortKey. ComputesSpeciesPercents adds tons per
 * mbf and five percentage fields that start at 100.
 */
using System;
using System.Linq;

namespace DTOs
{
    public class ComputesSpeciesLogRecord : ISummaryRow<string>, IMetrics, INeighbourSort
    {
        /// <summary>
        /// Virtual so ComputesSpeciesSummary can put SortKey in place of an unset key.
        /// </summary>
        public virtual string SummaryKey { get; set; }
        /// <summary>
        /// Not created by this class, so it stays null unless a caller or a subclass constructor
        /// assigns it.
        /// </summary>
        public CoreMetrics Metrics { get; set; }

        public int StandId { get; set; }
        public string SpeciesCode { get; set; }
        public string StatusCode { get; set; }
        public string SortCode { get; set; }
        public string GradeCode { get; set; }

        // relates to cubic volume bucketing by log length
        public string LogLenClass { get; set; }

        // same thing but nullable value
        public int? LogLen { get; set; }
        /// <summary>
        /// Assigned independently of LogLen; nothing here keeps the two in step.
        /// </summary>
        public float? fLogLen { get; set; }

        // logs per acre
        public float? Lpa { get; set; }

        // volume metrics
        public float GrossVolume { get; set; }      
        public float NetVolume { get; set; }
        public float? DefectPercent { get; set; }
        public float PercentTotal { get; set; }
        public float TotalPerAcre { get; set; }
        public float Acres { get; set; }

        // stage 2 results: metrics by pieces, 1-5, 6-10, ... 46-50, 51+
        public float?[] DiaMetrics { get; set; }
        public float?[] LenMetrics { get; set; }
        public string SortOrder { get; set; }
        public string SecondSortOrder { get; set; }
    }

    public class ComputesSpeciesSummary : ComputesSpeciesLogRecord
    {
        /// <summary>
        /// Creates Metrics so every summary row, and every row derived from it, starts with a
        /// non-null metrics object.
        /// </summary>
        public ComputesSpeciesSummary()
        {
            Metrics = new CoreMetrics();
        }

        public int? Id { get; set; }

        /// <summary>
        /// The getter returns the explicitly set key, or SortKey when that key is null. If nothing
        /// was set and SortKey is "DF-01", it returns "DF-01". Setting null later brings the
        /// fallback back.
        /// </summary>
        public override string SummaryKey 
        {
            get
            {
                return base.SummaryKey ?? this.SortKey; 
            }

            set
            {
                base.SummaryKey = value;
            }
        }

        public int? Age { get; set; }
        /// <summary>
        /// Used as the SummaryKey when no key has been set.
        /// </summary>
        public string SortKey { get; set; }

        // inner subkey comparer for Datatable.sort
        public Object InnerSortKey { get; set; }

        public int nTrees { get; set; }
        public string DiaClassName { get; set; }
        public string DiaClassRange { get; set; }
        public int? DiaClassLower { get; set; }
        public string DominantPriority { get; set; }
        public float? HeightOverDiam { get; set; }

        // data from datastand section to create crosstab a-like printing

        public System.DateTime? BirthYear { get; set; }
        public System.DateTime? CruiseDate { get; set; }

        // ReSharper disable once InconsistentNaming

        public string StandSource { get; set; }
        public string StandName { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string TractName { get; set; }
    }

    public class ComputesSpeciesPercents : ComputesSpeciesSummary
    {
        public float TonsPerMbf { get; set; }

        /// <summary>
        /// Stored as percent times 100 for ex: 74.25 to be 74.25%
        /// </summary>

        public float PercentTpa { get; set; } = 100.00f;
        /// <summary>
        /// Like PercentTpa, starts at 100 until a caller assigns the row's share.
        /// </summary>
        public float PercentLpa { get; set; } = 100.00f;
        public float PercentTons { get; set; } = 100.00f;
        public float PercentCcf { get; set; } = 100.00f;
        public float PercentMbf { get; set; } = 100.00f;
    }
}
