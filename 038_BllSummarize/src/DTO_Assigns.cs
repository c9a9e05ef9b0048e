/*
 * Defines summarizers that plug into BaseSummer, or BaseSummerCm for CoreMetrics. Each one
 * supplies a per-row weight, a fixed-order array of per-row values, and an AssignResults step that
 * writes the returned totals back onto a result record. Every class built with a sized worker
 * passes the base a count equal to the length of its GetValues array, and AssignResults reads
 * totals by those same index positions, so both lists must change together. Finance classes fill
 * FinanceRevenueRecord fields, and the generic species classes fill the Metrics of any
 * ComputesSpeciesSummary. Classes built on WorkerNull return no values and a zero weight; they
 * derive fields from what is already on result or copy them from row, so they depend on other
 * summers having filled result first.
 */
using DTOs;

namespace BllSummarize
{
    public class FinWtdAveDims : BaseSummer<float, FinanceRevenueRecord>
    {
        /// <summary>
        /// The count of 4 matches the four entries of GetValues; changing one without the other
        /// misaligns the totals indexes read in AssignResults.
        /// </summary>
        public FinWtdAveDims() : base(new WorkerWeightedAverageEx(4))
        {
        }
        public override float GetWeightage(FinanceRevenueRecord row)
        {
            // The log count is the weight for every value listed in GetValues.
            return row.counts.nLogs;
        }
        public override float?[] GetValues(FinanceRevenueRecord row)
        {
            return new float?[] { row.AveButtDiameter, row.counts.ButtDiam, row.counts.TopDiam, row.counts.Length };
        }
        public override void AssignResults(FinanceRevenueRecord result, object key, object finalweightage, object[] totals, FinanceRevenueRecord row = null)
        {
            // A null totals leaves result untouched, SummaryKey included.
            if (totals == null)
                return;
            // SummaryKey comes from row and becomes null when row is null.
            result.SummaryKey = row?.SummaryKey;
            // The cast unboxes, so each slot must hold a boxed float or null, and a null slot
            // becomes 0.
            result.AveButtDiameter = (float)(totals[0] ?? 0f);
            result.counts.ButtDiam = (float)(totals[1] ?? 0f);
            result.counts.TopDiam = (float)(totals[2] ?? 0f);
            result.counts.Length = (float)(totals[3] ?? 0f);
        }
    }

    /// <summary>
    /// Same pattern as FinWtdAveDims with three net per-acre volumes, weighted by log count and
    /// written back to the volumes fields in index order.
    /// </summary>
    public class FinLogWtdAveVols : BaseSummer<float, FinanceRevenueRecord>
    {
        public FinLogWtdAveVols() : base(new WorkerWeightedAverageEx(3))
        {
        }
        public override float GetWeightage(FinanceRevenueRecord row)
        {
            return row.counts.nLogs;
        }
        public override float?[] GetValues(FinanceRevenueRecord row)
        {
            return new float?[] { row.volumes.NettBdFtPa, row.volumes.NettCuFtPa, row.volumes.NettTonsPa };
        }
        public override void AssignResults(FinanceRevenueRecord result, object key, object finalweightage, object[] totals, FinanceRevenueRecord row = null)
        {
            if (totals == null)
                return;
            result.SummaryKey = row?.SummaryKey;
            result.volumes.NettBdFtPa = (float)(totals[0] ?? 0f);
            result.volumes.NettCuFtPa = (float)(totals[1] ?? 0f);
            result.volumes.NettTonsPa = (float)(totals[2] ?? 0f);
        }
    }
    /// <summary>
    /// Derives per-acre revenue and per-log volumes from values already on result, so it must run
    /// after the summers that fill revenues.Total, counts.nLogs and the Metrics totals; its worker
    /// supplies no totals.
    /// </summary>
    public class FinComputeAcreWtd : BaseSummer<float, FinanceRevenueRecord>
    {
        /// <summary>
        /// Acre override fixed at construction; a null here lets row's ProofedAcres supply the
        /// acres instead.
        /// </summary>
        float? _totalacres = 0;
        public FinComputeAcreWtd(float? acres) : base(new WorkerNull())
        {
            _totalacres = acres;
        }
        
