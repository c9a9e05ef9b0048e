/*
 * Summers for tract and plot rows. Each class gives BaseSummer a worker, and the number passed to
 * that worker equals the length of the array its GetValues returns. GetWeightage supplies a
 * per-row weight, which is zero for the plain totals. AssignResults reads the finished totals back
 * by position, in the same order GetValues produced them, and writes them onto the result row's
 * fields or metrics.
 */
using Common;
using DTOs;
using System.Collections.Generic;

namespace BllSummarize
{
    public class GenericSpeciesAssigns<T> : BaseSummer<float, T> where T : ComputesSpeciesSummary
    {
        /// <summary>
        /// GetValues returns null and the weightage is zero, so this summer contributes no numbers.
        /// It only copies identity fields from the row passed as the last argument.
        /// </summary>
        public GenericSpeciesAssigns() : base(new WorkerNull()) { }

        public override float GetWeightage(T row) => 0.0f;
        public override float?[] GetValues(T row) => null;
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            // If no row is passed, the copied strings and ids become null and StandId becomes 0.
            result.SpeciesCode = row?.SpeciesCode;
            result.StatusCode = row?.StatusCode;
            result.SortKey = row?.SortKey;
            result.Id = row?.Id;
            result.StandId = row?.StandId ?? 0;

            result.StandName = row?.StandName;
            result.TractName = row?.TractName;

