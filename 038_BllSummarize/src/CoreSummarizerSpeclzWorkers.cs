/*
 * Configures concrete summarizers by choosing which summer objects run and in what order, and
 * defines the two summers used for per-species statistics. Each baseGetSummarizers builds fresh
 * summer instances, so no state carries between calls, and none of these overrides consults dom.
 * Array order matters because every summer assigns onto one shared row: summing summers come
 * first, dependents that read their outputs follow, and the field-copying assigner runs last.
 */
using Common;
using DTOs;
using System;

namespace BllSummarize
{
    #region --- SummarizeLogStock canned calls ---

    public class SummarizeLogStock : CoreSummarizerConstrained<ComputesSpeciesLogRecord, string>
    {
        /// <summary>
        /// Class count passed to LogStockDiaVolumes as the size of its diameter-class total.
        /// </summary>
        protected int _nClasses;
        public SummarizeLogStock(int nClasses)
        {
            _nClasses = nClasses;

        }
        internal override ISummer<ComputesSpeciesLogRecord>[] baseGetSummarizers(Domination? dom = null)
        {
            // LogStockDependents follows LogStockSum because it derives defect percent from the
            // GrossVolume and NetVolume that LogStockSum has just written.
            return new ISummer<ComputesSpeciesLogRecord>[] {
                new LogStockSum<ComputesSpeciesLogRecord>(),
                new LogStockVolWtdAve<ComputesSpeciesLogRecord>(),
                new LogStockDiaVolumes<ComputesSpeciesLogRecord>(
                    _nClasses),
                new LogStockDependents<ComputesSpeciesLogRecord>()
            };
        }
    }
    public class SummarizeSpeciesSortGradeLen : CoreSummarizerConstrained<SpeciesLogRecord, string>
    {
        protected int _nClasses;
        /// <summary>
        /// Acreage handed to SpeciesSortGradeDependents.
        /// </summary>
        protected float _acres;
        public SummarizeSpeciesSortGradeLen(int nClasses, float Acres)
        {
            _nClasses = nClasses;
            _acres = Acres;
        }
        internal override ISummer<SpeciesLogRecord>[] baseGetSummarizers(Domination? dom = null)
        {
            // Diameter classes are plain totals here. LogStockAssignsExtended comes last, so the
            // key fields from the group's first row are written after all numeric summers.
            return new ISummer<SpeciesLogRecord>[] {
                new LogStockSum<SpeciesLogRecord>(),
                new LogStockVolWtdAve<SpeciesLogRecord>(),
                new LogStockDiaVolumes<SpeciesLogRecord>(
                    _nClasses),
                new SpeciesSortGradeSum(),
                new SpeciesSortGradeWtdAve(),
                new LogStockDependents<SpeciesLogRecord>(),
                new SpeciesSortGradeDependents(_acres),
                new LogStockAssignsExtended<SpeciesLogRecord>()
            };
        }
    }
    public class SummarizeOuterSpeciesSortGradeLen : CoreSummarizerConstrained<SpeciesLogRecord, string>
    {
        int _nClasses;
        float _acres;
        public SummarizeOuterSpeciesSortGradeLen(int nClasses, float Acres)
        {
            _nClasses = nClasses;
            _acres = Acres;
        }
        internal override ISummer<SpeciesLogRecord>[]
            baseGetSummarizers(Domination? dom = null)
        {
            // Unlike the inner length summarizer, diameter metrics are averaged with NetVolume as
            // the weight instead of summed, and no defect percent is derived.
            return new ISummer<SpeciesLogRecord>[] {
                new LogStockSum<SpeciesLogRecord>(),
                new LogStockVolWtdAve<SpeciesLogRecord>(),
                new SpeciesDiaVolumesWtd(_nClasses),
                new SpeciesSortGradeSum(),
                new SpeciesSortGradeWtdAve(),
                new SpeciesSortGradeDependents(_acres),
                new LogStockAssignsExtended<SpeciesLogRecord>()
            };
        }
    }
    public class SummarizeSpeciesSortGrade : CoreSummarizerConstrained<SpeciesLogRecord, string>
    {
        protected int _nDiaClasses;
        protected int _nLenClasses;
        protected float _acres;
        public SummarizeSpeciesSortGrade(int nDiaClasses, int nLenClasses, float Acres)
        {
            _nDiaClasses = nDiaClasses;
            _nLenClasses = nLenClasses;
            _acres = Acres;
        }
        internal override ISummer<SpeciesLogRecord>[] baseGetSummarizers(Domination? dom = null)
        {
            // Diameter and length class metrics are both NetVolume-weighted averages, sized
            // separately by _nDiaClasses and _nLenClasses.
            return new ISummer<SpeciesLogRecord>[] {
                new LogStockSum<SpeciesLogRecord>(),
                new LogStockVolWtdAve<SpeciesLogRecord>(),
                new SpeciesDiaVolumesWtd(_nDiaClasses),
                new SpeciesLenVolumesWtd(_nLenClasses),
                new SpeciesSortGradeSum(),
                new SpeciesSortGradeWtdAve(),
                new SpeciesSortGradeDependents(_acres),
                new LogStockAssignsExtended<SpeciesLogRecord>()
            };
        }
    }
    public class SummarizeOuterSpeciesSortGrade : CoreSummarizerConstrained<SpeciesLogRecord, string>
    {
        int _nDiaClasses;
        protected int _nLenClasses;
        float _acres;
        public SummarizeOuterSpeciesSortGrade(int nDiaClasses, int nLenClasses, float Acres)
        {
            _nDiaClasses = nDiaClasses;
            _nLenClasses = nLenClasses;
            _acres = Acres;
        }
        internal override ISummer<SpeciesLogRecord>[] baseGetSummarizers(Domination? dom = null)
        {
            // Same set as SummarizeSpeciesSortGrade plus LogStockDependents, which sits after
            // LogStockSum because it reads the totals that summer writes.
            return new ISummer<SpeciesLogRecord>[] {
                new LogStockSum<SpeciesLogRecord>(),
                new LogStockVolWtdAve<SpeciesLogRecord>(),
                new SpeciesDiaVolumesWtd(_nDiaClasses),
                new SpeciesLenVolumesWtd(_nLenClasses),
                new SpeciesSortGradeSum(),
                new SpeciesSortGradeWtdAve(),
                new LogStockDependents<SpeciesLogRecord>(),
                new SpeciesSortGradeDependents(_acres),
                new LogStockAssignsExtended<SpeciesLogRecord>()
            };
        }
    }
    #endregion

