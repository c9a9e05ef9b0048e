/*
 * Static helpers that turn raw text fields into typed plot-factor (PF) and TDF values, and that
 * pack or unpack species/status codes. Parsing runs in two steps. A parse...Type method classifies
 * the string by its first character. The matching parse...Value method then takes that type plus
 * the original string (and, for PF, a separately supplied number) to produce the value. Failures
 * add an IncorrectInput message to an optional Errors collection and return null.
 */
using System;

namespace Common {
    public class ParseCore {

        /// <summary>
        /// Returns the text after the last dot: "Plot.Tree.Dbh" gives "Dbh", "Dbh" comes back
        /// unchanged, and a trailing dot yields an empty string.
        /// </summary>
        public static string? ParseMemberName(string? fieldname) {
            if (String.IsNullOrEmpty(fieldname)) {
                return fieldname;
            }
            var x = fieldname.LastIndexOf(".");
            if (x < 0 || x >= fieldname.Length) {
                return fieldname;
            }
            return fieldname.Remove(0, x + 1);
        }

        /// <summary>
        /// Only the first character decides a letter type, so "B20" and "BX" both give Basal.
        /// Anything else is parsed whole as a float: "0" or "0.0" gives StandAlone100, "20" gives
        /// BasalNumeric, and "20x" or a lowercase letter is reported as unrecognized.
        /// </summary>
        static public PfType? parsePfType(string? pf, Errors? errors = null, string? fieldname = null) {
            if (String.IsNullOrEmpty(pf)) {
                errors?.Add($"Error. PF is empty.", ErrorCategory.IncorrectInput, fieldname);
                return null;
            }
            char c = pf[0];
            switch (c) {
                case 'A':
                    return PfType.FixedAreaRectang;
                case 'B':
                    return PfType.Basal;
                case 'F':
                    return PfType.FixedArea;
                case 'R':
                    return PfType.Radius;
                case 'S':
                    return PfType.Strip;
                case 'V':
                    return PfType.VariableRadius;
                default:
                    float f;
                    if (!Single.TryParse(pf, out f)) {
                        errors?.Add($"Error. Unrecognized PF: {pf}", ErrorCategory.IncorrectInput, fieldname);
                        return null;
                    }
                    if (f.Equals(0)) {
                        return PfType.StandAlone100;
                    }
                    return PfType.BasalNumeric;
            }
        }
        static public float? parsePfValue(PfType? pft, string? pfs, double? pfv, Errors? errors = null, string? fieldname = null) {
            if (pft == null) {
                return null;
            }
            // doesn't depend on pfv
            switch (pft) {
                case PfType.StandAlone100:
                    return 100;
                case PfType.VariableRadius:
                    // The second character gives a 1-based value, so "VC" yields 3; a
                    // one-character string is reported as an error.
                    if (pfs == null || pfs.Length < 2) {
                        errors?.Add($"Missing plotFactor value for: {pfs}", ErrorCategory.IncorrectInput, fieldname);
                        return null;
                    }
                    return pfs[1] - 'A' + 1;
                case PfType.BasalNumeric:
                    // BasalNumeric re-parses the original string rather than using pfv, so "20"
                    // yields 20.
                    float? f = pfs?.parse_f();
                    if (f == null) {
                        errors?.Add($"Parse error while extracting PlotFactor from: {pfs}", ErrorCategory.IncorrectInput, fieldname);
                        return null;
                    }
                    return (float)f;
                case PfType.Basal:
                case PfType.FixedArea:
                case PfType.Radius:
                case PfType.Strip:
                case PfType.FixedAreaRectang:
                    // These letter types take their number from pfv, which the caller supplies
                    // separately; the string appears only in the error message.
                    if (pfv == null) {
                        errors?.Add($"Missing plotFactor value for: {pfs}", ErrorCategory.IncorrectInput, fieldname);
                        return null;
                    }
                    return (float?)pfv;
                default:
                    errors?.Add($"Unrecognized PfType: {pft}", ErrorCategory.IncorrectInput, fieldname);
                    return null;
            }
        }
        /// <summary>
        /// Classifies by the first character only. A digit gives Percent ("5"), an uppercase letter
        /// gives Inches ("C"), and a leading '-' or '+' gives Minus or Plus. Lowercase letters and
        /// other symbols are errors.
        /// </summary>
        static public TdfType? parseTdfType(string? tdf, Errors? errors = null, string? fieldname = null) {
            if (String.IsNullOrEmpty(tdf)) {
                errors?.Add($"Error. TDF is empty.", ErrorCategory.IncorrectInput, fieldname);
                return null;
            }
            char c = tdf[0];
            if (Char.IsDigit(c)) {
                return TdfType.Percent;
            }
            if (c >= 'A' && c <= 'Z') {
                return TdfType.Inches;
            }
            if (c == '-') {
                return TdfType.Minus;
            }
            if (c == '+') {
                return TdfType.Plus;
            }
            errors?.Add($"Error. Unrecognized TDF entry: {tdf}", ErrorCategory.IncorrectInput, fieldname);
            return null;
        }
        static public float? parseTdfValue(TdfType? t, string? tdf, Errors? errors = null, string? fieldname = null) {
            if (t == null) {
                return null;
            }
            switch (t) {
                case TdfType.Plus:
                case TdfType.Minus:
                    break;
                case TdfType.Percent:
                    // Single.Parse throws on text that is not numeric as a whole, such as "5A",
                    // because the type was chosen from the first character alone. No Errors entry
                    // is added in that case.
                    float f = Single.Parse(tdf!);
                    // The entry is divided by ten, and by ten again if the result is still at
                    // least 1: "5" gives 0.5, while "25" gives 2.5 and then 0.25.
                    f = f * 0.1f;
                    if (f >= 1) {
                        f = f * 0.10f; // reduce a percentage only if >= 1
                    }
                    return f;
                case TdfType.Inches:
                    // Letters map to 1-based alphabet positions, so "A" gives 1 and "C" gives 3.
                    return (float)tdf![0] - 'A' + 1;
            }
            errors?.Add($"Unrecognized Tdf type: {t.ToString()}", ErrorCategory.IncorrectInput, fieldname);
            return null;
        }
        /// <summary>
        /// Returns the UTF-16 code of the first character as an int, so "A" gives 65; an empty or
        /// null code gives null.
        /// </summary>
        static public int? pseudoStatusCode(string? st_code) {
            if (String.IsNullOrEmpty(st_code)) {
                return null;
            }
            return st_code[0];
        }
        /// <summary>
        /// Joins with a hyphen only when a status is present: ("DF","L") gives "DF-L" and ("DF","")
        /// gives "DF". unpackageSpeciesAndStatus reverses this.
        /// </summary>
        static public string packageSpeciesAndStatus(string sp_code, string st_code) {
            if (!String.IsNullOrEmpty(st_code)) {
                return sp_code + "-" + st_code;
            }
            return sp_code;
        }
        static public string? packagePercent(float? value) {
            if (value == 0) { // convert to nulll
                return null;
            }
            // The rounded value is cast to int, dropping any remaining fraction before it is
            // formatted.
            int pct = (int)ComputeCore.Round(value, 100);
            return pct.ToString();
        }
        static public (string species, string status) unpackageSpeciesAndStatus(string package) {
            // "DF-L" gives ("DF","L") and "DF" gives ("DF",""). With more than one hyphen, only
            // the first two pieces are kept.
            var trimarr = package.Split(new char[] { '-' });
            if (trimarr.Length <= 1) {
                return (trimarr[0], "");
            }
            return (trimarr[0], trimarr[1]);
        }

        public enum PfType {
            StandAlone100 = 0, BasalNumeric, Basal, FixedArea, Radius, Strip, FixedAreaRectang, VariableRadius, Blank
            // StandAlone100 - Assume 100 for the plotfactor and ignore the TDF field.
            // Basal - All basal area factor sample types with the exception of basal area factor double.
            // FixedArea, Radius, Strip - Fixed area of 1/5, 1/6, or 1/10 acre; also fixed area circular radius; also fixed area strip
            // VariableRadius - All Welch variable radius input.
            // BasalNumeric - inputs that are parsed as numbers, assumed to be Basal Area Factor
        }
        public enum TdfType {
            Percent = 0, Inches, Plus, Minus
        }
        public enum TreeType {
            Measured = 0, CountWithDbh, CountNoDbh
        }
    }
}
