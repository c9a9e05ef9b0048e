/*
 * Adapts a float worker to typed rows: subclasses pick each row's values and weight, the worker
 * accumulates them, and the boxed results go back into a result row through AssignResults.
 */
using System;
using DTOs;

namespace BllSummarize {
  public abstract class BaseSummer<TElement, TRow>:ISummer<TRow> {
    internal IWorker<TElement> _worker;
    public abstract void AssignResults(TRow result, object key, object weightage, object[] totals, TRow row = default(TRow));

    public abstract float? [] GetValues(TRow row);
    public abstract float GetWeightage(TRow row);

    internal BaseSummer(IWorker<TElement> worker) {
      _worker=worker;
    }
    public virtual object[] FinalizeSummary() {
      var x=_worker.FinalizeSummary();
      // A null worker result stays null, which the AssignResults overrides treat as nothing to
      // assign.
      return x==null ? null : Array.ConvertAll(x,(x1) => (object)x1);
    }
    public virtual object FinalWeightage { get { return _worker.FinalWeightage; } }

    public virtual void ContributeToSummary(TRow row,float weightage,params float? [] datarow) {
      _worker.ContributeToSummary(weightage, datarow);

    }

    public void Clear() {
      _worker.Clear();
    }

  }
}
