/*
 * Cubic-foot flavour of the species, sort and grade report. The primary total is the sum of net
 * cubic feet per acre over all groups plus the count row. Per-acre values come from the cubic-foot
 * fields, the net total comes from TotalCcf, and the diameter and length distributions come from
 * their net cubic-foot percentages.
 */
using BllComputeHelpers;
using BllSummarize;
using DTOs;
using System.Linq;
using Common;


namespace BllComputeReports
{
    public class ComputeSpeciesSortGradeCcf : ComputeSpeciesSortGradeBase<SpeciesLogRecord>
    {
        /// <summary>
        /// Holds the total cached by initPrimaryTotal; it stays stale until BuildResults calls that
        /// method again.
        /// </summary>
        private float _primaryTotal;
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
            // For groups of 100 and 50 plus a count row of 25, the total is 175.
            float primaryTotal = storage.Values.Sum(x => x.diaVolumes.TotalVolumes.NettCuFtPa);
            primaryTotal += storage.CountRow.TotalVolumes.NettCuFtPa;
            _primaryTotal = primaryTotal;
        }
        public override float getPrimaryTotal()
        {
            return _primaryTotal;
        }

        protected override void updateResultRecord(SpeciesLogRecord row, float acres, HelperLogStock diaVolumes, HelperLogStock lenVolumes = null)
        {
            base.updateResultRecord(row, acres, diaVolumes, lenVolumes);
            // The base method is called first for the shared fields; lenVolumes is null for the
            // count row, so LenMetrics stays null there.
            row.DiaMetrics = diaVolumes.GetNetCuftPaPercents();
            row.LenMetrics = lenVolumes?.GetNetCuftPaPercents();
        }
        public override float getNetPa(HelperLogStock stock)
        {
            return stock.TotalVolumes.NettCuFtPa;
        }
        public override float getGrossPa(HelperLogStock stock)
        {
            return stock.TotalVolumes.GrosCuFtPa;
        }
        public override float getNetTotal(HelperLogStock stock)
        {
            // A missing TotalCcf counts as 0, which keeps the count row out of BuildResults.
            return stock.TotalVolumes.TotalCcf.GetValueOrDefault(0.0f);
        }

        public override float getNetMini(HelperLogStock stock)
        {
            // The base divides this converted total by the log count to get MiniVolPerLog.
            var total_mbf = getNetTotal(stock);
            return ComputeCore.Cvt2Cuft(total_mbf).Value;
        }
    }
}
