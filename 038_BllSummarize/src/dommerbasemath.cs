/*
 * Same as DommerBase, but GetItems works on CoreMetrics and ContributeToSummary is virtual, so
 * subclasses may build the items themselves.
 */
using System;

namespace BllSummarize
{
    using Common;
    using DTOs;

    public abstract class DommerBaseMath<TRow, T> : WorkerDominant<T>, ISummer<TRow>
        where TRow : class, IMetrics
    {
        public abstract T[] GetItems(CoreMetrics row);
        public abstract void AssignResults(TRow result, object key, object weightage, object[] totals, TRow row = null);
        public object FinalWeightage { get { return null; } }
        public DommerBaseMath(Domination d, int nColumns) : base(d, nColumns) { }
        /// <summary>
        /// GetItems receives row.Metrics, so implementations that dereference it need non-null
        /// Metrics.
        /// </summary>
        public virtual void ContributeToSummary(TRow row, float weightage, params float?[] datarow)
        {
            base.ContributeToSummary(row.Metrics, GetItems(row.Metrics));
        }
        public virtual object[] FinalizeSummary()
        {
            var f = base.FinalizeSummary();
            if (null == f) return null;
            return Array.ConvertAll<T, object>(f, x=>x );
        }
        public float?[] GetValues(TRow row) { return null; }
        public float GetWeightage(TRow row) { return 0; }
    }
}
