/*
 * Declares the summarizing contracts. ISummarize is the public entry point over lists. ISummer
 * takes a weight and values from each row, gathers them, and writes the finished totals back into
 * a result row. IWorker holds the same gather, finish and clear steps but without any row type.
 */
using System.Collections.Generic;
using Common;

namespace BllSummarize
{
    public interface ISummarize<TSrc, TRow> where TSrc : class where TRow : class, new()
    {
        DTOs.ComboFooters<TRow> Summarize(List<TSrc> src, Domination? dom = null);
        TRow SummarizeWithoutGrouping(List<TRow> cms, Domination? dom = null);
        List<TRow> SummarizeWithGrouping(List<TSrc> src, Domination? dom = null);
    }

    interface ISummer<TRow>
    {
        float?[] GetValues(TRow row);
        float GetWeightage(TRow row);
        void ContributeToSummary(TRow row, float weightage, params float?[] datarow);
        object[] FinalizeSummary();
        object FinalWeightage { get; }

        /// <summary>
        /// Through firstrow, an implementation can copy fields that are not summed from a source
        /// row. The key, weightage and totals all arrive untyped as objects.
        /// </summary>
        void AssignResults(TRow result, object key, object weightage, object[] totals, TRow firstrow = default(TRow));
        void Clear();
    }

    interface ISummerCm : ISummer<DTOs.CoreMetrics> { }

    /// <summary>
    /// ISummer repeats these four members and adds the row-facing GetValues, GetWeightage and
    /// AssignResults.
    /// </summary>
    interface IWorker<T>
    {
        void ContributeToSummary(float weightage, params float?[] datarow);
        T[] FinalizeSummary();
        T FinalWeightage { get; }
        void Clear();
    }
}
