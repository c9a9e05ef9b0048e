/*
 * Bundles one tree's read details and its computed CoreMetrics with three fixed segment slots,
 * each null until set.
 */
using Db_Two2;
using Common;

namespace DTOs
{
    public class ComboTree3Seg : ITreeDetails, ITreeCompute
    {
        public ReadTreeDetails tree { get; set; }
        public CoreMetrics t_computes { get; set; }
        public ReadSegDetails seg1 { get; set; }
        public ReadSegDetails seg2 { get; set; }
        public ReadSegDetails seg3 { get; set; }
    }
}
