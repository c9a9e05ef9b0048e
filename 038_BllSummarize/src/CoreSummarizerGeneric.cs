/*
 * Turns a list of source records into summary rows. Derived classes supply the group keys, the
 * rows for each key and the set of summer objects. This base runs every row of a group through
 * each summer and builds one result row per key. Summarize then feeds those per-group rows back
 * through the summer set, without a key, to get one grand-total row. The summers are fetched once
 * per call and reused across groups, so each one is cleared after it assigns its results.
 */
using Common;
using DTOs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BllSummarize
{
    public abstract class CoreSummarizerGeneric<TSrc, TKey, TRow> : ISummarize<TSrc, TRow>
        where TSrc : class
        where TKey : class
        where TRow : class, new()
    {
        /// <summary>
        /// Scan position shared across keys in one grouping pass. It is reset to 0 before the key
        /// loop and passed by ref, so getRowsOfInterest can resume where the previous key stopped.
        /// </summary>
        int _startIndex;

        #region --- specification part ----

        protected abstract TKey[] getGroupKeys(TSrc[] src);

        protected abstract TRow[] getRowsOfInterest(TSrc[] src, TKey key, ref int startindex);

        internal abstract ISummer<TRow>[] baseGetSummarizers(Domination? dom = null);
        #endregion

        #region --- API part ---

        public virtual ComboFooters<TRow> Summarize(List<TSrc> src, Domination? dom = null)
        {
            ComboFooters<TRow> cf = new ComboFooters<TRow>();
            cf.inner_sumry = SummarizeWithGrouping(src, dom);
            // The outer total summarizes the inner group rows, not src, and genSummary gets a null
            // key for it.
            cf.outer_sumry = SummarizeWithoutGrouping(cf.inner_sumry, dom);
            return cf;
        }

        public virtual TRow SummarizeWithoutGrouping(List<TRow> cms, Domination? dom = null)
        {
            // True for both a null and an empty list, so the caller gets a blank row rather than
            // null.
            if (!(cms?.Count > 0))
            {
                return new TRow();
            }
            ISummer<TRow>[] summarizers = baseGetSummarizers(dom);
            if (summarizers == null)
            {
                return new TRow();
            }
            // The key is null because this total spans every row passed in.
            return genSummary(summarizers, cms.ToArray(), null);
        }
        public virtual List<TRow> SummarizeWithGrouping(List<TSrc> src,
            Domination? dom = null)
        {
            if (!(src?.Count > 0))
            {
                return new List<TRow>();
            }
            TSrc[] src_arr = src.ToArray();
            TKey[] keys = getGroupKeys(src_arr);
            if (keys == null)
            {
                return new List<TRow>();
            }
            // One summer set serves every key below, which is why genSummary clears each summer
            // after use.
            ISummer<TRow>[] summarizers = baseGetSummarizers(dom);
            if (summarizers == null)
            {
                return new List<TRow>();
            }
            _startIndex = 0;
            List<TRow> result = new List<TRow>();
            foreach (TKey key in keys)
            {
                TRow[] rows = getRowsOfInterest(src_arr, key, ref _startIndex);
                // A null row set skips the key entirely; genSummary itself never returns null.
                TRow row = (rows != null) ? genSummary(summarizers, rows, key) : null;
                if (row != null)
                {
                    result.Add(row);
                }
            }
            return result;
        }
        #endregion

        #region ---- local actions ----

        /// <summary>
        /// all classes of the implementation provide repeated inner loops to:
        /// (a)	contribute the weightage and values of each row to every summarizer;
        /// (b)  setup the return structure and clear the summarizers:
        ///          object[] subtotals = 
        ///                  summarizers[ss].FinalizeSummary();
        ///          object wt  = summarizers[ss].FinalWeightage;
        ///          summarizers[ss].AssignResults( row,
        ///              key, wt, subtotals, cms[0]);
        ///          summarizers[ss].Clear();
        /// This function handles those tasks.
        /// </summary>
        private TRow genSummary(ISummer<TRow>[] summarizers, TRow[] cms,
            TKey key)
        {
            // nRows is null when cms is null, and comparisons with null are false, so the loop is
            // skipped and the first-row argument becomes null. Example: 3 rows and 4 summers make
            // 12 contributions, followed by 4 finalize, assign and clear rounds.
            int? nRows = cms?.Count();
            int nSummers = summarizers.Length;
            // run them through
            for (int i = 0; i < nRows; ++i)
            {
                for (int ss = 0; ss < nSummers; ++ss)
                {
                    float wt = summarizers[ss].GetWeightage(cms[i]);
                    float?[] vals = summarizers[ss].GetValues(cms[i]);
                    summarizers[ss].ContributeToSummary(
                        cms[i], wt, vals);
                }
            }
            TRow row = new TRow();
            // Summers assign in array order onto the same new row, so a later summer can read
            // fields an earlier one has already written.
            for (int ss = 0; ss < nSummers; ++ss)
            {
                object[] totals = summarizers[ss].FinalizeSummary();
                object wt = summarizers[ss].FinalWeightage;
                summarizers[ss].AssignResults(row,
                   key, wt, totals, (nRows > 0 ? cms[0] : null));
                // Resets the summer so the next key's group starts from an empty accumulator.
                summarizers[ss].Clear();
            }
            return row;
        }
        #endregion
    }
}
