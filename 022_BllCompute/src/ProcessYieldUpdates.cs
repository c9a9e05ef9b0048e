using BllComputeHelpers;
using Common;
using ObneBex;
using DbAccess;
using DTOs;

namespace BllCompute
{
    /// <summary>
    /// Fills in missing yield values on a row from yield tables, working from the strongest value
    /// that is present.
    /// </summary>
    public class ProcessYieldUpdates
    {

        /// <summary>
        /// Returns null when the row is already complete, lacks species, age and site index plus at
        /// least one positive yield value, or when no extrapolation is found. bAssign false only
        /// returns the extrapolation and leaves the row unchanged.
        /// </summary>
        public
            (CoreMetrics row, double? dmTpa, double? GBoldGrowthCuFtPa)?
            ProcessRow(One8Handler one8, int cls_spid, CoreMetrics row, bool bAssign = true)
        {
            if (alreadyValid(row))
            {
                return null;
            }
            if (!haveBaselineData(row))
            {
                return null;
            }
            var prime = findPrimaryActor(row);
            if (prime.ddl == DominationExtended.Unknown) // all were returned with no value or less than or equal to 0
            {
                return null;
            }
            var extrapo = HelperYieldRetrieveWithDominance.ExtapolateYields(one8, prime.ddl, row, cls_spid, row.Age, row.SiteIndex);
            if (extrapo == null)
            {
                return null;
            }
            if (bAssign)
            {
                assignValues(row, prime.ddl, extrapo?.Item1);
            }
            return extrapo;
        }

        /// <summary>
        /// Valid only when all four values are positive; a null or zero in any of them makes the
        /// row a candidate for filling.
        /// </summary>
        private bool alreadyValid(CoreMetrics m)
        {
            if (m.Bapa > 0 && m.StandTpa > 0 &&
                m.CuFtPa > 0 && m.BdFtPa > 0)
            {
                return true;
            }
            return false;
        }

        private bool haveBaselineData(CoreMetrics m)
        {
            if (!(m.spid > 0) || (m.Age <= 0) || !(m.SiteIndex > 0))
            {
                return false;
            }
            // be careful now looks wrong but..if Given atleast something, it's okay 
            if (m.Stocking > 0 || m.Bapa > 0 || m.StandTpa > 0 || m.CuFtPa > 0 || m.BdFtPa > 0)
            {
                return true;
            }
            return false;
        }

        //in order of preferred order
        private (DominationExtended ddl, float? val) findPrimaryActor(CoreMetrics m)
        {
            if (m.Stocking > 0)
            {
                return (DominationExtended.Normality, m.Stocking);
            }
            if (m.Bapa > 0)
            {
                return (DominationExtended.Bapa, m.Bapa);
            }
            if (m.StandTpa > 0)
            {
                return (DominationExtended.Tpa, m.StandTpa);
            }
            if (m.CuFtPa > 0)
            {
                return (DominationExtended.GrossCuFtPa, m.CuFtPa);
            }
            if (m.BdFtPa > 0)
            {
                return (DominationExtended.GrossBdFtPa, m.BdFtPa);
            }
            return (DominationExtended.Unknown, null);
        }

        //cascading assignments, take above where present, take below where still needed
        //inputs should be treated a read only...probably want to keep them so for future iterations that combine them as user sees fit
        private void assignValues(CoreMetrics row, DominationExtended domx, CoreMetrics val)
        {
            row.GrossBdFtPa = row.GrossBdFtPa ?? val.GrossBdFtPa;
            row.BdFtPa = row.BdFtPa ?? val.BdFtPa;
            row.GrossCuFtPa = row.GrossCuFtPa ?? val.GrossCuFtPa;
            row.CuFtPa = row.CuFtPa ?? val.CuFtPa;
            row.StandTpa = row.StandTpa ?? val.StandTpa;
            row.Bapa = row.Bapa ?? val.Bapa;
            row.Stocking = row.Stocking ?? val.Stocking;

            if (domx == DominationExtended.GrossBdFtPa)          // assigned directly
            { return; }
            row.GrossBdFtPa = val.GrossBdFtPa;      // the yield rows will mainain the same numbers no matter what was computed
            row.BdFtPa = val.BdFtPa;
            if (domx == DominationExtended.GrossCuFtPa)          // assigned directly
            { return; }
            row.GrossCuFtPa = val.GrossCuFtPa;
            row.CuFtPa = val.CuFtPa;
            if (domx == DominationExtended.Tpa)       // assigned directly
            { return; }
            row.StandTpa = val.StandTpa;
            if (domx == DominationExtended.Bapa)            // assigned directly
            { return; }
            row.Bapa = val.Bapa;
        }
    }
}
