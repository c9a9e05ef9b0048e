/*
 * Concrete summarizers, each choosing which summers run on every group. Stand summaries work on
 * bare CoreMetrics with object keys. Plot summaries add dominance tracking through Dommer, and the
 * tree-plot, tree-segment and species variants substitute their own summer lists. Tree segments
 * also override row gathering so repeated tree numbers are collapsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DTOs;
using Common;

namespace BllSummarize
{
    /// <summary>
    /// StandSummedMetrics totals acres, TPA and volumes, while StandAlsoSumMetrics totals per-acre
    /// values and derives QMD from them.
    /// </summary>
    public class SummarizeStand : CoreSummarizerCm<CoreMetrics, object>
    {
        internal override ISummerCm[] GetSummarizers(Domination? dom = null)
        {
            return new ISummerCm[]
            {
                new StandSummedMetrics(),
                new StandAlsoSumMetrics(),
            };
        }
    }


    public class SummarizePlots<T> : CoreSummarizerConstrained<T, string> where T : class, IMetrics, ISummaryRow<string>, new()
    {
        /// <summary>
        /// A null dom becomes Unknown. Dommer then accumulates nothing, finalizes to default items,
        /// and so writes null species and status codes and age 0 into the result.
        /// </summary>
        internal override ISummer<T>[] GetSummarizers(Domination? dom = null)
        {
            return new ISummer<T>[] //this would be constructor controlled
                    {
                        new Dommer<T>(dom??Domination.Unknown),
                        new PlotSumTreePa<T>(),
                        new SummerTree<T>(),
                        new PlotSumVolsPa<T>(),
                        new PlotSumNetVols<T>(),
                    };
        }
    }

    public class SummarizeTreePlots : SummarizePlots<ComputeTreeResults>
    {
        /// <summary>
        /// Only per-acre tree and volume summers run, and dom is ignored, so no dominance is
        /// computed for these rows.
        /// </summary>
        internal override ISummer<ComputeTreeResults>[] GetSummarizers(Domination? dom = null)
        {
            return new ISummer<ComputeTreeResults>[] //this would be constructor controlled
                    {
                        new PlotSumTreePa<ComputeTreeResults>(),
                        new PlotSumVolsPa<ComputeTreeResults>(), //ComputeTreeResults doesn't know Net vols
                    };
        }
    }

    public class SummarizeTreeSegments<T> : SummarizePlots<T> where T : ComboTreeComputed, new()
    {
        /// <summary>
        /// No Dommer here, so dom has no effect. PlotSumFinance is included alongside the plot
        /// summers.
        /// </summary>
        internal override ISummer<T>[] GetSummarizers(Domination? dom = null)
        {
            return new ISummer<T>[] //this would be constructor controlled
                    {
                        new PlotSumTreePa<T>(),
                        new PlotSumFinance<T>(), //that means only CombosTreeComputerFinance go in here
                        new SummerTree<T>(),
                        new PlotSumVolsPa<T>(), //that means only CombosTreeComputerFinance go in here
                        new PlotSumNetVols<T>(),
                    };
        }
        /// <summary>
        /// Gathers a key's contiguous run but keeps only the first row of each run of equal
        /// TreeNum. Comparison is with the previous kept row only, so TreeNums 1, 1, 2, 1 keep 1,
        /// 2, 1. An empty array returns null, while a null array yields an empty result, because
        /// comparisons against a null count are false.
        /// </summary>
        protected override T[] getRowsOfInterest(T[] src, string key, ref int startindex)
        {
            int? cnt = src?.Length;
            if (0 == cnt) return null;
            int idx = startindex;
            for (; idx < cnt; idx++)
                if (src[idx].SummaryKey?.Equals(key) ?? false)
                    break;
            if (idx >= cnt) return null;
            List<T> res = new List<T>();
            // The tnum sentinel of -1 makes the first row always kept unless its TreeNum is -1.
            for (short? tnum = -1; idx < cnt; idx++)
            {
                if (src[idx].SummaryKey?.Equals(key) == false)
                    break;
                if (tnum != src[idx].TreeNum)
                {
                    res.safeAddEntry( src[idx]);
                    tnum = src[idx].TreeNum;
                }
            }
            // startindex moves by the number of kept rows, not the number of rows scanned.
            startindex += res.Count();
            return res.ToArray();
        }
    }


    public class SummarizeSpecies : CoreSummarizerConstrained<ComputesSpeciesSummary, string>
    {
        internal override ISummer<ComputesSpeciesSummary>[] GetSummarizers(Domination? dom = null)
        {
            return new ISummer<ComputesSpeciesSummary>[]
            {
                new SpeciesSummedMetrics<ComputesSpeciesSummary>(),
                new SpeciesDia_TpaWtdAverageMetrics<ComputesSpeciesSummary>(),
                new Species_LogWtdAverageMetrics<ComputesSpeciesSummary>(),
                new SpeciesDia_Assigns<ComputesSpeciesSummary>(),
            };
        }
    }

    public class SummarizeSpeciesForGrowth : CoreSummarizerConstrained<ComputesSpeciesSummary, string>
    {
        /// <summary>
        /// Sums plus two TPA-weighted age summers, without the diameter and log-weighted summers
        /// used by SummarizeSpecies.
        /// </summary>
        internal override ISummer<ComputesSpeciesSummary>[] GetSummarizers(Domination? dom = null)
        {
            return new ISummer<ComputesSpeciesSummary>[]
            {
                new SpeciesSummedMetrics<ComputesSpeciesSummary>(),
                new SpeciesAge_TpaWtdAverageMetrics<ComputesSpeciesSummary>(),
                new SpeciesAge_TpaWtdAverageMetricsEx<ComputesSpeciesSummary>(),
            };
        }
    }
}