            // QMDbh is derived from the Bapa and StandTpa already stored on result, with each read
            // as 0 when null. Other summers can therefore change this value only through those two
            // fields.
            result.Metrics.QMDbh = ((float?)result?.Metrics.Bapa.GetValueOrDefault()).ComputeQuadraticMeanDbh(result?.Metrics.StandTpa.GetValueOrDefault());
        }
    }

    public class TractAcres<T> : BaseSummer<float, T> where T : ReadStandView
    {
        public TractAcres() : base(new WorkerTotal(1)) { }

        public override float GetWeightage(T row) => 0.0f;
        public override float?[] GetValues(T row)
        {
            return new float?[] { (float?)row?.Acres };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            // When totals are null, the Acres value already on result is kept.
            if (totals == null)
                return;
            result.Acres = (float?)totals?[0];
        }
    }

    public class TractSummedMetrics<T> : BaseSummer<float, T> where T : class, IMetrics
    {
        public TractSummedMetrics() : base(new WorkerTotal(5)) { }

        public override float GetWeightage(T row) => 0.0f;
        public override float?[] GetValues(T row)
        {
            CoreMetrics m = row?.Metrics;
            return new float?[]
            {
                m?.ProofedAcres != null ? m?.ProofedAcres : ((row as ReadStandView)?.Acres != null ? (float?)(row as ReadStandView)?.Acres : (float?)null),
                m?.Plots ?? (float?)null,
                m?.TotalCcf ?? (float?)null,
                m?.TotalMbf ?? (float?)null,
                m?.TotalTons ?? (float?)null,
            };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            var m = result.Metrics;
            if (totals != null)
            {
                m.SummaryKey = key;

                m.ProofedAcres = (float?)totals?[0];
                // The plot slot is parsed to an int through parse_i. A null slot becomes 0,
                // although Plots is summed as a float.
                m.Plots = (int)(totals?[1]?.parse_i() ?? default);
                // Volume totals go through the SetTotal methods instead of being assigned
                // directly. Slots 2 to 4 must stay in the order Ccf, Mbf, Tons.
                m.SetTotalCcf((float?)totals?[2]);
                m.SetTotalMbf((float?)totals?[3]);
                m.SetTotalTons((float?)totals?[4]);
            }
        }

    }

    public class TractAcreWtdAverageMetrics<T> : BaseSummer<float, T> where T : class, IMetrics
    {
        public TractAcreWtdAverageMetrics() : base(new WorkerWeightedAverage(7)) { }

        /// <summary>
        /// Each row is weighted by its ProofedAcres. A row without proofed acres gets weight 0.
        /// </summary>
        public override float GetWeightage(T row) => row?.Metrics?.ProofedAcres ?? 0.0f;
        public override float?[] GetValues(T row)
        {
            var m = row?.Metrics;
            return new float?[]
            {
                m?.BdFtPa,
                m?.CuFtPa,
                m?.TonsPa,
                m?.StandTpa,
                m?.Bapa,
                m?.Lpa,
                m?.MeasuredLpa,
            };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            var m = result.Metrics;
            if (totals != null)
            {
                m.SummaryKey = key;
                m.BdFtPa = (float?)totals?[0];
                m.CuFtPa = (float?)totals?[1];
                m.TonsPa = (float?)totals?[2];
                m.StandTpa = (float?)totals?[3];
                m.Bapa = (float?)totals?[4];
                m.Lpa = (float?)totals?[5];
                // MeasuredLpa falls back to 0 when its slot is null. The other six fields stay
                // null in that case.
                m.MeasuredLpa = (float?)totals?[6] ?? 0.0f;

                // MbfPa, CcfPa and QMDbh are computed from the finished per-acre values rather
                // than gathered as slots of their own.
                m.MbfPa = m.BdFtPa.Cvt2Mbf();
                m.CcfPa = m.CuFtPa.Cvt2Ccf();

                m.QMDbh = m.Bapa.ComputeQuadraticMeanDbh(m.StandTpa);
            }
        }
    }

    public class TractTpaWtdAverageMetrics<T> : BaseSummer<float, T> where T : class, IMetrics
    {
        public TractTpaWtdAverageMetrics() : base(new WorkerWeightedAverage(3)) { }

        /// <summary>
        /// These metrics are weighted by StandTpa instead of acres, over three slots.
        /// </summary>
        public override float GetWeightage(T row) => row?.Metrics?.StandTpa ?? 0.0f;
        public override float?[] GetValues(T row)
        {
            var m = row?.Metrics;
            return new float?[]
            {
                m?.fAge,
                m?.Age ?? (float?)null,
                m?.SiteIndex ?? (float?)null,
            };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            var m = result.Metrics;
            if (totals != null)
            {
                // fAge keeps its fractional value, and a null slot becomes 0. Age and SiteIndex
                // are rounded through ComputeCore.Round. SummaryKey is not written here.
                m.fAge = (float?)totals?[0] ?? 0.0f;
                m.Age = Common.ComputeCore.Round((float?)totals?[1]);
                m.SiteIndex = Common.ComputeCore.Round((float?)totals?[2]);
            }
        }
    }

    public class SummerTree<T> : BaseSummer<float, T> where T : class, IMetrics
    {
        public SummerTree() : base(new WorkerWeightedAverage(5)) { }

        public override float GetWeightage(T row)
        {
            // Tree dimensions and volumes are weighted by StandTpa, over five slots.
            return row?.Metrics?.StandTpa ?? 0.0f;
        }
        public override float?[] GetValues(T row)
        {
            CoreMetrics m = row?.Metrics;
            return new float?[] {
                m?.ComputedHeight,
                m?.FF,
                m?.Dbh,
                m?.CuFt,
                m?.BdFt,
            };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            if (totals != null)
            {
                // Slots are indexed without null propagation because the check above already
                // guards totals.
                result.Metrics.ComputedHeight = (float?)totals[0];  //computedheight
                result.Metrics.FF = (float?)totals[1];  //form factor
                result.Metrics.Dbh = (float?)totals[2];  //Dbh
                result.Metrics.CuFt = (float?)totals[3];  //CuFt
                result.Metrics.BdFt = (float?)totals[4];  //BdFt
            }
        }
    }

    public class PlotSumVolsPa<T> : BaseSummer<float, T> where T : class, IMetrics
    {
        public PlotSumVolsPa() : base(new WorkerWeightedTotal(2)) { }

        /// <summary>
        /// Each row's weight is its PlotTpa. The worker receives BdFt and CuFt, and the results are
        /// stored as the per-acre BdFtPa and CuFtPa.
        /// </summary>
        public override float GetWeightage(T row) => row?.Metrics?.PlotTpa ?? 0.0f;
        public override float?[] GetValues(T row) => new float?[] { row?.Metrics?.BdFt, row?.Metrics?.CuFt };
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            if (totals != null)
            {
                result.Metrics.BdFtPa = (float?)totals[0];  //BdFtPa
                result.Metrics.CuFtPa = (float?)totals[1];  //CuFtPa
            }
        }
    }

    public class PlotSumNetVols<T> : BaseSummer<float, T> where T : class, IMetrics
    {
        public PlotSumNetVols() : base(new WorkerTotal(2)) { }

        public override float GetWeightage(T row) => 0.0f;
        /// <summary>
        /// Slot order here is Mbf then Ccf, the reverse of TractSummedMetrics. AssignResults
        /// follows this order.
        /// </summary>
        public override float?[] GetValues(T row) => new float?[] { row?.Metrics?.TotalMbf, row?.Metrics?.TotalCcf };
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            if (totals != null)
            {
                result.Metrics.SummaryKey = key;
                result.Metrics.SetTotalMbf((float?)totals[0]);  //TotalMbf
                result.Metrics.SetTotalCcf((float?)totals[1]);  //TotalCcf
            }
        }
    }

    public class PlotSumTreePa<T> : BaseSummer<float, T> where T : class, IMetrics
    {
        public PlotSumTreePa() : base(new WorkerTotal(3)) { }

        public override float GetWeightage(T row) => 0.0f;
        public override float?[] GetValues(T row) => new float?[] { row?.Metrics?.PlotTpa, row?.Metrics?.ScaledBaPa, row?.Metrics?.ScaledLpa };
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            // Unlike the other summers, this one has no null check on totals. SummaryKey is always
            // set, and with null totals all three fields become null.
            result.Metrics.SummaryKey = key;
            result.Metrics.PlotTpa = (float?)totals?[0];  //sum of PlotTpa
            // ScaledBaPa and ScaledLpa are summed into the unscaled Bapa and Lpa fields.
            result.Metrics.Bapa = (float?)totals?[1];  //sum of Bapa
            result.Metrics.Lpa = (float?)totals?[2];  //sum of Lpa
        }
    }

    public class PlotSumFinance<T> : BaseSummer<float, T> where T : ComboTreeComputed
    {
        public PlotSumFinance() : base(new WorkerTotal(1)) { }

        public override float GetWeightage(T row) => 0.0f;
        /// <summary>
        /// TreeRevenue is cast to float? so it fits the single float slot.
        /// </summary>
        public override float?[] GetValues(T row) => new float?[] { (float?)row?.TreeRevenue };
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = null)
        {
            // Null totals clear TreeRevenue to null instead of leaving it unchanged.
            result.TreeRevenue = (float?)totals?[0];
        }
    }

}
