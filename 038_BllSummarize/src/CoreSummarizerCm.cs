/*
 * Adapts the generic summarizer to rows that carry a CoreMetrics payload. The summer list comes
 * from GetSummarizers. Group keys are the distinct SummaryKey values in the order they first
 * appear. Each group's metrics are gathered from a contiguous run of rows found from an index the
 * caller keeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DTOs;
using Common;

namespace BllSummarize
{
    public abstract class CoreSummarizerCm<TSrc, TKey> : CoreSummarizerGeneric<TSrc, TKey, CoreMetrics>
        where TSrc : class, ISummaryRow<TKey>, IMetrics
        where TKey : class
    {
        internal virtual ISummerCm[] GetSummarizers(Domination? dom = null) { return null; }
        internal override ISummer<CoreMetrics>[] baseGetSummarizers(Domination? dom = null)
        {
            return GetSummarizers(dom);
        }

        protected override TKey[] getGroupKeys(TSrc[] src)
        {
            return src.GroupBy(x => x.SummaryKey).Select(x => x.Key).ToArray();
        }

        /// <summary>
        /// Scans forward from startindex to the first row whose key equals key, then collects
        /// Metrics until a row with a different non-null key; a null-keyed row inside the run is
        /// kept. It returns null when nothing matches, and advances startindex only by the number
        /// collected.
        /// </summary>
        protected override CoreMetrics[] getRowsOfInterest(TSrc[] src, TKey key, ref int startindex)
        {
            int cnt = src.Length;
            int idx = startindex;
            for (; idx < cnt; idx++)
                if(src[idx].SummaryKey?.Equals(key) ?? false)
                    break;
            if (idx >= cnt) return null;
            List<CoreMetrics> res = new List<CoreMetrics>();
            for (; idx < cnt; idx++)
            {
                if (src[idx].SummaryKey?.Equals(key) == false)
                    break;
                res.Add(src[idx].Metrics);
            }
            startindex += res.Count();
            return res.ToArray();
        }
    }
}
