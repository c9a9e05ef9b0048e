using DTOs;

namespace BllComputeHelpers
{
    /// <summary>
    /// Accumulates counts, volumes and the average top and butt outside diameters of the poles or
    /// pilings of one stand, species, grade and length; finalized once per acre.
    /// </summary>
    public class HelperPnPRevenue
    {
        private float _topSum, _dxSum, _weight;

        public HelperPnPRevenue(int StandId, IComputeSegment initseg)
        {
            this.StandId = StandId;
            isPole = initseg?.IsPole(initseg.Sort) ?? false;
        }

        public int StandId { get; }
        public bool isPole { get; }
        public bool IsFinalized { get; private set; }
        public string SummaryKey { get; set; }
        public string SpeciesCode { get; set; }
        public float TopDob { get; private set; }
        public float DxDob { get; private set; }
        public CCoreVolumes Volumes { get; } = new CCoreVolumes();
        public CoreCounts Counts { get; } = new CoreCounts();

        public void ContributeToMetrics(float topDob, float dxDob, IComputeSegment seg, CCoreRatios scaling)
        {
            // Diameters are averaged with the pieces per acre each segment adds.
            var before = Counts.nLogs;
            seg.ContributeToMetrics(Counts, null, scaling?.tpa ?? 0);
            seg.ContributeToMetrics(Volumes, scaling);
            var w = Counts.nLogs - before;
            _topSum += topDob * w;
            _dxSum += dxDob * w;
            _weight += w;
        }

        public void FinalizeMetrics(float acres)
        {
            if (IsFinalized)
                return;
            IsFinalized = true;
            Counts.FinalizeCounts(acres);
            Counts.FinalizeAverageDimensions(Counts.nLogs);
            Volumes.FinalizeMetrics(acres);
            TopDob = _weight > 0 ? _topSum / _weight : 0;
            DxDob = _weight > 0 ? _dxSum / _weight : 0;
        }
    }
}