        public override void AssignResults(FinanceRevenueRecord result, object key, object finalweightage, object[] totals, FinanceRevenueRecord row = null)
        {
            // Acres come from the constructor value, else row's ProofedAcres, else 0; for example
            // a revenue Total of 5000 over 25 acres gives PerAcre 200.
            float livepertotalacre = _totalacres ?? row?.Metrics?.ProofedAcres ?? 0;
            // The positive check keeps the division from running on zero acres, and ProofedAcres
            // and PerAcre then stay as they were.
            if (livepertotalacre > 0)
            {
                result.Metrics.ProofedAcres = livepertotalacre;
                result.revenues.PerAcre = (float)(result.revenues.Total / livepertotalacre);
            }
            // result's own log count wins when positive; otherwise row's count is used and is
            // written back to result below.
            float nlogs = result.counts.nLogs > 0 ? result.counts.nLogs : row.counts.nLogs;
            if (nlogs > 0)
            {
                result.counts.nLogs = nlogs;
                // Each per-log figure is the converted total divided by nlogs, with a null total
                // giving 0; these lines run only for a positive count.
                result.Metrics.BdFtPlog = (Common.ComputeCore.Cvt2Bdft(result.Metrics.TotalMbf) / nlogs) ?? 0;
                result.Metrics.CuFtPlog = (Common.ComputeCore.Cvt2Cuft(result.Metrics.TotalCcf) / nlogs) ?? 0;
                result.Metrics.TonsPlog = (result.Metrics.TotalTons / nlogs) ?? 0;
            }
        }

        public override float?[] GetValues(FinanceRevenueRecord row)
        {
            return null;
        }

        public override float GetWeightage(FinanceRevenueRecord row)
        {
            return 0;
        }
    }
    /// <summary>
    /// Weights each row by its revenue total and writes the five worker results into the per-piece,
    /// per-lineal-foot, per-Mbf, per-Ccf and per-ton revenue fields, matched by index.
    /// </summary>
    public class FinInvWtdAve : BaseSummer<float, FinanceRevenueRecord>
    {
        public FinInvWtdAve() : base(new WorkerInvWeightedAverage(5))
        {
        }

        public override float GetWeightage(FinanceRevenueRecord row)
        {
            // A missing revenues object gives a weight of 0.
            return (float)(row.revenues?.Total ?? 0);
        }

        public override float?[] GetValues(FinanceRevenueRecord row)
        {
            // Null-conditional reads let a row without counts or volumes contribute null values
            // rather than throw.
            return new float?[] { row.counts?.nLogs, row.LinealFeet, row.volumes?.TotalMbf,  row.volumes?.TotalCcf, row.volumes?.TotalTons };
        }
        public override void AssignResults(FinanceRevenueRecord result, object key, object finalweightage, object[] totals, FinanceRevenueRecord row = null)
        {
            if (totals == null)
                return;
            result.SummaryKey = row?.SummaryKey;
            // Index 0 pairs nLogs with PerPiece, 1 pairs LinealFeet with PerLinealFoot, and 2 to 4
            // pair the Mbf, Ccf and ton totals with their per-unit revenues.
            result.revenues.PerPiece = (float)(totals[0] ?? 0f);
            result.revenues.PerLinealFoot = (float)(totals[1] ?? 0f);
            result.revenues.PerMbf = (float)(totals[2] ?? 0f);
            result.revenues.PerCcf = (float)(totals[3] ?? 0f);
            result.revenues.PerTon = (float)(totals[4] ?? 0f);
        }
    }
    /// <summary>
    /// Copies the descriptive fields of row onto result; with no values and zero weight it
    /// contributes nothing numeric, and it does nothing when row is null.
    /// </summary>
    public class FinAssign : BaseSummer<float, FinanceRevenueRecord>
    {
        public FinAssign() : base(new WorkerNull())
        {
        }
        public override void AssignResults(FinanceRevenueRecord result, object key, object finalweightage, object[] totals, FinanceRevenueRecord row = null)
        {
            if (row == null)
                return;
            result.SummaryKey = row.SummaryKey;
            result.ParentId = row.ParentId;
            result.ProductName = row.ProductName;
            result.RevType = row.RevType;
            result.SpeciesCode = row.SpeciesCode;
            result.SpeciesId = row.SpeciesId;
            result.SortCode = row.SortCode;
            result.GradeCode = row.GradeCode;
            result.Destination = row.Destination;
        }

