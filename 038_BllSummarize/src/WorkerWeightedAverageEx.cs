/*
 * Like the weighted average, but in each column only positive values contribute, and each column
 * has its own divisor. For example, values 10, 0 and 30 with weightages 1, 1 and 2 give 70 / 3 ≈
 * 23.3.
 */
using System;

namespace BllSummarize
{
    public class WorkerWeightedAverageEx : BaseWorker //extended weighted average, only considers positive values
    {
        /// <summary>
        /// Per-column sum of the weightages whose values were positive; it is the divisor at
        /// finalize, and a column with none stays 0.
        /// </summary>
        protected float[] _runningdivs;
        public WorkerWeightedAverageEx(int nColumns) : base(nColumns) { _runningdivs = new float[nColumns]; }
        public override void ContributeToSummary(float weightage, params float?[] datarow)
        {
            if (Math.Abs(weightage) < float.Epsilon) return;
            for (int c = 0; c < _ncols; c++)
                if((datarow[c] ?? 0) > 0)
                {
                    _runningsums[c] += (datarow[c] ?? 0) * weightage;
                    _runningdivs[c] += weightage;
                }
        }
        public override float[] FinalizeSummary()
        {
            for (int c = 0; c < _ncols; c++)
                if( Math.Abs(_runningdivs[c]) > float.Epsilon )
                    _runningsums[c] /= _runningdivs[c];
            return _runningsums;
        }
        /// <summary>
        /// The divisors are reset as well, otherwise weight from earlier groups would dilute later
        /// averages.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _runningdivs = new float[_ncols];
        }
    }
}
