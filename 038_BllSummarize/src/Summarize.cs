/*
 * Supplies summer building blocks that the summarizers combine, plus summarizers for
 * species-by-age, species-percent and species-by-tract rows. Most summers here pair a worker (a
 * total, a weighted average or a null worker) with GetWeightage and GetValues, which pick numbers
 * from each row, and AssignResults, which writes the finished numbers back by slot index. The
 * null-worker summers compute nothing. They either copy identifying fields from the group's first
 * row or derive a value from fields an earlier summer wrote, so their position in a summarizer
 * list matters.
 */
using Common;
using DTOs;
using Db_Growth;

namespace BllSummarize
{
    #region ----- SummarizeSpeciesByAge -------------
    public class SummarizeSpeciesByAge : CoreSummarizerConstrained<ComputesSpeciesSummary, string>
    {
        /// <summary>
        /// When dom is not given, DommerPlusSi is built with Domination.Tpa.
        /// </summary>
        internal override ISummer<ComputesSpeciesSummary>[] GetSummarizers(Domination? dom = null)
        {
            return new ISummer<ComputesSpeciesSummary>[] {
                new SpeciesSummedMetrics<ComputesSpeciesSummary>(),
                new SpeciesAge_TpaWtdAverageMetrics<ComputesSpeciesSummary>(),
                new Species_LogWtdAverageMetrics<ComputesSpeciesSummary>(),
                new DommerPlusSi<ComputesSpeciesSummary>((dom??Domination.Tpa)),
                new SpeciesAge_MiscTotalMetrics<ComputesSpeciesSummary>(),
                new GenericSpeciesAssigns<ComputesSpeciesSummary>()
            };
        }
    }
    #endregion
    public class SummarizeSpeciesPercents
                    : CoreSummarizerConstrained<ComputesSpeciesPercents, string>
    {
        /// <summary>
        /// Percent rows use a per-CCF weighted summer in place of the log-weighted, dominance and
        /// misc-total summers used for species-by-age.
        /// </summary>
        internal override ISummer<ComputesSpeciesPercents>[] GetSummarizers(Domination? dom = null)
        {
            return new ISummer<ComputesSpeciesPercents>[] {
                new SpeciesSummedMetrics<ComputesSpeciesPercents>(),
                new SpeciesAge_TpaWtdAverageMetrics<ComputesSpeciesPercents>(),
                new SpeciesPerCcfWtdAverageMetrics<ComputesSpeciesPercents>(),
                new GenericSpeciesAssigns<ComputesSpeciesPercents>()
            };
        }
    }
    public class SummarizeSpeciesByTract : SummarizeTract<ComputesSpeciesSummary>
    {
        internal override ISummer<ComputesSpeciesSummary>[] GetSummarizers(Domination? dom = null)
        {
            // Takes the base class's summers and appends three after them, so the base summers
            // still assign first and GenericSpeciesAssigns assigns last. Example: five base
            // summers give an eight-element array, with the additions at indexes 5, 6 and 7.
            ISummer<ComputesSpeciesSummary>[] bns = base.GetSummarizers(dom);
            ISummer<ComputesSpeciesSummary>[] ans = new ISummer<ComputesSpeciesSummary>[bns.Length + 3];
            for (int i = 0; i < bns.Length; ++i)
            {
                ans[i] = bns[i];
            };
            ans[bns.Length] = new SpeciesAge_TpaWtdAverageMetrics<ComputesSpeciesSummary>();
            ans[bns.Length+1] = new Species_LogWtdAverageMetrics<ComputesSpeciesSummary>();
            ans[bns.Length+2] = new GenericSpeciesAssigns<ComputesSpeciesSummary>();
            return ans;
        }
    }
    public class LandadexWtdAve : BaseSummer<float, DataTreeFv>
    {

        /// <summary>
        /// Three slots, each averaged with the parsed Tpa as weight.
        /// </summary>
        public LandadexWtdAve() : base(new WorkerWeightedAverage(3)) { }
        #region --- ISummer<DataTreeFv> implementation ---

        public override float GetWeightage(DataTreeFv row)
        {
            // When parse_f yields null, the weight is zero.
            return ConvertExtensions.parse_f(row.Tpa) ?? 0;
        }

        /// <summary>
        /// This routine tells us the data slots that we accumulate for our row
        /// IMPORTANT NOTE:
        ///       The order of these entries must match the order where
        ///       we put these into the results in the AssignResults (below).
        /// </summary>
        /// <param name="row"></param>
        /// <returns>nullable float array</returns>
        public override float?[] GetValues(DataTreeFv row)
        {
            // Slot order must match the totals indexes used in AssignResults.
            return new float?[] {
                        ConvertExtensions.parse_f(row.Dbh),
                        ConvertExtensions.parse_f(row.TotalHeight),
                        ConvertExtensions.parse_f(row.CR)
                    };
        }