        public override float?[] GetValues(FinanceRevenueRecord row)
        {
            return null;
        }

        public override float GetWeightage(FinanceRevenueRecord row)
        {
            return 0;
        }
    }
    /// <summary>
    /// Works on CoreMetrics through BaseSummerCm and only derives QMDbh.
    /// </summary>
    public class GenericComputedAssigns : BaseSummerCm<float>
    {
        public GenericComputedAssigns() : base(new WorkerNull())
        {
        }

        public override float GetWeightage(CoreMetrics row)
        {
            return 0;
        }

        public override float?[] GetValues(CoreMetrics row)
        {
            return null;
        }
        public override void AssignResults(CoreMetrics result, object key, object finalweightage, object[] totals, CoreMetrics row = null)
        {
            // Reads result's own Bapa and StandTpa, so it must run after those are filled; the
            // value is stored as double?.
            result.QMDbh = (double?)Common.ComputeCore.ComputeQuadraticMeanDbh(result.Bapa, result.StandTpa);
        }
    }
    /// <summary>
    /// Passes sixteen species metrics to a WorkerTotal and writes the results into a fresh
    /// CoreMetrics; nothing is weighted, so GetWeightage returns 0.
    /// </summary>
    public class SpeciesSummedMetrics<T> : BaseSummer<float, T> where T : ComputesSpeciesSummary
    {
        public SpeciesSummedMetrics() : base(new WorkerTotal(16))
        {
        }
        public override float GetWeightage(T row)
        {
            return 0;
        }
        public override float?[] GetValues(T row)
        {
            return new float?[]
            {
                row.Metrics.nTreesSampled,
                row.Metrics.nMeasLogs,

                row.Metrics.StandTpa,
                row.Metrics.Bapa,
                row.Metrics.Lpa,
                row.Metrics.TotalCcf,
                row.Metrics.TotalMbf,
                row.Metrics.TotalTons,
                row.Metrics.BdFtPa,
                row.Metrics.CuFtPa,
                row.Metrics.TonsPa,

                row.Metrics.GrossBdFtPa,
                row.Metrics.GrossCuFtPa,
                row.Metrics.GrossTonsPa,
                row.Metrics.MeasuredLpa,
                row.Metrics.Stocking};
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = default(T))
        {
            if (totals != null)
            {
                // A new CoreMetrics replaces result.Metrics and discards anything set on it
                // earlier, so summers that write into result.Metrics must run after this one.
                result.Metrics = new CoreMetrics();
                result.Metrics.SummaryKey = key;
                // Each slot maps back by its GetValues position, and a null total becomes 0 for
                // the plain fields.
                result.Metrics.nTreesSampled = (float?)totals[0] ?? 0;
                result.Metrics.nMeasLogs = (float?)totals[1] ?? 0;
                result.Metrics.StandTpa = (float?)totals[2] ?? 0;
                result.Metrics.Bapa = (float?)totals[3] ?? 0;
                result.Metrics.Lpa = (float?)totals[4] ?? 0;
                // The three volume totals go through setters that receive the value as is, null
                // included, instead of defaulting to 0.
                result.Metrics.SetTotalCcf((float?)totals[5]);
                result.Metrics.SetTotalMbf((float?)totals[6]);
                result.Metrics.SetTotalTons((float?)totals[7]);
                result.Metrics.BdFtPa = (float?)totals[8] ?? 0;
                result.Metrics.CuFtPa = (float?)totals[9] ?? 0;
                result.Metrics.TonsPa = (float?)totals[10] ?? 0;
                result.Metrics.GrossBdFtPa = (float?)totals[11] ?? 0;
                result.Metrics.GrossCuFtPa = (float?)totals[12] ?? 0;
                result.Metrics.GrossTonsPa = (float?)totals[13] ?? 0;
                result.Metrics.MeasuredLpa = (float?)totals[14] ?? 0;
                result.Metrics.Stocking = (float?)totals[15] ?? 0;
                // MbfPa and CcfPa are derived from the board-foot and cubic-foot per-acre values
                // assigned just above, so they must follow those lines.
                result.Metrics.MbfPa = Common.ComputeCore.Cvt2Mbf(result.Metrics.BdFtPa);
                result.Metrics.CcfPa = Common.ComputeCore.Cvt2Ccf(result.Metrics.CuFtPa);
            }
        }
    }
    /// <summary>
    /// Weights form factor, computed height, Dbh and Height by each row's StandTpa, with a null
    /// StandTpa counting as weight 0; result.Metrics must already exist because it is written into,
    /// not replaced.
    /// </summary>
    public class SpeciesAge_TpaWtdAverageMetrics<T> : BaseSummer<float, T> where T : ComputesSpeciesSummary
    {
        public SpeciesAge_TpaWtdAverageMetrics() : base(new WorkerWeightedAverage(4))
        {
        }
        public override float GetWeightage(T row)
        {
            return row.Metrics.StandTpa ?? 0;
        }
        public override float?[] GetValues(T row)
        {
            return new float?[]
            {
                row.Metrics.FF,
                row.Metrics.ComputedHeight,
                row.Metrics.Dbh,
                row.Metrics.Height
            };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = default(T))
        {
            if (totals != null)
            {
                result.Metrics.FF = (float?)totals[0] ?? 0;
                result.Metrics.ComputedHeight = (float?)totals[1] ?? 0;
                result.Metrics.Dbh = (float?)totals[2] ?? 0;
                result.Metrics.Height = (float?)totals[3] ?? 0;
            }
        }
    }

