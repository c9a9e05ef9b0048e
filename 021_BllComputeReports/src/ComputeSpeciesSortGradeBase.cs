/*
 * Turns grouped log-stock volumes into per-species, sort and grade report rows, then builds
 * subtotal and grand-total footer rows from them. BuildResults first has the subclass cache a
 * primary total, then fills one row for the count stock and one row per stored group through
 * updateResultRecord, which reads volumes only through the abstract getters. BuildFooters runs the
 * inner summarizer over Results, then runs the outer summarizer over those subtotal rows. It then
 * rewrites the defect value and the diameter and length figures of every footer row as
 * whole-number percentages.
 */
using Db_Two2;
using System.Collections.Generic;
using System.Linq;
using Common;
using DTOs;
using BllComputeHelpers;
using BllSummarize;

namespace BllComputeReports
{
    /// <summary>
    /// Subclasses choose the volume unit by supplying the per-acre, total and primary-total getters
    /// and the two summarizers.
    /// </summary>
    public abstract class ComputeSpeciesSortGradeBase<T> : ComputeSpcsBase<T, SsgStore> where T : SpeciesLogRecord, new()
    {
        /// <summary>
        /// Exposes the inherited _lenclasses list as read-only access to the same list.
        /// </summary>
        public List<ClassesLogLength> LenLabels
        {
            get
            {
                return _lenclasses;
            }
        }

        public abstract ISummarize<T, T> GetInnerSummarizer(float Acres);
        public abstract ISummarize<T, T> GetOuterSummarizer(float Acres);

        // These functions facilitate common code to set up a result row
        public abstract void initPrimaryTotal(SsgStore storage);
        public abstract float getPrimaryTotal();
        public abstract float getNetPa(HelperLogStock stock);
        public abstract float getGrossPa(HelperLogStock stock);
        public abstract float getNetMini(HelperLogStock stock); 
        public abstract float getNetTotal(HelperLogStock stock);

        // Generate detail rows
        public override List<T> BuildResults(SsgStore storage, float Acres)
        {
            var cols = new List<T>();
            // This must run before any row is filled, because updateResultRecord divides by
            // getPrimaryTotal for PercentTotal.
            initPrimaryTotal(storage);
            // The count row is added only when its net total is positive, while every group row is
            // added even when its volume is zero.
            if (getNetTotal(storage.CountRow) > 0.0f)
            {
                var row = buildResultRecord(storage, storage.CountRow);
                updateResultRecord(row, Acres, storage.CountRow);
                cols.Add(row);
            }
            foreach (var sgroup in storage.Values)
            {
                var row = buildResultRecord(storage, sgroup.diaVolumes);
                // Only group rows pass length stock, so subclass overrides leave LenMetrics null
                // on the count row.
                updateResultRecord(row, Acres, sgroup.diaVolumes, sgroup.lenVolumes);
                cols.Add(row);
            }
            return cols;
        }
        protected virtual void updateResultRecord(T row, float acres, HelperLogStock diaVolumes, HelperLogStock lenVolumes=null)
        {
            row.Metrics.StandTpa = diaVolumes.TotalVolumes.StandTpa;
            // compute defect stuff
            float gross = getGrossPa(diaVolumes);
            float net = getNetPa(diaVolumes);
            row.NetVolume = getNetTotal(diaVolumes);
            row.GrossMiniVolume = gross;  // However much a million board feet is, or a hundred cubic feet..
            row.NetMiniVolume = net;
            // With gross 200 and net 150 this gives 100 × 50 / 200 = 25; zero gross gives null
            // instead of dividing by zero.
            row.DefectPercent = gross == 0 ? default(float?) : (float?)(100f * ( gross - net ) / gross);
            float primary_stat = getPrimaryTotal();
            // Net 50 against a primary total of 200 gives 25 percent of the report.
            row.PercentTotal = primary_stat > 0 ? (net / primary_stat) * 100f : 0.0f;
            row.fLogLen = diaVolumes?.Counts?.Length;
            row.LogLen = ComputeCore.MathErrors(diaVolumes.Counts.Length);
            float net_mini = getNetMini(diaVolumes);
            float net_ccf = ComputeCore.Cvt2Cuft(diaVolumes.TotalVolumes.TotalNettCcf).Value;
            float nlogs = diaVolumes.Counts.nLogs;
            row.CuFt = net_ccf;
            row.nLogs = nlogs;
            row.AvgTopDia = diaVolumes.Counts.TopDiam;
            row.AvgButtDia = diaVolumes.Counts.ButtDiam;
            // Lineal is log length times log count, e.g. 32 × 10 = 320, which CuFtPerLen then
            // divides into.
            float lineal = diaVolumes.Counts.Length * nlogs;
            row.Lineal = lineal;
            row.MiniVolPerLog = nlogs == 0 ? default(float?) : (float?)(net_mini / nlogs);
            row.CuFtPerLen = lineal == 0 ? default(float?) : (float?)(net_ccf / lineal);
            // A positive stored Lpa wins; otherwise 10 logs over 5 acres gives 2, and zero acres
            // gives null.
            row.Lpa = diaVolumes.TotalVolumes.Lpa > 0.0 ? diaVolumes.TotalVolumes.Lpa : ((acres == 0) ? default(float?) : (float?)(nlogs / acres));
        }

