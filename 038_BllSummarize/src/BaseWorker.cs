/*
 * Holds per-column running sums and an accumulated weight for float workers, while subclasses
 * define how each row contributes.
 */
namespace BllSummarize {
  public abstract class BaseWorker:IWorker<float> {
    protected float [] _runningsums;
    protected float _weightage;
    protected int _ncols;
    public abstract void ContributeToSummary(float weightage,params float? [] datarow);
    public BaseWorker(int nColumns) {
      _ncols=nColumns;
      if(nColumns>0) {
        _runningsums=new float[nColumns];
      }
    }

    public virtual void Clear() {
      if(_ncols>0) {
        // A fresh array replaces the old one, so an array already returned by FinalizeSummary
        // keeps its values.
        _runningsums=new float[_ncols];
      }
      _weightage=0f;
    }
    public virtual float FinalWeightage { get { return _weightage; } }

    public virtual float [] FinalizeSummary() {
      return _runningsums;
    }
  }
}
