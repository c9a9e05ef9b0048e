/*
 * Tract summaries run summed, acre-weighted and TPA-weighted summers. The ReadStandView variant
 * appends a TractAcres summer to that list.
 */
using DTOs;

namespace BllSummarize
{
    public class SummarizeTract<T> : CoreSummarizerConstrained<T, string> where T : class, ISummaryRow<string>, new()
    {
        internal override ISummer<T>[] GetSummarizers(Common.Domination? dom = null)
        {
            return new ISummer<T>[]
            {
                new TractSummedMetrics<T>(),
                new TractAcreWtdAverageMetrics<T>(),
                new TractTpaWtdAverageMetrics<T>(),
            };
        }
    }

    public class SummarizeTractPlusAcres : SummarizeTract<ReadStandView>
    {
        internal override ISummer<ReadStandView>[] GetSummarizers(Common.Domination? dom = null)
        {
            // The base list is copied into an array one slot longer, so TractAcres runs after the
            // three base summers.
            ISummer<ReadStandView>[] src = base.GetSummarizers(dom);
            ISummer<ReadStandView>[] res = new ISummer<ReadStandView>[src.Length + 1];
            for (int c = 0; c < src.Length; c++) res[c] = src[c];
            res[src.Length] = new TractAcres<ReadStandView>();
            return res;
        }
    }
}