    /// <summary>
    /// Summarizes species statistics rows into a row of the same type, using a summing summer and a
    /// weighted-average summer.
    /// </summary>
    public class SummarizeStatistics : CoreSummarizerGeneric<
        ComputesStatsBySpecies, string, ComputesStatsBySpecies>
    {        
        internal override ISummer<ComputesStatsBySpecies>[] baseGetSummarizers(Domination? dom = null)
        {
            return new ISummer<ComputesStatsBySpecies>[] {
                new SummaryStatsSum(),
                new SummaryStatsWtAve()
            };
        }

        /// <summary>
        /// Returning null makes SummarizeWithGrouping return an empty list, so a result row comes
        /// only from SummarizeWithoutGrouping over rows the caller passes in.
        /// </summary>
        protected override string[] getGroupKeys(ComputesStatsBySpecies[] src)
        {
            return null;
        }

        protected override ComputesStatsBySpecies[] getRowsOfInterest(
            ComputesStatsBySpecies[] src, string key,
            ref int startindex)
        {
            return null;
        }
    }

    public class SummaryStatsSum : ISummer<ComputesStatsBySpecies>
    {
        /// <summary>
        /// Nine totals, one for each slot that GetValues returns.
        /// </summary>
        IWorker<float> _worker = new WorkerTotal(9);
        #region --- ISummer<ComputesStatsBySpecies> Members ---
        public virtual object[] FinalizeSummary()
        {
            float[] res = _worker.FinalizeSummary();
            // Boxes each float as an object to fit the ISummer contract; a null result from the
            // worker passes through as null.
            return res != null ?
                 Array.ConvertAll<float, object>(res, x => x) : null;
        }