    /// <summary>
    /// Uses the same StandTpa weighting for QMDbh, SiteIndex and Age; the values are cast to float?
    /// for the worker, so they pass through single precision.
    /// </summary>
    public class SpeciesAge_TpaWtdAverageMetricsEx<T> : BaseSummer<float, T> where T : ComputesSpeciesSummary
    {
        public SpeciesAge_TpaWtdAverageMetricsEx() : base(new WorkerWeightedAverage(3))
        {
        }
        public override float GetWeightage(T row)
        {
            return row.Metrics.StandTpa ?? 0;
        }
        public override float?[] GetValues(T row)
        {
            return new float?[]
            {
                (float?)row.Metrics.QMDbh,
                (float?)row.Metrics.SiteIndex,
                (float?)row.Metrics.Age
            };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = default(T))
        {
            if (totals != null)
            {
                result.Metrics.QMDbh = (double)((float?)totals[0] ?? 0);
                // SiteIndex and Age come back through cvt_zi, and a null slot gives 0.
                result.Metrics.SiteIndex = totals[1] == null ? 0 : Common.ConvertExtensions.cvt_zi(totals[1]);
                result.Metrics.Age = totals[2] == null ? 0 : Common.ConvertExtensions.cvt_zi(totals[2]);
            }
        }
    }

    /// <summary>
    /// StandTpa-weighted form factor, computed height, Age and Misc2 for diameter rows; unlike the
    /// age version, it also stamps the key on Metrics.
    /// </summary>
    public class SpeciesDia_TpaWtdAverageMetrics<T> : BaseSummer<float, T> where T : ComputesSpeciesSummary
    {
        public SpeciesDia_TpaWtdAverageMetrics() : base(new WorkerWeightedAverage(4))
        {
        }
        public override float GetWeightage(T row)
        {
            return row.Metrics.StandTpa ?? 0;
        }
        public override float?[] GetValues(T row)
        {
            return new float?[]
            {
                row.Metrics.FF,
                row.Metrics.ComputedHeight,
                // misc2 carries mdl ft
                row.Metrics.Age,row.Metrics.Misc2
            };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = default(T))
        {
            if (totals != null)
            {
                result.Metrics.SummaryKey = key;
                result.Metrics.FF = (float?)totals[0] ?? 0;
                result.Metrics.ComputedHeight = (float?)totals[1] ?? 0;
                // misc2 carries mdl ft
                result.Metrics.Age = totals[2] == null ? 0 : Common.ConvertExtensions.cvt_zi(totals[2]);
                result.Metrics.Misc2 = (float?)totals[3] ?? 0;
            }
        }
    }

