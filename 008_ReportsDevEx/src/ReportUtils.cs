/*
 * Static helpers for DevExpress XtraReports code: reading the current row's column values as
 * nullable numbers or strings, formatting numbers as text with placeholders for missing or
 * too-large values, working out how far to move a subreport when sections are hidden, and
 * switching label fonts and borders. The column readers return null for a null value and otherwise
 * convert with Convert, so a value that cannot be converted throws.
 */
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Drawing;

namespace Reports_DevEx
{
    class ReportUtils
    {
        // for Functions...
        public static float? GetFloatFromColumn(XtraReport report, string pColumnname)
        {
            var colvalue = report.GetCurrentColumnValue(pColumnname);
            return colvalue == null ? null : (float?)Convert.ToSingle(colvalue);
        }

        public static double? GetDoubleFromColumn(XtraReport report, string pColumnname)
        {
            var colvalue = report.GetCurrentColumnValue(pColumnname);
            return colvalue == null ? null : (double?)Convert.ToDouble(colvalue);
        }

        public static int? GetIntFromColumn(XtraReport report, string pColumnname)
        {
            var colvalue = report.GetCurrentColumnValue(pColumnname);
            return colvalue == null ? null : (int?)Convert.ToInt32(colvalue);
        }

        public static string GetStringFromColumn(XtraReport report, string pColumnname)
        {
            var colvalue = report.GetCurrentColumnValue(pColumnname);
            return colvalue == null ? null : colvalue.ToString();
        }

        /// <summary>
        /// Folds one value into a running result: empty or null current takes noo, an equal value
        /// keeps it, any difference gives "*". For example "A" then "A" stays "A", then "B" gives
        /// "*", and "*" stays "*" unless noo is also "*".
        /// </summary>
        public static string StarIfNotUnique(string current, string noo)
        {
            if (string.IsNullOrEmpty(current))
                return noo;

            return current.Equals(noo) ? current : "*";
        }

        // for NUMBERS...
        public static string fmtNoWrap(int? n, int max, 
            string fmt = "{0:#,###}", 
            string replNull = " ", string replOver = "N/A")
        {
            // The int.MinValue check runs before Math.Abs, which would overflow on that value. A
            // value whose absolute value reaches max prints replOver, so with max 1000, 1000 gives
            // "N/A" and 999 gives "999". With the default format, zero prints as an empty string.
            return (n == null || n.Equals(int.MinValue))
                ? replNull
                : (Math.Abs((int)n) >= max)
                    ? replOver
                    : string.Format(fmt, n);
        }

        /// <summary>
        /// As with the int version, max itself is already out of range, so -12.5 with max 10 prints
        /// replOver.
        /// </summary>
        public static string fmtNoWrap(float? f, float max, 
            string fmt = "{0:#,##0.00}", 
            string replNull = " ", string replOver = "N/A")
        {
            // float.MinValue counts as missing, so it prints as replNull just like null, NaN or
            // float.MaxValue; zero and negative values print as numbers.
            return (f == null || f == float.MaxValue || float.IsNaN((float)f) || f == float.MinValue)
                ? replNull
                : (Math.Abs((float)f) >= max)
                    ? replOver
                    : string.Format(fmt, f);
        }

        /// <summary>
        /// Moves the subreport up by the space the hidden sections would use. For example, height
        /// 100, visibilities {true, false, false} and Y 500 give Y 300. Returns null when nothing
        /// is hidden.
        /// </summary>
        public static PointF? AdjustSubReportLocation(PointF loc_orig, int height = 100, params bool[] visibilities)
        {
            int? adjustment = AdjustSubReportHeight(height, visibilities);
            return adjustment == null ? null : (PointF?)new PointF { X = loc_orig.X, Y = loc_orig.Y - (int)adjustment };
        }
        public static int? AdjustSubReportHeight(
            int height = 100,
            params bool[] visibilities
            )
        {
            int count = visibilities.Length;
            if (count == 0)
                return null;

            int howManyToAdjust = 0;
            // Each false flag adds one height, so the result is the number of hidden sections
            // times height.
            for (int xx = 0; xx < count; xx++)
                howManyToAdjust += !visibilities[xx] ? height : 0;

            return howManyToAdjust == 0 ? null : (int?)howManyToAdjust;
        }

        // for STYLING...
        public static void StyleCellHighlights(XRLabel label, bool bHiglighted)
        {
            if (bHiglighted) {
                HighlightCellStyling(label);
            } else {
                ResetCellStyling(label);
            }
        }
        public static void StyleCellUnderscored(XRLabel label, bool bHiglighted)
        {
            if (bHiglighted)
            {
                UnderlineCellStyling(label);
            }
            else
            {
                ResetCellStyling(label);
            }
        }
        public static void StyleCellFlipBorder(XRLabel label, bool turnOn, BorderSide which)
        {
            // OR adds the given sides and AND NOT clears them, so the label's other borders stay
            // as they were.
            BorderSide b = label.Borders;
            if (turnOn)
            {
                b |= which;
            }  
            else
            {
                b &= ~which;
            }
            label.Borders = b;
        }

        // for ITALICS...
        private static void HighlightCellStyling(XRLabel label) {
            // The new Font carries a single style, so italic replaces any bold or underline rather
            // than adding to them.
            label.Font = new Font(label.Font.Name, label.Font.Size, FontStyle.Italic);
        }

        // for NORMAL...
        private static void ResetCellStyling(XRLabel label) {
            label.Font = new Font(label.Font.Name, label.Font.Size, FontStyle.Regular);
        }

        // for UNDERSCORE...
        private static void UnderlineCellStyling(XRLabel label)
        {
            label.Font = new Font(label.Font.Name, label.Font.Size, FontStyle.Underline);
        }

    }
}
