/*
 * Weighted mean per column: value times weightage is summed, then divided by the total weightage.
 * For example, values 10 and 20 with weightages 1 and 3 give 70 / 4 = 17.5. Null values count as
 * zero but still add their weight.
 */
using System;

namespace BllSummarize
{
    public class WorkerWeightedAverage : BaseWorker
    {
        public WorkerWeightedAverage(int nColumns) : base(nColumns) { }

        public override void ContributeToSummary(float weightage, params float?[] datarow)
        {
            if (Math.Abs(weightage) < float.Epsilon) return;
            for (int c = 0; c < _ncols; c++)
                _runningsums[c] += (datarow?[c] ?? 0) * weightage;
            _weightage += weightage;
        }
        public override float[] FinalizeSummary()
        {
            // With no accumulated weight there is no mean, so the caller receives null instead of
            // zeros.
            if (Math.Abs(_weightage) <= float.Epsilon) return null;
            for (int c = 0; c < _ncols; c++)
                _runningsums[c] /= _weightage;
            return _runningsums;
        }
    }
}
