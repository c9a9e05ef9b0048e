/*
 * Fixes the row type to CoreMetrics and hands the worker to the base summer.
 */
using DTOs;

namespace BllSummarize {
  public abstract class BaseSummerCm<T>:BaseSummer<T,CoreMetrics>,ISummerCm {
    internal BaseSummerCm(IWorker<T> worker):base(worker) {
      this._worker=worker;
    }
  }
}
