/*
 * Sums each column without weighting and keeps the total weightage, then finalizes each column as
 * weightage over its sum. For example, weightages 2 and 3 with values 4 and 6 give 5 / 10 = 0.5.
 * Near-zero weightage rows are skipped, and a near-zero sum or non-positive weightage yields 0.
 */
using System;

namespace BllSummarize
{
    public class WorkerInvWeightedAverage : BaseWorker
    {
        public WorkerInvWeightedAverage(int nColumns) : base(nColumns) { }
        public override void ContributeToSummary(float weightage, params float?[] datarow)
        {
            if (Math.Abs(weightage) < float.Epsilon) return;
            if (datarow.Length > _runningsums.Length)
                throw new ApplicationException("Array length mismatch during summaries");
            for (int c = 0; c < _ncols; c++)
                _runningsums[c] += datarow[c] ?? 0;
            _weightage += weightage;
        }
        public override float[] FinalizeSummary()
        {
            for (int c = 0; c < _ncols; c++)
                _runningsums[c] = (Math.Abs(_runningsums[c]) > float.Epsilon) && _weightage > 0 ? (_weightage / _runningsums[c]) : 0;
            return _runningsums;
        }
    }
}
