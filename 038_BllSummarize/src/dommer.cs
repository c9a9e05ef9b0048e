using DTOs;
using Common;

namespace BllSummarize
{
    /// <summary>
    /// Picks the dominant species, status and age, one column each.
    /// </summary>
    public class Dommer<TRow> : DommerBase<TRow, string> where TRow : class, IMetrics
    {
        public Dommer(Common.Domination d) : base(d, 3) { }
        /// <summary>
        /// Age is turned into text so it can be tallied like the codes.
        /// </summary>
        public override string[] GetItems(TRow row) { return new string[] { row.Metrics?.SpeciesCode ?? "", row.Metrics?.StatusCode ?? "", (row.Metrics?.Age ?? 0) + "" }; }
        public override void AssignResults(TRow result, object key, object weightage, object[] totals, TRow row = null)
        {
            // A null totals array means no rows contributed, so nothing is assigned.
            if (null == totals || totals.Length < 2) return; //we need at least two columns
            result.Metrics.SpeciesCode = (string)totals[0];
            result.Metrics.StatusCode = (string)totals[1];
            // Age read back from the winning text, 0 when none won.
            result.Metrics.Age = totals?[2]?.cvt_zi() ?? 0;
        }
    }
}
