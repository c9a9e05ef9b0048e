/*
 * Accumulates counts, volumes and revenues for one summary row of a stand, then converts them to
 * per-acre figures once. Trees or segments add counts and volumes, and the pricing calls add
 * revenue through Revenues. FinalizeMetrics must run after every contribution, because it hands
 * the counts and volumes to the revenue finalization.
 */
using Common;
using Db_Two2;
using DTOs;


namespace BllComputeHelpers
{
    public class HelperLogRevenue
    {
        public int StandId => _parentId;
        public StaticsUnitType _units;
        public string _destination;
        public string _productname;
        public int _parentId;
        public float _acres;

        public bool IsFinalized { get; private set; }
        public int SpeciesId { get; set; }
        public string SpeciesCode { get; set; }
        public string SummaryKey { get; set; }
        public float SpeciesLbsPerCcf { get; set; }

        public CCoreVolumes Volumes { get; set; } = new CCoreVolumes();

        public CoreCounts Counts { get; set; } = new CoreCounts();
        public CoreFinances Revenues { get; set; } = new CoreFinances();
        public IComputeSegment RepSeg { get; set; }

        public void Init(int standid, int spid, string summarykey, float LbsPerCcf, float acres)
        {
            _parentId = standid;
            SpeciesId = spid;
            SummaryKey = summarykey;
            _acres = acres;
        }

        public void ContributeVolumes(IComputeTree tree)
        {
            tree.ContributeToMetrics(Counts);
            tree.ContributeToMetrics(Volumes);
        }
        /// <summary>
        /// The scaling argument is required here: its tpa weights the counts, and the whole ratio
        /// set scales the volumes.
        /// </summary>
        public void ContributeVolumes(IComputeSegment seg, CCoreRatios scaling)
        {
            seg.ContributeToMetrics(Counts, null, scaling.tpa);
            seg.ContributeToMetrics(Volumes, scaling);
        }

        public double ContributeToPerAcrePricingUnscaled(IComputeTree tree, UnitType ut, double price)
        {
            return Revenues.ContributePerAcreToMetrics(ut, tree.Results.Metrics,  price);
            
        }

        /// <summary>
        /// A null unit type contributes nothing and returns 0; otherwise the stored enum value is
        /// cast straight to UnitType and priced against the segment's own volumes.
        /// </summary>
        public double ContributeToPerAcrePricing(IComputeSegment seg, StaticsUnitType units, double price, CCoreRatios scaling = null)
        {
            if (units == null) return 0;

            UnitType ut = (UnitType) units.EnumValue.Value;

            return Revenues.ContributePerAcreToMetrics(ut,  seg._SG.Volumes, price, scaling);
        }

        /// <summary>
        /// The flag makes repeat calls no-ops, so a total is never finalized twice. Counts are
        /// finalized before their average dimensions are taken over nLogs, and revenues come last
        /// because they receive the counts and volumes.
        /// </summary>
        public void FinalizeMetrics(float acres)
        {
            if (IsFinalized) 
                return;
            IsFinalized = true;

            Counts.FinalizeCounts(acres);
            Counts.FinalizeAverageDimensions(Counts.nLogs); 
            Volumes.FinalizeMetrics(acres); 
            Revenues.FinalizeMetrics(acres, Counts, Volumes);
        }
    }
}
