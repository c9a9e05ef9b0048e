/*
 * Board-foot flavour of the species, sort and grade report. It sums net board feet per acre over
 * all groups plus the count row to get the primary total. Per-acre and total volumes come from the
 * board-foot fields, with TotalMbf as the net total. The diameter and length distributions come
 * from net board-foot percentages.
 */
using BllComputeHelpers;
using BllSummarize;
using DTOs;
using System.Linq;
using Common;


namespace BllComputeReports
{
    public class ComputeSpeciesSortGradeMbf : ComputeSpeciesSortGradeBase<SpeciesLogRecord>
    {
        /// <summary>
        /// Set by initPrimaryTotal and read by the base class when it computes PercentTotal.
        /// </summary>
        float _primaryTotal;
        public override ISummarize<SpeciesLogRecord, SpeciesLogRecord> GetInnerSummarizer(float Acres)
        {
            return new SummarizeSpeciesSortGrade(nDiaClasses, nLenClasses, Acres);
        }
        public override ISummarize<SpeciesLogRecord, SpeciesLogRecord> GetOuterSummarizer(float Acres)
        {
            return new SummarizeOuterSpeciesSortGrade(nDiaClasses, nLenClasses, Acres);
        }
        public override void initPrimaryTotal(SsgStore storage)
        {
            // For groups of 400 and 100 plus a count row of 0, the total is 500.
            float primaryTotal = storage.Values.Sum(x => x.diaVolumes.TotalVolumes.NettBdFtPa);
            primaryTotal += storage.CountRow.TotalVolumes.NettBdFtPa;
            _primaryTotal = primaryTotal;
        }
        public override float getPrimaryTotal()
        {
            return _primaryTotal;
        }

        protected override void updateResultRecord(SpeciesLogRecord row, float acres, HelperLogStock diaVolumes, HelperLogStock lenVolumes = null)
        {
            base.updateResultRecord(row, acres, diaVolumes, lenVolumes);
            // lenVolumes is null for the count row, so its LenMetrics remain null.
            row.DiaMetrics = diaVolumes.GetNetBdftPaPercents();
            row.LenMetrics = lenVolumes?.GetNetBdftPaPercents();
        }
        public override float getNetPa(HelperLogStock stock)
        {
            return stock.TotalVolumes.NettBdFtPa;
        }
        public override float getGrossPa(HelperLogStock stock)
        {
            return stock.TotalVolumes.GrosBdFtPa;
        }
        public override float getNetTotal(HelperLogStock stock)
        {
            // A missing TotalMbf counts as 0, so such a count row is skipped by BuildResults.
            return stock.TotalVolumes.TotalMbf.GetValueOrDefault(0.0f);
        }
        public override float getNetMini(HelperLogStock stock)
        {
            // The total is converted with Cvt2Bdft, and the base divides that result by the log
            // count to get MiniVolPerLog.
            var total_mbf = getNetTotal(stock);
            return ComputeCore.Cvt2Bdft(total_mbf).Value;
        }
    }
}
