/*
 * Two stand summers, both with WorkerTotal so weightage never changes the sums. The first totals
 * acres, TPA, Ccf and Mbf. The second totals per-acre values, then derives Mbf and Ccf per acre
 * and the quadratic mean diameter from the summed figures.
 */
using System;

using DTOs;
using Common;

namespace BllSummarize
{
    public class StandSummedMetrics : BaseSummerCm<float>
    {
        public StandSummedMetrics()
            : base(new WorkerTotal(4)) { }

        public override float GetWeightage(CoreMetrics row)
        {
            return 0; }
        public override float?[] GetValues(CoreMetrics row)
        {
            return new float?[] { row?.ProofedAcres, row?.StandTpa, row?.TotalCcf, row?.TotalMbf };
        }

        public override void AssignResults(CoreMetrics result, object key, object finalweightage, object[] totals, CoreMetrics row = null)
        {
            if (null == totals) return;
            result.SummaryKey = key;
            result.ProofedAcres = (System.Single?)totals?[0] ;
            // A null TPA total becomes 0, while ProofedAcres stays nullable.
            result.StandTpa = (System.Single?)totals?[1] ?? 0;
            result.SetTotalCcf((System.Single?)totals[2]);
            result.SetTotalMbf((System.Single?)totals[3]);
        }
    }

    public class StandAlsoSumMetrics : BaseSummerCm<float>
    {
        public StandAlsoSumMetrics()
            : base(new WorkerTotal(8))
        {
        }

        /// <summary>
        /// TPA is returned as the weightage, but WorkerTotal ignores it, so these are plain sums
        /// across rows.
        /// </summary>
        public override float GetWeightage(CoreMetrics row) { return row?.StandTpa ?? 0; }
        public override float?[] GetValues(CoreMetrics row)
        {
            return new float?[] { row?.BdFtPa, row?.CuFtPa, row?.TonsPa, row?.Bapa, row?.Lpa,
                row?.GrossBdFtPa, row?.GrossCuFtPa, row?.GrossTonsPa };
        }
        public override void AssignResults(CoreMetrics result, object key, object finalweightage, object[] totals, CoreMetrics row = null)
        {
            if (null == totals) return;
            result.SummaryKey = key;
            result.BdFtPa = (System.Single?)totals?[0];
            result.CuFtPa = (System.Single?)totals?[1];
            result.TonsPa = (System.Single?)totals?[2];
            result.Bapa = (System.Single?)totals?[3];
            result.Lpa = (System.Single?)totals?[4];
            result.GrossBdFtPa = (System.Single?)totals?[5];
            result.GrossCuFtPa = (System.Single?)totals?[6];
            result.GrossTonsPa = (System.Single?)totals?[7];

            // These run after the assignments because they read the summed BdFtPa, CuFtPa and
            // Bapa. QMDbh also reads result.StandTpa, which this summer never sets; within
            // SummarizeStand that value is written by StandSummedMetrics.
            result.MbfPa = ComputeCore.Cvt2Mbf(result.BdFtPa);
            result.CcfPa = ComputeCore.Cvt2Ccf(result.CuFtPa);
            result.QMDbh = ComputeCore.ComputeQuadraticMeanDbh(result.Bapa, result.StandTpa);
        }
    }
}