        public override void AssignResults(DataTreeFv result, object key, 
            object finalweightage, object[] totals, DataTreeFv row = null)
        {
            if (totals == null)
            {
                return;
            }
            // Tpa receives the worker's final weightage rather than an averaged slot, and CR is
            // parsed as an integer.
            result.Tpa = ConvertExtensions.parse_d(finalweightage);
            result.Dbh = ConvertExtensions.parse_d(totals[0]);
            result.TotalHeight= ConvertExtensions.parse_d(totals[1]);
            result.CR = ConvertExtensions.parse_i(totals[2]);
        }
        #endregion
    }

    public class LandadexAssign : BaseSummer<float, DataTreeFv>
    {

        /// <summary>
        /// The null worker accumulates nothing; this summer only copies identifying fields.
        /// </summary>
        public LandadexAssign() : base(new WorkerNull()) { }

        #region --- ISummer<DataTreeFv> implementation ---

        public override void AssignResults(DataTreeFv result, object key, 
            object finalweightage, object[] totals, DataTreeFv row = null)
        {
            // row is the group's first row and is null for an empty group, in which case the
            // result keeps its defaults.
            if (row == null)
            {
                return;
            }
            result.DataTreeMainId = null;
            result.Year = row.Year;
            result.Age = row.Age;
            result.DataStandMainId = row.DataStandMainId;
            result.DataTreeMainId = row.DataTreeMainId;
            result.FakeTreeId = row.FakeTreeId;
            result.StaticSpeciesId = row.StaticSpeciesId;
            result.StatusCode = row.StatusCode;
            result.OrigAge = row.OrigAge;
        }
        /// <summary>
        /// No values and zero weight, so rows contribute nothing to the null worker.
        /// </summary>
        public override float?[] GetValues(DataTreeFv row)
        {
            return null;
        }

        public override float GetWeightage(DataTreeFv row)
        {
            return 0f;
        }
        #endregion
    }

    public class LogStockSum<T> : BaseSummer<float, T>
                        where T : ComputesSpeciesLogRecord
        {
        /// <summary>
        /// Four summed slots, matched by index in AssignResults.
        /// </summary>
        public LogStockSum() : base(new WorkerTotal(4)) { }

        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override float GetWeightage(T row)
        {
            return 0;
        }

        public override float?[] GetValues(T row)
        {
            // Slot order matches the totals indexes in AssignResults.
            return new float?[] { row.GrossVolume, row.NetVolume,
                                    row.PercentTotal, row.TotalPerAcre};
        }

        public override void AssignResults(T result, object key,
            object finalweightage, object[] totals, T row = null)
        {
            if (totals == null)
            {
                return;
            }
            // SummaryKey comes from the first row, or is null when there is no first row.
            result.SummaryKey = (row as ComputesSpeciesLogRecord)?.SummaryKey;
            result.GrossVolume = (float)(totals[0] ?? 0f);
            result.NetVolume = (float)(totals[1] ?? 0f);
            result.PercentTotal = (float)(totals[2] ?? 0f);
            result.TotalPerAcre = (float)(totals[3] ?? 0f);
        }
        #endregion
    }
    public class LogStockVolWtdAve<T> : BaseSummer<float, T>
        where T : ComputesSpeciesLogRecord
    {
        /// <summary>
        /// Two slots averaged with Lpa as the weight.
        /// </summary>
        public LogStockVolWtdAve() : base(new WorkerWeightedAverage(2)) { }
        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override float GetWeightage(T row)
        {
            // A null Lpa gives zero weight.
            return (row as ComputesSpeciesLogRecord)?.Lpa??0;
        }

        public override float?[] GetValues(T row)
        {
            return new float?[] { (float?)row.LogLen, row.fLogLen };
        }

        public override void AssignResults(T result, object key,
            object finalweightage, object[] totals, T row = null)
        {
            if (totals == null)
            {
                return;
            }
            ComputesSpeciesLogRecord cls = result as ComputesSpeciesLogRecord;
            // Integer log length is rebuilt from the averaged slot by cvt_zi and stays null when
            // that slot is null; fLogLen keeps the averaged float.
            cls.LogLen = totals[0] == null ? (int?)null : Common.ConvertExtensions.cvt_zi (totals[0]);
            result.fLogLen = (float?)totals[1];
        }
        #endregion
    }

