/*
 * Measures the species sort/grade/length report in net MBF, plugging MBF-based totals and
 * summarizers into the shared base workflow.
 */
using BllComputeHelpers;
using BllSummarize;
using Db_Two2;
using DTOs;
using System.Linq;
using DIMT = Db_Two2.ClassesLogLength;

namespace BllComputeReports
{
    public class ComputeSpeciesSortGradeLenMbf : ComputeSpeciesSortGradeLenBase<SpeciesLogRecord>
    {
        /// <summary>
        /// Grand net MBF of all stored rows plus the count row, used as the denominator for
        /// diameter percents, so initPrimaryTotal must run before updateResultRecord.
        /// </summary>
        float _primaryTotal;

        public override ISummarize<SpeciesLogRecord, SpeciesLogRecord> GetInnerSummarizer(float Acres)
        {
            return new SummarizeSpeciesSortGradeLen(nDiaClasses, Acres);
        }

        public override ISummarize<SpeciesLogRecord, SpeciesLogRecord> GetOuterSummarizer(float Acres)
        {
            return new SummarizeOuterSpeciesSortGradeLen(nDiaClasses, Acres);
        }

        public override void initPrimaryTotal(SsgLenStore storage)
        {
            float total = storage.Store.Values().Sum(x => x.TotalVolumes.TotalNettMbf);
            total += storage.CountRow.TotalVolumes.TotalNettMbf;
            _primaryTotal = total;
        }

        public override float getPrimaryTotal()
        {
            return _primaryTotal;
        }

        protected override void updateResultRecord(SpeciesLogRecord row, float acres, HelperLogStock diaVolumes, DIMT lenclass, float total_lineal)
        {
            base.updateResultRecord(row, acres, diaVolumes, lenclass, total_lineal);
            // Diameter-class metrics become shares of the grand net MBF rather than of this row's
            // own volume.
            row.DiaMetrics = diaVolumes.GetNetMbfPercents(_primaryTotal);
        }

        /// <summary>
        /// The mini value is net MBF converted by Cvt2Bdft, and the alternate unit is net CCF.
        /// </summary>
        public override float getNetMini(HelperLogStock stock)   { return (float)Common.ComputeCore.Cvt2Bdft(getNetTotal(stock)); }
        public override float getNetTotal(HelperLogStock stock)  { return (stock.TotalVolumes.TotalNettMbf); }
        public override float getGrossTotal(HelperLogStock stock){ return (stock.TotalVolumes.TotalGrosMbf); }
        public override float getNetAlt(HelperLogStock stock)    { return (stock.TotalVolumes.TotalNettCcf); }

    }
}
