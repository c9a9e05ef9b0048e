using System;
using System.Linq;
using DTOs;

namespace BllComputeHelpers
{
    /// <summary>
    /// Sampling statistics over one value per plot (or per sample tree); null values carry no sample.
    /// </summary>
    public class HelperStatistics
    {
        /// <summary>
        /// Mean, sample standard deviation and the CoreStats derived from them; null when fewer
        /// than two values are present, since no deviation can be had then.
        /// </summary>
        public CoreStats ComputeStats(float?[] values, double weight, double nsd, double ME1, double ME2, double ME3)
        {
            var vals = values.Where(x => x.HasValue).Select(x => (double)x.Value).ToArray();
            var n = vals.Length;
            if (n < 2) return null;

            var mean = vals.Average();
            var sd = Math.Sqrt(vals.Sum(x => (x - mean) * (x - mean)) / (n - 1));
            return new CoreStats(weight, mean, sd, nsd, ME1, ME2, ME3, n);
        }
    }
}