    public class LogStockDiaVolumes<T> : BaseSummer<float, T>
                where T :ComputesSpeciesLogRecord
    {
        /// <summary>
        /// One total per class; the row's DiaMetrics array supplies the per-class values.
        /// </summary>
        public LogStockDiaVolumes(int nClasses)
            : base(new WorkerTotal(nClasses)) { }

        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override float GetWeightage(T row)
        {
            return 0;
        }

        public override float?[] GetValues(T row)
        {
            return row.DiaMetrics;
        }

        public override void AssignResults(T result, object key,
            object finalweightage, object[] totals, T row = null)
        {
            if (totals == null)
            {
                return;
            }
            // A new array sized to the number of totals replaces DiaMetrics, so the output length
            // follows the worker's result rather than the input rows.
            result.DiaMetrics = new float?[totals.Length];
            for (int i = 0; i < totals.Length; ++i)
            {
                result.DiaMetrics[i] = (float?)totals[i];
            }
        }
        #endregion
    }
    public class LogStockLenVolumes<T> : BaseSummer<float, T>
                where T :ComputesSpeciesLogRecord
    {
        /// <summary>
        /// One total per class, fed from the row's LenMetrics array.
        /// </summary>
        public LogStockLenVolumes(int nClasses)
            : base(new WorkerTotal(nClasses)) { }

        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override float GetWeightage(T row)
        {
            return 0;
        }

        public override float?[] GetValues(T row)
        {
            return row.LenMetrics;
        }

        public override void AssignResults(T result, object key,
            object finalweightage, object[] totals, T row = null)
        {
            if (totals == null)
            {
                return;
            }
            // A new array sized to the totals replaces LenMetrics.
            result.LenMetrics = new float?[totals.Length];
            for (int i = 0; i < totals.Length; ++i)
            {
                result.LenMetrics[i] = (float?)totals[i];
            }
        }
        #endregion
    }
    public class LogStockDependents<T> : BaseSummer<float, T>
                    where T : ComputesSpeciesLogRecord
        {
        /// <summary>
        /// Computes nothing itself; it derives a value from fields that earlier summers wrote onto
        /// result.
        /// </summary>
        public LogStockDependents() : base(new WorkerNull()) { }

        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override float GetWeightage(T row)
        {
            return 0;
        }

        public override float?[] GetValues(T row)
        {
            return null;
        }

        public override void AssignResults(T result, object key,
            object finalweightage, object[] totals, T row = null)
        {
            if (result == null)
            {
                return;
            }
            ComputesSpeciesLogRecord r = result as ComputesSpeciesLogRecord;
            // Defect percent is set only when gross is positive and exceeds net. Example: gross
            // 200 and net 150 give 100*50/200 = 25. Equal or zero volumes leave it null. This
            // works only after LogStockSum has filled in the volumes.
            r.DefectPercent = (result.GrossVolume > 0 && result.GrossVolume > result.NetVolume) ?
                (float?)((100f * (result.GrossVolume-result.NetVolume))/result.GrossVolume) :
                (float?)null;
        }
        #endregion
    }

    public class LogStockAssignsExtended<T> : BaseSummer<float, T>
    where T : ComputesSpeciesLogRecord
    {
        /// <summary>
        /// Copies key and classification fields from the group's first row; it comes last in the
        /// summarizer lists so these fields are set after the numeric summers.
        /// </summary>
        public LogStockAssignsExtended() : base(new WorkerNull()) { }

        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override void AssignResults(T result, object key,
            object finalweightage, object[] totals, T row = null)
        {
            // An empty group has no first row, so nothing is copied.
            if (row == null)
            {
                return;
            }
            result.SummaryKey = row.SummaryKey;
            result.SpeciesCode = row.SpeciesCode; 
            result.StatusCode = row.StatusCode;
            result.SortCode = row.SortCode;
            result.GradeCode = row.GradeCode; 
            result.SortOrder = row.SortOrder; 
            result.LogLenClass = row.LogLenClass;
        }

        public override float?[] GetValues(T row)
        {
            return null;
        }

        public override float GetWeightage(T row)
        {
            return 0;
        }
        #endregion
    }

    public class NtnsSum : BaseSummer<float, ReadNtns>
    {
        /// <summary>
        /// Two summed slots, Acres and Percent.
        /// </summary>
        public NtnsSum() : base(new WorkerTotal(2)) { }

        #region --- ISummer<ReadNtns> implementation ---

        public override float GetWeightage(ReadNtns row)
        {
            return 0;
        }

        public override float?[] GetValues(ReadNtns row)
        {
            return new float?[] { (float)(row.Acres), (float)row.Percent };
        }

        public override void AssignResults(ReadNtns result, object key,
            object finalweightage, object[] totals, ReadNtns row = null)
        {
            if (totals == null)
            {
                return;
            }
            // A null total becomes 0.
            result.Acres = (float?)totals[0] ?? 0d;
            result.Percent = (float?)totals[1] ?? 0d;
        }
        #endregion
    }
    public class SpeciesDiaVolumesWtd : BaseSummer<float, SpeciesLogRecord>
    {
        /// <summary>
        /// Per-class averages weighted by NetVolume, so rows with more net volume count more.
        /// </summary>
        public SpeciesDiaVolumesWtd(int nClasses)
            : base(new WorkerWeightedAverage(nClasses)) { }

        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override float GetWeightage(SpeciesLogRecord row)
        {
            return row.NetVolume;
        }

