/*
 * Holds one revenue row keyed by stand and species, carrying counts, volumes and revenue
 * aggregates. Metrics is the volumes object itself. Acres, AveButtDiameter and LinealFeet have no
 * fields of their own: they read and write ProofedAcres, Misc1 and Misc2 on volumes. So these
 * three need a non-null volumes and read 0 when the slot is null.
 */
namespace DTOs
{
    public class FinanceRevenueRecord : ISummaryRow<string>, IMetrics, INeighbourSort
    {
        public string SummaryKey { get; set; }

        /// <summary>
        /// report type
        /// </summary>
        
        public RevenueType RevType { get; set; } = RevenueType.Logs;

        /// <summary>
        /// Returns the same object as volumes, not a copy. Assigning a new volumes object changes
        /// what Metrics returns.
        /// </summary>
        public CoreMetrics Metrics { get { return volumes; } }

        public FinanceRevenueRecord()
        {
            this.counts = new CoreCounts(); 
            this.volumes = new CCoreVolumes();  
            this.revenues = new CoreFinances(); 
        }

        /// <summary>
        /// Stores cc, cv and cf as given. cv must be non-null, because the final Acres assignment
        /// writes into cv.ProofedAcres and overwrites any value it held.
        /// </summary>
        public FinanceRevenueRecord (int StandId, string productname, CoreCounts cc, CCoreVolumes cv, CoreFinances cf, float acres)
        {
            this.ParentId = StandId;
            this.ProductName = productname; 
            counts = cc;
            volumes = cv;
            revenues = cf;
            this.Acres = acres;
        }

        // part of the key
        public int ParentId { get; set; }

        // part of the key
        public int SpeciesId { get; set; }

        // duplicate field
        public string SpeciesCode { get; set; }
        
        public string SortCode { get; set; }
        public string GradeCode { get; set; }
        public string Destination { get; set; }
        // duplicate field
        public string ProductName { get; set; }

        public bool CountTreeRecord { get; set; }
        public bool RejectedTreeRecord { get; set; }
        public string Sort1 { get; set; }
        public string Sort2 { get; set; }

        public CoreCounts counts { get; set; }
        public CCoreVolumes volumes { get; set; }
        public CoreFinances revenues { get; set; }

        /// <summary>
        /// A null ProofedAcres reads as 0, so unset acres and zero acres look the same.
        /// </summary>
        public float Acres 
        {
            get { return this.volumes.ProofedAcres ?? 0; }
            set { this.volumes.ProofedAcres = value; }
        }
        
        /// <summary>
        /// Stored in the volumes' Misc1 slot; null reads as 0.
        /// </summary>
        public float AveButtDiameter 
        {
            get { return this.volumes.Misc1 ?? 0; }
            set { this.volumes.Misc1 = value; }
        }

        /// <summary>
        /// Stored in the volumes' Misc2 slot; null reads as 0.
        /// </summary>
        public float LinealFeet
        {
            get { return this.volumes.Misc2 ?? 0; }
            set { this.volumes.Misc2 = value; }
        }
    }
}
