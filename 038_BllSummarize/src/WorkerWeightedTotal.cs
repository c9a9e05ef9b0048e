/*
 * WorkerWeightedTotal adds value times weightage per column and tracks the total weightage,
 * skipping rows whose weightage is near zero. WorkerTotal adds raw values and ignores weightage.
 * Both treat null values as zero and throw when a row has more entries than columns.
 */
using System;

namespace BllSummarize
{
    public class WorkerWeightedTotal : BaseWorker
    {
        public WorkerWeightedTotal(int nColumns) : base(nColumns) { }
        public override void ContributeToSummary(float weightage, params float?[] datarow)
        {
            if (Math.Abs(weightage) < float.Epsilon) return;
            if (datarow.Length > _runningsums.Length)
                throw new ApplicationException("Array length mismatch during summaries");
            for (int c = 0; c < _ncols; c++)
                _runningsums[c] += (datarow[c] ?? 0) * weightage;
            _weightage += weightage;
        }
    }

    public class WorkerTotal : BaseWorker
    {
        public WorkerTotal(int nColumns) : base(nColumns) { }
        /// <summary>
        /// A null datarow adds nothing. A row longer than the column count throws.
        /// </summary>
        public override void ContributeToSummary(float weightage, params float?[] datarow)
        {
            //some rows don't have all the columns, as in TractProcessSummaries
            if (datarow?.Length > _runningsums.Length)
                throw new ApplicationException("Array length mismatch during summaries");
            for (int c = 0; c < _ncols; c++)
                _runningsums[c] += datarow?[c] ?? 0;
        }
    }
}
