/*
 * Fills ratio fields on a species log record that has already been summed; nothing is accumulated,
 * because WorkerNull has no columns and GetValues returns null.
 */
using DTOs;
using Common;

namespace BllSummarize
{
    public class SpeciesSortGradeDependents : BaseSummer<float, SpeciesLogRecord>
    {
        private float _acres;

        public SpeciesSortGradeDependents(float Acres)
            : base(new WorkerNull())
        {
            _acres = Acres;

        }

        public override float GetWeightage(SpeciesLogRecord row)
        {
            return 0;
        }

        public override float?[] GetValues(SpeciesLogRecord row)
        {
            return null; ;
        }

        /// <summary>
        /// Each ratio uses the result's own fields, e.g. CuFt 500 over Mbf 2 gives CuFtPerMbf 250.
        /// Mbf or Lineal at or below zero gives null, while TonsPerVol is null only when NetVolume
        /// is exactly zero.
        /// </summary>
        public override void AssignResults(SpeciesLogRecord result, object key, object finalweightage, object[] totals, SpeciesLogRecord row = null)
        {
            result.TonsPerVol = result.NetVolume == 0 ? (float?)null : (result.NetTons / result.NetVolume);
            result.CuFtPerMbf = result.Mbf > 0 ? (result.CuFt / result.Mbf) : (float?)null;
            result.CuFtPerLen = result.Lineal > 0 ? (result.CuFt / result.Lineal) : (float?)null;
            return;
        }
    }
}
