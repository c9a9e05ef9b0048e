/*
 * Tracks dominant species, status, age and site index. All four are held as strings for
 * WorkerDominant, and age and site index are converted back to numbers when results are assigned.
 */
using DTOs;
using Common;

namespace BllSummarize
{
    public class DommerPlusSi<T> : DommerBaseMath<T, string> where T : class, IMetrics
    {
        public DommerPlusSi(Common.Domination d) : base(d, 4) { }
        /// <summary>
        /// Builds the four items inline from row.Metrics instead of calling GetItems. Concatenating
        /// with "" turns a null age or site index into an empty string.
        /// </summary>
        public override void ContributeToSummary(T row, float weightage, params float?[] datarow)
        {
            base.ContributeToSummary(
                row.Metrics,
                new string[] { row.Metrics.SpeciesCode ?? "", row.Metrics.StatusCode ?? "", row.Metrics.Age + "", row.Metrics.SiteIndex + "" });
        }

        /// <summary>
        /// Species and age come from row itself, while status and site index come from row.Metrics.
        /// </summary>
        public override string[] GetItems(CoreMetrics row)
        {
            return new string[] { row.SpeciesCode ?? "", row.Metrics.StatusCode ?? "", row.Age + "", row.Metrics.SiteIndex + "" };
        }

        public override void AssignResults(T result, object key, object weightage, object[] totals, T row = null)
        {
            // A null totals array leaves the result untouched.
            if (null == totals || totals.Length < 2) return; //we need at least two columns
            result.Metrics.SpeciesCode = (string)totals[0];
            result.Metrics.StatusCode = (string)totals[1];
            // A null age or site index entry gives 0 through the null-coalescing fallback.
            result.Metrics.Age = totals?[2]?.cvt_zi() ?? 0;
            result.Metrics.SiteIndex = (int)(totals?[3]?.parse_i() ?? 0);
        }
    }

}