        public virtual object FinalWeightage
        {
            get { return _worker.FinalWeightage; }
        }

        public void Clear() { _worker.Clear(); }

        public void ContributeToSummary(
            ComputesStatsBySpecies row, float weightage,
            params float?[] datarow)
        {
            _worker.ContributeToSummary(weightage, datarow);
        }

        /// <summary>
        /// Plain totals need no weight, so every row contributes zero.
        /// </summary>
        public float GetWeightage(ComputesStatsBySpecies row)
        {
            return 0f;
        }

        public float?[] GetValues(ComputesStatsBySpecies row)
        {
            // Slot order is the contract with AssignResults: index 0 is nTreesSampled and index 8
            // is TotalMbf.
            return new float?[] {
                row.Metrics.nTreesSampled,
                row.Metrics.StandTpa, row.Metrics.Bapa, row.RD_percent,
                row.Metrics.TonsPa, row.Metrics.CcfPa, row.Metrics.MbfPa,
                row.Metrics.TotalCcf, row.Metrics.TotalMbf
            };
        }
        // this is a post-process function because we check  totals
        public void AssignResults(ComputesStatsBySpecies result, object key,
            object weightage, object[] totals, ComputesStatsBySpecies firstrow = null)
        {
            if (totals == null)
            {
                return;
            }
            // A fresh CoreMetrics replaces whatever the new row held. SummaryStatsWtAve comes
            // after this summer in SummarizeStatistics and writes ComputedHeight into this object,
            // so that order must stay.
            result.Metrics = new CoreMetrics();
            // Missing totals become 0 for slots 0 through 6. Slots 7 and 8 go through the setters
            // as nullable, so a null total stays null.
            result.Metrics.nTreesSampled = (float)(totals[0] ?? 0f);
            result.Metrics.StandTpa = (float)(totals[1] ?? 0f);
            result.Metrics.Bapa = (float)(totals[2] ?? 0f);
            result.RD_percent = (float)(totals[3] ?? 0f);
            result.Metrics.TonsPa = (float)(totals[4] ?? 0f);
            result.Metrics.CcfPa = (float)(totals[5] ?? 0f);
            result.Metrics.MbfPa = (float)(totals[6] ?? 0f);
            result.Metrics.SetTotalCcf((float?)(totals[7]));
            result.Metrics.SetTotalMbf((float?)(totals[8]));
        }
        #endregion

    }

    public class SummaryStatsWtAve : ISummer<ComputesStatsBySpecies>
    {
        /// <summary>
        /// One slot, ComputedHeight, averaged with StandTpa as the weight.
        /// </summary>
        IWorker<float> _worker = new WorkerWeightedAverage(1);
        #region --- ISummer<ComputesStatsBySpecies> Members ---
        public virtual object[] FinalizeSummary()
        {
            float[] res = _worker.FinalizeSummary();
            return res != null ?
                 Array.ConvertAll<float, object>(res, x => x) : null;
        }

        public virtual object FinalWeightage
        {
            get { return _worker.FinalWeightage; }
        }

        public void Clear() { _worker.Clear(); }

        public void ContributeToSummary(
            ComputesStatsBySpecies row, float weightage,
            params float?[] datarow)
        {
            _worker.ContributeToSummary(weightage, datarow);
        }

        public float GetWeightage(ComputesStatsBySpecies row)
        {
            // A missing StandTpa counts as zero weight.
            return row.Metrics.StandTpa??0;
        }

        public float?[] GetValues(ComputesStatsBySpecies row)
        {
            return new float?[] {
                row.Metrics.ComputedHeight
            };
        }
        // this is a post-process function because we check  totals
        public void AssignResults(ComputesStatsBySpecies result, object key,
            object weightage, object[] totals, ComputesStatsBySpecies firstrow = null)
        {
            // Null totals give a null height rather than zero.
            result.Metrics.ComputedHeight = (float?)totals?[0];
        }
        #endregion

    }
}
