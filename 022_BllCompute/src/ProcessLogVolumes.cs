/*
 * Computes log volumes from length and inside-bark diameters: cubic volume by several named
 * formulas, and board feet by the Doyle, Scribner and International rules. Each public cubic
 * method may first add a trim allowance to the length or a fixed amount to the diameters, then
 * passes a formula constant to one of the private cores. The short cores multiply constant ×
 * length × squared diameters, and the long core uses the frustum-of-a-cone form and rounds to a
 * whole number. The board-foot methods return null when the length or diameter is null; Scribner
 * volumes come from HelperScribnerTables, and International volumes from a six-term polynomial.
 */
using Common;

using BllComputeHelpers;

namespace BllCompute {
    public class ProcessLogVolumes {
        public static float? smalian_cubic(float? len, float? tdib, float? bdib) {
            return compute_cubic_short(0.00272708f, len, tdib, bdib);
        }

        public static float? national_cubic(float? len, float? tdib, float? bdib) {
            return compute_cubic_short(0.00272700f, len, tdib, bdib);
        }

        public static float? sweyco_cubic(float? len, float? tdib, float? bdib) {
            return compute_cubic_long(0.00545415f, len, tdib, bdib);
        }
        /// <summary>
        /// Adds a trim allowance to the length: 1.0 for lengths of 17 and over, otherwise 0.7, so
        /// 16 becomes 16.7 and 20 becomes 21. A null length stays null here, and then .Value throws
        /// inside compute_cubic_long.
        /// </summary>
        public static float? northwest_cubic_standard(float? len, float? tdib, float? bdib) {
            len += (len >= 17 ? 1.0f : 0.7f);
            return compute_cubic_long(0.00545415f, len, tdib, bdib);
        }
        /// <summary>
        /// Adds 0.7 to each diameter. The standard northwest method then also adds the length trim.
        /// </summary>
        public static float? northwest_cubic_adjusted(float? len, float? tdib, float? bdib) {
            tdib += 0.7f;
            bdib += 0.7f;
            return northwest_cubic_standard(len, tdib, bdib);
        }

        /// <summary>
        /// Uses the same length trim as northwest, adds 0.5 to each diameter and passes a slightly
        /// shorter constant.
        /// </summary>
        public static float? weyco_cubic(float? len, float? tdib, float? bdib) {
            len += (len >= 17 ? 1.0f : 0.7f);
            tdib += 0.5f;
            bdib += 0.5f;
            return compute_cubic_long(0.005454f, len, tdib, bdib);
        }

        /// <summary>
        /// Goes to the five-argument core, which adds four times the squared middle diameter to
        /// both squared ends and divides by 6.
        /// </summary>
        public static float? newton_cubic(float? len, float? tdib, float? bdib, float? mdib) {
            return compute_cubic_short(0.00545415f, len, tdib, bdib, mdib);
        }

        /// <summary>
        /// The result is the constant × len × mdib squared; the end diameters do not enter the
        /// calculation.
        /// </summary>
        public static float? huber_cubic(float? len, float? tdib, float? bdib, float? mdib) {
            return compute_cubic_short(0.002727075f, len, mdib);
        }

        /// <summary>
        /// Squares the mean of the two end diameters; for example, 10 and 14 give 12, which squared
        /// is 144.
        /// </summary>
        public static float? subneiloid_cubic(float? len, float? tdib, float? bdib) {
            return compute_cubic_short(0.00545415f, len, (tdib + bdib) / 2.0f);
        }

        public static float? sorenson_cubic(float? len, float? tdib, float? bdib) {
            // The third argument is used as the single diameter, so the top diameter gets a taper
            // of 0.05 per unit of length added; e.g. tdib 10 and length 20 gives 11.
            return compute_cubic_short(0.00545415f, len, tdib + len * 0.05f);
        }

        /// <summary>
        /// A null in any input makes the result null through lifted float? arithmetic. Example:
        /// constant 0.00545415, len 10, tdib 8, bdib 12, mdib 10 gives t5 = 64 + 144 + 400 = 608,
        /// and the result is about 33.16 / 6 = 5.53.
        /// </summary>
        private static float? compute_cubic_short(float? eq_const, float? len, float? tdib, float? bdib, float? mdib)
        {
            float? t1 = eq_const * len;
            float? t2 = (tdib * tdib) + (bdib * bdib);
            const float f = 4.0f;
            float? t3 = f * mdib;
            float? t4 = t3 * mdib;
            float? t5 = t2 + t4;
            float? t6 = (t1 * t5) / 6.0f;
            return t6;
        }

        /// <summary>
        /// Returns null if any input is null, because float? arithmetic propagates nulls.
        /// </summary>
        private static float? compute_cubic_short(float? eq_const, float? len, float? tdib, float? bdib)
        {
            float? t1 = eq_const * len;
            float? t2 = (tdib * tdib) + (bdib * bdib);
            float? t3 = t1 * t2;
            return t3;
        }

        private static float? compute_cubic_short(float? eq_const, float? len, float? dib)
        {
            float? t1 = eq_const * len;
            float? t2 = dib * dib;
            float? t3 = t1 * t2;
            return t3;
        }