    /// <summary>
    /// Board-foot and cubic-foot per log, weighted by each row's Lpa, with a null Lpa giving weight
    /// 0.
    /// </summary>
    public class Species_LogWtdAverageMetrics<T> : BaseSummer<float, T> where T : ComputesSpeciesSummary
    {
        public Species_LogWtdAverageMetrics() : base(new WorkerWeightedAverage(2))
        {
        }
        public override float GetWeightage(T row)
        {
            return row.Metrics.Lpa ?? 0;
        }
        public override float?[] GetValues(T row)
        {
            return new float?[] { row.Metrics.BdFtPlog, row.Metrics.CuFtPlog };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = default(T))
        {
            if (totals != null)
            {
                result.Metrics.SummaryKey = key;
                result.Metrics.BdFtPlog = (float?)totals[0] ?? 0;
                result.Metrics.CuFtPlog = (float?)totals[1] ?? 0;
            }
        }
    }

    /// <summary>
    /// LbsPerCcf weighted by the TotalCcf read through row.Metrics.Metrics, with a null giving
    /// weight 0.
    /// </summary>
    public class SpeciesPerCcfWtdAverageMetrics<T> : BaseSummer<float, T> where T : ComputesSpeciesSummary
    {
        public SpeciesPerCcfWtdAverageMetrics() : base(new WorkerWeightedAverage(1))
        {
        }
        public override float GetWeightage(T row)
        {
            return row.Metrics.Metrics.TotalCcf ?? 0;
        }
        public override float?[] GetValues(T row)
        {
            return new float?[] { row.Metrics.LbsPerCcf };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = default(T))
        {
            if (totals != null)
            {                
                result.Metrics.LbsPerCcf = (float?)totals[0] ?? 0;
            }
        }
    }
    /// <summary>
    /// Passes Misc1 and Stocking through a two-slot WorkerTotal and overwrites both on the existing
    /// result.Metrics.
    /// </summary>
    public class SpeciesAge_MiscTotalMetrics<T> : BaseSummer<float, T> where T : ComputesSpeciesSummary
    {
        public SpeciesAge_MiscTotalMetrics() : base(new WorkerTotal(2))
        {
        }
        public override float GetWeightage(T row)
        {
            return 0;
        }

        public override float?[] GetValues(T row)
        {
            return new float?[]
            {
                row.Metrics.Misc1,
                row.Metrics.Stocking
            };
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = default(T))
        {
            if (totals == null)
                return;
            result.Metrics.Misc1 = (float?)totals[0] ?? 0;
            result.Metrics.Stocking = (float?)totals[1] ?? 0;
        }
    }

    /// <summary>
    /// Copies identity and diameter-class fields from row and derives a defect percentage from the
    /// gross and net board-foot values already on result.
    /// </summary>
    public class SpeciesDia_Assigns<T> : BaseSummer<float, T> where T : ComputesSpeciesSummary
    {
        public SpeciesDia_Assigns() : base(new WorkerNull())
        {
        }
        public override float GetWeightage(T row)
        {
            return 0;
        }

        public override float?[] GetValues(T row)
        {
            return null;
        }
        public override void AssignResults(T result, object key, object finalweightage, object[] totals, T row = default(T))
        {
            // Both records are needed, and either being null leaves result unchanged.
            if (result == null || row == null)
                return;
            result.SummaryKey = row.SummaryKey;
            result.SpeciesCode = row.SpeciesCode;
            result.StatusCode = row.StatusCode;
            result.SortKey = row.SortKey;
            result.DiaClassLower = row.DiaClassLower;
            result.DiaClassName = row.DiaClassName;
            result.HeightOverDiam = row.HeightOverDiam;
            // For example GrossBdFtPa 1000 and BdFtPa 850 give 100 * 150 / 1000 = 15; a gross of 0
            // or null fails the check and yields 0, so there is no division by zero.
            float? defectpct = result.Metrics.GrossBdFtPa > 0 ? 100 * (result.Metrics.GrossBdFtPa - result.Metrics.BdFtPa) / result.Metrics.GrossBdFtPa : 0;
            // The same percentage overwrites Misc1 and Stocking, replacing any totals
            // SpeciesAge_MiscTotalMetrics wrote there if it ran earlier on this result.
            result.Metrics.Misc1 = result.Metrics.Stocking = defectpct;
            result.DefectPercent = defectpct;
            // Dbh is copied straight from row rather than taken from any weighted result.
            result.Metrics.Dbh = row.Metrics.Dbh;
        }
    }
}
