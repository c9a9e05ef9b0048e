/*
 * Totals six finance columns per group with a plain WorkerTotal: log count, lineal feet, Mbf, Ccf,
 * tons and revenue. Weightage is irrelevant because WorkerTotal never reads it.
 */
using DTOs;
using Common;

namespace BllSummarize
{
    public class FinSum : BaseSummer<float, FinanceRevenueRecord>
    {
        public FinSum() : base(new WorkerTotal(6)) { }

        public override float GetWeightage(FinanceRevenueRecord row)
        {
            return 0;
        }

        public override float?[] GetValues(FinanceRevenueRecord row)
        {
            return new float?[] { row.counts?.nLogs, row.LinealFeet, row.volumes?.TotalMbf,
                row.volumes?.TotalCcf, row.volumes?.TotalTons, (float?)row.revenues?.Total };
        }

        /// <summary>
        /// The key is copied from row rather than from key, so a null row leaves SummaryKey null.
        /// Null totals for count, footage and revenue become 0, while the volume totals pass to
        /// their setters as nullable.
        /// </summary>
        public override void AssignResults(FinanceRevenueRecord result, object key, object finalweightage, object[] totals, FinanceRevenueRecord row = null)
        {
            if (null == totals) return;
            result.SummaryKey = row?.SummaryKey;
            result.counts.nLogs = (float)(totals[0] ?? 0f);
            result.LinealFeet = (float)(totals[1] ?? 0f);
            result.volumes.SetTotalMbf((float?)totals[2]);
            result.volumes.SetTotalCcf((float?)totals[3]);
            result.volumes.SetTotalTons((float?)totals[4]);
            result.revenues.Total = (float)(totals[5] ?? 0f);
        }
    }
}