        public override float?[] GetValues(SpeciesLogRecord row)
        {
            return row.DiaMetrics;
        }

        public override void AssignResults(SpeciesLogRecord result, object key,
            object finalweightage, object[] totals, SpeciesLogRecord row = null)
        {
            if (totals == null)
            {
                return;
            }
            // A new array sized to the totals replaces DiaMetrics.
            result.DiaMetrics = new float?[totals.Length];
            for (int i = 0; i < totals.Length; ++i)
            {
                result.DiaMetrics[i] = (float?)totals[i];
            }
        }
        #endregion
    }
    public class SpeciesLenVolumesWtd : BaseSummer<float, SpeciesLogRecord>
    {
        /// <summary>
        /// Length classes averaged with NetVolume as the weight, built the same way as
        /// SpeciesDiaVolumesWtd.
        /// </summary>
        public SpeciesLenVolumesWtd(int nClasses)
            : base(new WorkerWeightedAverage(nClasses)) { }

        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override float GetWeightage(SpeciesLogRecord row)
        {
            return row.NetVolume;
        }

        public override float?[] GetValues(SpeciesLogRecord row)
        {
            return row.LenMetrics;
        }

        public override void AssignResults(SpeciesLogRecord result, object key,
            object finalweightage, object[] totals, SpeciesLogRecord row = null)
        {
            if (totals == null)
            {
                return;
            }
            // A new array sized to the totals replaces LenMetrics.
            result.LenMetrics = new float?[totals.Length];
            for (int i = 0; i < totals.Length; ++i)
            {
                result.LenMetrics[i] = (float?)totals[i];
            }
        }
        #endregion
    }
    public class SpeciesSortGradeSum : BaseSummer<float, SpeciesLogRecord>
    {
        /// <summary>
        /// Nine summed slots; the order in GetValues must match the indexes read in AssignResults.
        /// </summary>
        public SpeciesSortGradeSum() : base(new WorkerTotal(9)) { }

        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override float GetWeightage(SpeciesLogRecord row)
        {
            return 0;
        }

        public override float?[] GetValues(SpeciesLogRecord row)
        {
            return new float?[] { row.NetAltVolume, row.NetTons, row.NetMiniVolume,
                                  row.Lpa, row.CuFt, row.Mbf, row.Lineal,
                                  row.PercentLen, row.GrossMiniVolume
            };
        }

        public override void AssignResults(SpeciesLogRecord result, object key,
            object finalweightage, object[] totals, SpeciesLogRecord row = null)
        {
            if (totals == null)
            {
                return;
            }
            // Slots 3 and 7 (Lpa and PercentLen) are read as nullable; the others are unboxed
            // straight to float, which needs a non-null total.
            result.NetAltVolume = (float)totals[0];
            result.NetTons = (float)totals[1];
            result.NetMiniVolume = (float)totals[2];
            result.Lpa = (float?)totals[3];
            result.CuFt = (float)totals[4];
            result.Mbf = (float)totals[5];
            result.Lineal = (float)totals[6];
            result.PercentLen = (float?)totals[7];
            result.GrossMiniVolume = (float)totals[8];
        }
        #endregion
    }
    public class SpeciesSortGradeWtdAve : BaseSummer<float, SpeciesLogRecord>
    {

        /// <summary>
        /// Four slots averaged with Lpa as the weight.
        /// </summary>
        public SpeciesSortGradeWtdAve() : base(new WorkerWeightedAverage(4)) { }
        #region --- ISummer<SpeciesLogRecord> implementation ---

        public override float GetWeightage(SpeciesLogRecord row)
        {
            return (row as ComputesSpeciesLogRecord)?.Lpa??0;
        }

        public override float?[]  GetValues(SpeciesLogRecord row)
        {

            // fLogLen is read through the ComputesSpeciesLogRecord view of the row; slot order
            // matches AssignResults.
            return new float?[] { row.AvgTopDia, row.AvgButtDia, row.MiniVolPerLog, 
                      (row as ComputesSpeciesLogRecord).fLogLen };
        }
        
        public override void AssignResults(SpeciesLogRecord result, object key,
            object finalweightage, object[] totals, SpeciesLogRecord row = null)
        {
            if (totals == null)
            {
                return;
            }
            result.AvgTopDia = (float?)totals[0];
            result.AvgButtDia = (float?)totals[1];
            result.MiniVolPerLog = (float?)totals[2];
            result.fLogLen = (float?)totals[3];
        }
        #endregion
    }

}