        public override ComboFooters<T> BuildFooters(float Acres)
        {
            ComboFooters<T> cf = new ComboFooters<T>();

            var inner_sumry = GetInnerSummarizer(Acres);
            if (inner_sumry == null)
                return cf;
            // The grand total is summarized from the grouped subtotals rather than from the detail
            // rows.
            cf.inner_sumry = inner_sumry.SummarizeWithGrouping(Results, null);
            var outer_sumry = GetOuterSummarizer(Acres);
            cf.outer_sumry = outer_sumry.SummarizeWithoutGrouping(cf.inner_sumry, null);
            // Returns early when there are no subtotal rows or the grand total has zero net
            // volume, leaving the sums unconverted.
            if (!(cf.inner_sumry?.Count > 0) || cf.outer_sumry?.NetVolume == 0)
                return cf;  // too little data..
            foreach (var row in cf.inner_sumry)
                retrofitRow(row);
            retrofitRow(cf.outer_sumry);
            return cf;
        }
        /// <summary>
        /// Summed percentages are meaningless, so the defect value is recomputed from summed gross
        /// and net, and the summed distribution arrays are rescaled to shares of their own totals.
        /// </summary>
        private void retrofitRow(T row)
        {
            row.DefectPercent = (float?)computePercent(row.GrossMiniVolume-row.NetMiniVolume, row.GrossMiniVolume);
            var dsum = row.DiaMetrics?.Sum();
            // A null or zero sum fails this lifted comparison and leaves the array as summed; for
            // example, [30, 10] becomes [75, 25].
            if (dsum > 0.0f)
            {
                for (int ind = 0; ind < row.DiaMetrics.Length; ind++)
                {
                    row.DiaMetrics[ind] = (float?)computePercent(row.DiaMetrics[ind], dsum);
                }
            }
            var lsum = row.LenMetrics?.Sum();
            if (lsum > 0.0f)
            {
                for (int ind = 0; ind < row.LenMetrics.Length; ind++)
                {
                    row.LenMetrics[ind] = (float?)computePercent(row.LenMetrics[ind], lsum);
                }
            }
        }
        /// <summary>
        /// Returns null unless the divisor is positive, so a null or zero base yields no
        /// percentage.
        /// </summary>
        private int? computePercent(float? num, float? div)
        {
            if (div > 0.0f)
            {
                const float factor = 100.0f;
                return ComputeCore.Round((factor * num) / div);
            }
            return null;
        }
    }
}
