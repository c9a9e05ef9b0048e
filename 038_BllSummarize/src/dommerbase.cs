/*
 * Bridges WorkerDominant to the ISummer row interface. Each row becomes category items through
 * GetItems, weighted by that row's Metrics under the chosen domination. Finalization boxes the
 * winning items for AssignResults. The passed weightage and values are unused.
 */
using System;

namespace BllSummarize
{
    using Common;
    using DTOs;

    public abstract class DommerBase<TRow, T> : WorkerDominant<T>, ISummer<TRow>
        where TRow : class, IMetrics
    {
        public abstract T[] GetItems(TRow row);
        public abstract void AssignResults(TRow result, object key, object weightage, object[] totals, TRow row = null);
        public object FinalWeightage { get { return null; } }
        public DommerBase(Domination d, int nColumns) : base(d, nColumns) { }
        public void ContributeToSummary(TRow row, float weightage, params float?[] datarow)
        {
            base.ContributeToSummary(row.Metrics, GetItems(row));
        }
        public virtual object[] FinalizeSummary()
        {
            var f = base.FinalizeSummary();
            // A null result from the worker propagates, so AssignResults can treat a null totals
            // array as no rows.
            if (null == f) return null;
            return Array.ConvertAll<T, object>(f, x=>x );
        }
        public float?[] GetValues(TRow row) { return null; }
        public float GetWeightage(TRow row) { return 0; }
    }
}
