/*
 * Holds one hauling cost row for a parent, destination and line item, with volume and cost
 * aggregates and nullable trip and load figures. Only the four-argument constructor creates the
 * volumes and costs objects. ZeroInit turns the trip and load figures from null into zero.
 */
namespace DTOs
{
    public class FinanceHaulingCostRecord
    {
        /// <summary>
        /// Leaves volumes and costs null, so callers must assign them before reading through them.
        /// </summary>
        public FinanceHaulingCostRecord() { }

        public FinanceHaulingCostRecord(int id, string summarykey, string dest, string lineitem)
        {
            this.volumes = new CCoreVolumes(); 
            this.costs = new CoreFinances(); 

            this.ParentId = id; 
            this.SummaryKey = summarykey;
            this.Destination = dest;
            this.LineItem = lineitem;
        }

        /// <summary>
        /// Sets all ten trip, time, load and rate fields to 0. It leaves the key fields,
        /// SpeciesCode, volumes and costs as they are.
        /// </summary>
        public void ZeroInit()
        {
            this.TripMiles = 0;
            this.TripHours = 0;
            this.TripTime = 0;
            this.TripMinutes = 0;
            this.AveLoadTon = 0;
            this.AveLoadMbf = 0;
            this.AveLoadCcf = 0;
            this.nLoads = 0;
            this.TruckCostPerHour = 0;
            this.CostPerMile = 0;
        }

        public int ParentId { get; set; }
        public string Destination { get; set; }
        public string LineItem { get; set; }
        public string SummaryKey { get; set; }
        public string SpeciesCode { get; set; }

        public CCoreVolumes volumes { get; set; }
        public CoreFinances costs { get; set; }

        public int? TripMiles { get; set; }
        public int? TripHours { get; set; }
        public float? TripTime { get; set; }
        public int? TripMinutes { get; set; }
        public float? AveLoadTon { get; set; }
        public float? AveLoadMbf { get; set; }
        public float? AveLoadCcf { get; set; }
        public int? nLoads { get; set; }
        public float? TruckCostPerHour { get; set; }
        public float? CostPerMile { get; set; }
    }
}
