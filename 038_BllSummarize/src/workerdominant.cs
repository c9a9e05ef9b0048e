/*
 * Picks the dominant category in each column. Every contribution adds a weight, taken from the
 * metrics by the domination index, to the running total of that column's value. Finalization then
 * returns the value with the largest total. Unknown domination disables accumulation and yields
 * default values, and Clear lets an instance be reused for the next group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common;
using DTOs;

namespace BllSummarize
{
    public class WorkerDominant<T>
    {
        private int nDOMINATIONS = System.Enum.GetNames(typeof(Domination)).Length-1; //don't count the 'none'
        protected int _ncols;
        protected colum[] _colums;
        /// <summary>
        /// Held as an int because it indexes the dominants array in ContributeToSummary.
        /// </summary>
        protected int _dominating;

        public WorkerDominant(Common.Domination d, int nColumns)
        {
            _dominating = (int)d;
            _ncols = nColumns;
            _colums = new colum[nColumns];
            for (int c = 0; c < nColumns; c++)
                _colums[c] = new colum();
        }

        public virtual void ContributeToSummary(CoreMetrics mets, params T[] columrow)
        {
            if ((int)Domination.Unknown == _dominating) return;
            // The domination value indexes this array, so it must be 0 to 3. Null metrics
            // contribute weight 0.
            float[] dominants = new float[4] { mets?.StandTpa ?? 0, mets?.Bapa ?? 0, mets?.BdFtPa ?? 0, mets?.CuFtPa ?? 0 };
            float contribution = dominants[_dominating];
            // columrow must supply at least as many items as there are columns.
            for (int c = 0; c < _ncols; c++)
                _colums[c].increment(columrow[c], contribution);
        }
        public virtual T[] FinalizeSummary()
        {
            T[] retVal = new T[_ncols];
            if ((int)Domination.Unknown == _dominating) return retVal;
            for (int c = 0; c < _ncols; c++)
                retVal[c] = _colums[c].max();
            return retVal;
        }
        /// <summary>
        /// A column index beyond the range returns null instead of throwing.
        /// </summary>
        public virtual T[] Sorted(int ColumnIndex)
        {
            if (ColumnIndex >= _ncols) return null;
            return _colums[ColumnIndex].sorted;
        }

        public void Clear()
        {
            for (int c = 0; c < _ncols; c++)
                _colums[c].clear();
        }

        protected class colum
        {
            Dictionary<T, float> _runningsums = new Dictionary<T, float>();
            internal void increment(T t, float f) { _runningsums.increment(t, f); }
            /// <summary>
            /// Only totals above zero can win, so a column whose totals are all zero or negative
            /// returns default. For example, SF 120 and DF 80 gives SF. On a tie, whichever key
            /// reached the total first in enumeration order stays.
            /// </summary>
            internal T max()
            {
                T retVal = default(T);
                float highestTotal = 0;
                foreach (var kvp in _runningsums)
                    if (kvp.Value > highestTotal)
                    { retVal = kvp.Key; highestTotal = kvp.Value; }
                return retVal;
            }
            /// <summary>
            /// All keys ordered by descending total, including zero and negative totals.
            /// </summary>
            internal T[] sorted
            {
                get
                {
                    return _runningsums.OrderByDescending(x => x.Value).Select(y => y.Key).ToArray();
                }
            }
            internal void clear() { _runningsums.Clear(); }
        }
    }
}