        /// <summary>
        /// Each argument is read with .Value, so a null argument throws InvalidOperationException.
        /// The math is done in double, and adding 0.5 before the long cast rounds non-negative
        /// results half up; for example, 12.6 becomes 13.1, which truncates to 13.
        /// </summary>
        private static float? compute_cubic_long(float? eq_const, float? len, float? tdib, float? bdib)
        {
            double f = eq_const.Value;
            double l = len.Value;
            double td = tdib.Value;
            double bd = bdib.Value;
            var c = (float?)(long)(f * l * ((td * td) + (bd * bd) + (td * bd)) / 3.0 + 0.5);
            return c;
        }

        /// <summary>
        /// Returns null if len or tdib is null. Diameters under 5 return 0 and record an error only
        /// when e is given. Example: tdib 12, len 16 gives (12 − 4) / 4 = 2, squared 4, times 16 =
        /// 64.
        /// </summary>
        public static int? doyle_bdft(float? len, float? tdib, Errors e = null) {
            if (len == null || tdib == null) {
                return null;
            }

            if (tdib < 5) {
                if (e != null) {
                    e.AddError("No Doyle BdFt volumes below 5\" diameters", ErrorCategory.InternalError);
                }
                return 0;
            }

            float? t1 = (tdib - 4) / 4.0f;
            float? t2 = t1 * t1;
            float? t3 = t2 * len;
            return ComputeCore.Round(t3);
        }

        /// <summary>
        /// Raises the Doyle figure to at least the length, truncated to an int. For len 16, tdib 6:
        /// 0.5 squared × 16 = 4, which is under 16, so the method returns 16. A null Doyle result
        /// fails the comparison and goes straight to Round.
        /// </summary>
        public static int? doyle_bdft_len(float? len, float? tdib, Errors e = null) {
            int? t1 = doyle_bdft(len, tdib, e);

            if (t1 < len) {
                return (int)len.Value;
            }

            return ComputeCore.Round(t1);
        }

        // compute scribner log rule
        public static int? scribner_bdft(int? len, int? tdib, Errors e = null) {
            if (len == null || tdib == null) {
                return null;
            }

            return HelperScribnerTables.GetScribner(len.Value, tdib.Value, e);
        }

        // Idaho variation of scribbler (there are some minor offsets for some border line values)
        public static int? idaho_scribner_bdft(int? len, int? tdib, Errors e = null) {
            if (len == null || tdib == null) {
                return null;
            }

            int l = len.Value;
            int td = tdib.Value;

            int? scrib = HelperScribnerTables.GetScribner(l, tdib.Value, e);

            switch (td) {
                case 6:
                    return scrib + (l == 14 ? -10 : 0);
                case 8:
                    return scrib + (l == 20 ? -10 : 0);
                case 10:
                    return scrib + (l == 12 ? -10 : 0);
                case 23:
                    return scrib + (l == 10 ? -10 : 0);
                case 5:
                    return scrib + ((l == 15 || l == 16) ? -10 : 0);
                case 11:
                    return scrib + (l == 14 ? 10 : 0);
                case 9:
                    if (l == 9 || l == 10) {
                        return scrib + 10;
                    } else {
                        return scrib + (l == 20 ? -10 : 0);
                    }

                default:
                    return scrib;
            }
        }

        /// <summary>
        /// The six coefficients must be passed in the polynomial order that
        /// paramterized_international expects.
        /// </summary>
        public static int? international_qrtr_bdft(float? len, float? tdib) {
            if (len == null || tdib == null) {
                return null;
            }

            const double b1 = 0.04976191;
            const double b2 = 0.006220239;
            const double b3 = -0.1854762;
            const double b4 = 0.0002591767;
            const double b5 = -0.01159226;
            const double b6 = 0.04222222;

            int? volume = paramterized_international(len, tdib, b1, b2, b3, b4, b5, b6);
            return ComputeCore.Round(volume);
        }

        public static int? international_eighth_bdft(float? len, float? tdib) {
            if (len == null || tdib == null) {
                return null;
            }

            const double b1 = 0.055;
            const double b2 = 0.006875;
            const double b3 = -0.215;
            const double b4 = 0.00028645833;
            const double b5 = -0.0128125;
            const double b6 = 0.04666667;

            int? volume = paramterized_international(len, tdib, b1, b2, b3, b4, b5, b6);
            return ComputeCore.Round(volume);
        }

        /// <summary>
        /// The eq_const positions give the coefficients of l·td², l²·td, l·td, l³, l² and l, so the
        /// array needs at least six values. Null len or tdib throws at .Value, which is why callers
        /// check for null first.
        /// </summary>
        private static int? paramterized_international(float? len, float? tdib, params double[] eq_const)
        {
            double l = len.Value;
            double td = tdib.Value;

            double p1 = eq_const[0] * l * td * td;
            double p2 = eq_const[1] * l * l * td;
            double p3 = eq_const[2] * l * td;
            double p4 = eq_const[3] * l * l * l;
            double p5 = eq_const[4] * l * l;
            double p6 = eq_const[5] * l;

            return ComputeCore.Round(p1 + p2 + p3 + p4 + p5 + p6);
        }
    }
}
