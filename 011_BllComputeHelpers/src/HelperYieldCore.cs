/*
 * Maps a DominationExtended value to one numeric field. The field can be read as a float from a
 * RulesYield row or from CoreMetrics, or a float can be written back into CoreMetrics. A null
 * field reads as 0, so callers cannot tell a missing value from a real zero.
 */
using DTOs;
using Db_Two2;
using Common;

namespace BllComputeHelpers {
    public class HelperYieldCore {
        /// <summary>
        /// On a yield row, the per-acre board and cubic values come from the Scribner and Cubic
        /// columns: net for BdFtPa and CuFtPa, gross for the two Gross members. Normality has no
        /// case here, so it returns 0 like any other unlisted member.
        /// </summary>
        internal static float getDomValue(DominationExtended dom, RulesYield row) {
            switch (dom) {
                case DominationExtended.Tpa:
                    return (float)(row.TreesPerAcre ?? 0);

                case DominationExtended.Bapa:
                    return (float)(row.BasalArea ?? 0);

                case DominationExtended.BdFtPa:
                    return (float)(row.ScribnerNet ?? 0);

                case DominationExtended.CuFtPa:
                    return (float)(row.CubicNet ?? 0);

                case DominationExtended.GrossBdFtPa:
                    return (float)(row.ScribnerGross ?? 0);

                case DominationExtended.GrossCuFtPa:
                    return (float)(row.CubicGross ?? 0);

                case DominationExtended.Dbh:
                    return (float)(row.Dbh ?? 0);

                case DominationExtended.Height:
                    return (float)(row.Height ?? 0);

                default:
                    return 0;
            }
        }

        /// <summary>
        /// This handles one more member than the RulesYield overload, since Normality reads
        /// Stocking; Tpa maps to StandTpa.
        /// </summary>
        internal static float getDomValue(DominationExtended dom, CoreMetrics cm) {
            switch (dom) {
                case DominationExtended.Tpa:
                    return (float)(cm.StandTpa ?? 0);

                case DominationExtended.Bapa:
                    return (float)(cm.Bapa ?? 0);

                case DominationExtended.BdFtPa:
                    return (float)(cm.BdFtPa ?? 0);

                case DominationExtended.CuFtPa:
                    return (float)(cm.CuFtPa ?? 0);

                case DominationExtended.GrossBdFtPa:
                    return (float)(cm.GrossBdFtPa ?? 0);

                case DominationExtended.GrossCuFtPa:
                    return (float)(cm.GrossCuFtPa ?? 0);

                case DominationExtended.Dbh:
                    return (float)(cm.Dbh ?? 0);

                case DominationExtended.Height:
                    return (float)(cm.Height ?? 0);

                case DominationExtended.Normality:
                    return (float)(cm.Stocking ?? 0);

                default:
                    return 0;
            }
        }

        /// <summary>
        /// A null value is written as 0, so a later getDomValue cannot tell it from a zero that was
        /// set. A member with no case leaves cm unchanged.
        /// </summary>
        internal static void setCoreMetricsValue(CoreMetrics cm, DominationExtended dom, float? value) {
            switch (dom) {
                case DominationExtended.Tpa:
                    cm.StandTpa = value ?? 0;
                    break;

                case DominationExtended.Bapa:
                    cm.Bapa = value ?? 0;
                    break;

                case DominationExtended.BdFtPa:
                    cm.BdFtPa = value ?? 0;
                    break;

                case DominationExtended.CuFtPa:
                    cm.CuFtPa = value ?? 0;
                    break;

                case DominationExtended.GrossBdFtPa:
                    cm.GrossBdFtPa = value ?? 0;
                    break;

                case DominationExtended.GrossCuFtPa:
                    cm.GrossCuFtPa = value ?? 0;
                    break;

                case DominationExtended.Dbh:
                    cm.Dbh = value ?? 0;
                    break;

                case DominationExtended.Height:
                    cm.Height = value ?? 0;
                    break;

                case DominationExtended.Normality:
                    cm.Stocking = value ?? 0;
                    break;
            }
        }
    }
}
