/*
 * Extension helpers that turn strings and boxed values into numbers, bools and dates, map
 * DominationExtended to Domination, round numbers, and change string capitalisation. The parse_x
 * methods return null when parsing fails and the parse_zx methods return 0 instead. The cvt_zx
 * methods call Convert and let its exceptions through. The object overloads of parse_x pass the
 * value's ToString() to the matching string overload.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace Common
{
    public static class ConvertExtensions
    {
        // attempt to parse 
        public static int? parse_i(this string item)
        {
            if (int.TryParse(item, out int v))
                return v;
            return null;
        }

        public static short? parse_s(this string item)
        {
            if (short.TryParse(item, out short v))
                return v;
            return null;
        }

        public static byte? parse_b(this string item)
        {
            if (byte.TryParse(item, out byte v))
                return v;
            return null;
        }

        public static float? parse_f(this string item)
        {
            if (float.TryParse(item, out float v))
                return v;
            return null;
        }

        public static double? parse_d(this string item)
        {
            if (double.TryParse(item, out double v))
                return v;
            return null;
        }

        public static bool? parse_bool(this string item)
        {
            if (bool.TryParse(item, out bool v))
                return v;
            return null;
        }


        public static Nullable<DateTime> parse_dt(this string item)
        {
            if (DateTime.TryParse(item, out DateTime v))
                return v;
            return null;
        }

        /// <summary>
        /// Any non-null object is turned into text first. DBNull.Value has an empty ToString(), so
        /// it comes back null. A boxed double 2.7 becomes "2.7", which int parsing rejects, so it
        /// also gives null.
        /// </summary>
        public static int? parse_i(this object item)
        {
            if (item == null) return null;
            return item.ToString().parse_i();
        }
        public static short? parse_s(this object item)
        {
            if (item == null) return null;
            return item.ToString().parse_s();
        }

        public static byte? parse_b(this object item)
        {
            if (item == null) return null;
            return item.ToString().parse_b();
        }

        public static float? parse_f(this object item)
        {
            if (item == null) return null;
            return item.ToString().parse_f();
        }

        public static double? parse_d(this object item)
        {
            if (item == null) return null;
            return item.ToString().parse_d();
        }

        public static bool? parse_bool(this object item)
        {
            if (item == null) return null;
            return item.ToString().parse_bool();
        }

        /// <summary>
        /// On failure TryParse leaves v at 0, so "abc" and "0" both give 0; parse_i tells the two
        /// apart.
        /// </summary>
        public static int parse_zi(this string item)
        {
            int.TryParse(item, out int v);
            return v;
        }

        public static short parse_zs(this string item)
        {
            short.TryParse(item, out short v);
            return v;
        }

        public static float parse_zf(this string item)
        {
            float.TryParse(item, out float v);
            return v;
        }

        public static double parse_zd(this string item)
        {
            double.TryParse(item, out double v);
            return v;
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null but throws InvalidCastException for DBNull.Value and
        /// FormatException for text that is not a number. From a double it rounds halves to even,
        /// so 2.5 gives 2, while the Round extension below gives 3.
        /// </summary>
        public static int cvt_zi(this object item)
        {
            return Convert.ToInt32(item);
        }
        public static short cvt_zs(this object item)
        {
            return Convert.ToInt16(item);
        }
        public static byte cvt_zb(this object item)
        {
            return Convert.ToByte(item);
        }

        public static float cvt_zf(this object item)
        {
            return Convert.ToSingle(item);
        }
        public static double cvt_zd(this object item)
        {
            return Convert.ToDouble(item);
        }

        /// <summary>
        /// Each shared member maps by name except Normality, which becomes Stocking; any unlisted
        /// value becomes Unknown.
        /// </summary>
        public static Domination cvt_domx(this DominationExtended item)
        {
            switch (item)
            {
                case DominationExtended.Tpa:
                    return Domination.Tpa;
                case DominationExtended.Bapa:
                    return Domination.Bapa;
                case DominationExtended.BdFtPa:
                    return Domination.BdFtPa;
                case DominationExtended.CuFtPa:
                    return Domination.CuFtPa;
                case DominationExtended.Normality:
                    return Domination.Stocking;

                default:
                    return Domination.Unknown;
            }
        }

        public static int Round(this float item)
        {
            // Adding 0.5 and then flooring rounds halves up. For
            // example, 2.5 → 3 and -2.5 → -2. A value outside the int range overflows silently in
            // this unchecked cast.
            return (int)Math.Floor(item + 0.5);
        }

        public static int Round(this double item)
        {
            return (int)Math.Floor(item + 0.5);
        }

        public static float Floor(this float item)
        {
            // This rounds down, so -1.5 gives -2, not -1. The result is returned as a float.
            return (float)Math.Floor(item);
        }


        /// <summary>
        /// Strings of length 0 or 1 come back unchanged, so "a" stays lower-case, and null passes
        /// through as null.
        /// </summary>
        public static string ToFirstCap(this string item)
        {
            if (item?.Length > 1)
                return char.ToUpper(item[0]) + item.Substring(1);
            else
                return item;
        }

        /// <summary>
        /// Upper-cases the first char and lower-cases the rest, so "hEMLOCK" becomes "Hemlock". The
        /// same length rule as ToFirstCap applies.
        /// </summary>
        public static string ToFirstCapForceLower(this string item)
        {
            if (item?.Length > 1)
                return char.ToUpper(item[0]) + item.Substring(1)?.ToLower();
            else
                return item;
        }

        /// <summary>
        /// Always returns a new list, which is empty for null or empty input. A null element throws
        /// NullReferenceException on ToUpper.
        /// </summary>
        public static List<string> toUpper(this IList<string> list)
        {
            List<string> retval = new List<string>();
            if (list == null || list.Count <= 0)
                return retval;
            foreach (string item in list)
                retval.Add(item.ToUpper());
            return retval;
        }
        /// <summary>
        /// Unlike toUpper, a null element does not throw: ToFirstCapForceLower hands it back, so
        /// the result holds null at that position.
        /// </summary>
        public static List<string> toFirstUpper(this IList<string> list)
        {
            List<string> retval = new List<string>();
            if (list == null || list.Count <= 0)
                return retval;
            foreach (string item in list)
                retval.Add(item.ToFirstCapForceLower());
            return retval;
        }
    }
}
