/*
 * Declares enums used across the program and a static Valids class that checks raw input values.
 * The numeric helpers follow one pattern: convert the object to text, parse it with an extension
 * parser, then check optional inclusive min and max bounds, skipping a null bound. On failure they
 * add a message to an optional Errors list and return null, or a false flag for
 * parseNullableFloat. The alphanumeric checks share one regular expression.
 */
using System;
using System.Text.RegularExpressions;

namespace Common {
    public enum BafInAtType {
        BH, FP
    }
    public enum CountRatioOption {
        SEPARATE_COMBINED, SEPARATE_DBH, SEPARATE_BOTH, APPORTION
    }

    public enum DbMechanism {
        OFF,
        EF6_MSSQQL,
        EF6_SQLCE,
        JET_ADO_ACCESS,
        EF6_SQLITE,
        PEX_FILE_SYSTEM,
        SA20_FILE_SYSTEM,
        LANDADEX_FILE_SYSTEM,
        GIS_JET_ADO_ACCESS
    }
    public enum CrudForms { // associates tables as well for adding/updates
        AddProject, EditProject, AddStand, AddPlot, EditProjectTables, SetReportOverrides, AdditionalTreeMeasurements,
        ProjectChangeSsg, StandChangeSsg, ProjectChangeStaco, ProjectMaintain, StandMaintain, PlotMaintain, DeleteTree
    }
    public enum Domination { // mirror duplicate enum SP_DominationComputeSubset
        /// <summary>
        /// Shares the numbers 0 to 3 and 5 with DominationExtended. Here 4 is Stocking while there
        /// it is Normality, so a numeric cast between the two maps one onto the other.
        /// </summary>
        Tpa = 0, Bapa = 1, BdFtPa = 2, CuFtPa = 3, Stocking = 4, Unknown = 5
    }
    public enum EditMode {
        TREE_EDIT,
        FIELD_INPUT,
        DESK_INPUT
    }
    public enum CostType {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no named member.
        /// </summary>
        Annual = 1, Fixed, Hauling, Variable, Yarding
    }
    public enum ErrorCategory {
        InternalError, SpeciesSortGradeValidation, PolesAndPilingsValidation, PricingRejects, PolesAndPilingsInfo, Adjustments, IncorrectInput, IncorrectTables, General, Landadex
    }
    public enum GrowthStrategyOption { // user input options
        ALL_LANDADEX, ALL_YIELD, SHORT_YIELD // indices for combobox
    }
    public enum HomeScreenSortOption {
        TPA,
        TRSTS
    }
    public enum DominationExtended { // add Normality for gui color coding; mirror duplicate enum SP_DominationComputeSubset
        Tpa = 0, Bapa = 1, BdFtPa = 2, CuFtPa = 3, Normality = 4, Unknown = 5, GrossBdFtPa = 6, GrossCuFtPa = 7, Dbh = 8, Height = 9
    }

    public enum DominationComputeSubset { // mirror duplicate enum SP_DominationComputeSubset
        /// <summary>
        /// Each member carries the same number as its namesake in DominationExtended. This leaves
        /// gaps at 4, 5 and 8 and lets values cast across by number.
        /// </summary>
        Tpa = 0, Bapa = 1, BdFtPa = 2, CuFtPa = 3, GrossBdFtPa = 6, GrossCuFtPa = 7, Height = 9
    }

    public class Valids {
        /// <summary>
        /// True only when the first character is a digit or a decimal point, so ".5" passes but
        /// "-5" and "+5" do not; null or empty gives false.
        /// </summary>
        public static bool isFirstCharNumeric(string? s) {
            if (String.IsNullOrEmpty(s)) {
                return false;
            }
            char first = s[0];
            switch (first) {
                case '.':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    return true;
                default:
                    return false;
            }
        }

        static public int? parseValidInt(object? obj, int? min, int? max, string fieldname,
            Errors? err = null, ErrorCategory category = ErrorCategory.IncorrectInput, string? columnname = null, bool bStrictMode = true)
        {
            // A null obj leaves readInt null and is handled like any parse failure. bStrictMode
            // only decides whether that failure is reported, and range errors are always reported.
            int? readInt = obj?.ToString().parse_i();
            if (readInt == null) {
                if (bStrictMode) {
                    err?.Add($"Expecting integer value for {fieldname}", category, columnname);
                }
                return null;
            }
            // Bounds are inclusive: with min 1 and max 10, "0" and "11" are rejected while "1" and
            // "10" pass.
            if (readInt < min && min != null) {
                err?.Add($"Expecting {fieldname} as integer greater than or equal to {min} ", category, columnname);
                return null;
            }
            if (readInt > max && max != null) {
                err?.Add($"Expecting {fieldname} as integer less than or equal to {max} ", category, columnname);
                return null;
            }
            return readInt;
        }
        /// <summary>
        /// empty OK, assume null. Bad parse is not; invalid
        /// </summary>
        /// <returns>P1.valid P2.value</returns>
        static public (bool, float?) parseNullableFloat(object? obj, float? min, float? max, string? fieldname, // empty OK, assume null
            Errors? err = null, ErrorCategory category = ErrorCategory.IncorrectInput, string? columnname = null, bool bStrictMode = true) {
            // Empty input is valid here and yields (true, null). Unparsable input yields (false,
            // null), and an out-of-range value yields false together with the parsed value, so
            // callers must check the flag before using the value.
            string? obj_S= obj?.ToString();
            if (String.IsNullOrEmpty(obj_S)) {
                return (true, null);
            }
            float? readFlt = obj!.parse_f();
            if (readFlt == null) {
                if (bStrictMode) {
                    err?.Add($"Expecting {fieldname ?? "input"} as float pt value", category, columnname);
                }
                return (false, null);
            }
            // With min 0, "-2" gives (false, -2) and an error, while "3" moves on to the max
            // check.
            if (min != null && !(readFlt >= min)) {
                err?.Add($"Expecting {fieldname ?? "input"} as float pt greater than or equal to {min} ", category, columnname);
                return (false, readFlt);
            }
            if (max != null && !(readFlt <= max)) {
                err?.Add($"Expecting {fieldname ?? "input"} as float pt less than or equal to {max} ", category, columnname);
                return (false, readFlt);
            }
            return (true, readFlt);
        }
        static public float? parseValidFloat(object? obj, float? min, float? max, string? fieldname,
            Errors? err = null, ErrorCategory category = ErrorCategory.IncorrectInput, string? columnname = null, bool bStrictMode = true)
        {
            float? readfloat = obj?.parse_f();
            if (readfloat == null) {
                err?.Add($"Expecting {fieldname ?? "input"} as float pt value", category, columnname);
                return null;
            }
            // A null min or max makes the lifted comparison false, so that bound is skipped. With
            // min 0 and max 100, "150" is rejected and returns null.
            if (readfloat < min) {
                err?.Add($"Expecting {fieldname ?? "input"} as float pt greater than or equal to {min} ", category, columnname);
                return null;
            }
            if (readfloat > max) {
                err?.Add($"Expecting {fieldname ?? "input"} as float pt less than or equal to {max} ", category, columnname);
                return null;
            }
            return readfloat;
        }

        static public double? parseValidDouble(object? obj, double? min, double? max, string? fieldname,
            Errors? err = null, ErrorCategory category = ErrorCategory.IncorrectInput, string? columnname = null, bool bRequired = true)
        {
            // Parses the object's string form. bRequired only decides whether a parse failure,
            // including a null obj, is reported.
            double? readnum = obj?.ToString().parse_d();
            if (readnum == null) {
                if (bRequired) {
                    err?.Add($"Expecting {fieldname ?? "input"} as float pt value", category, columnname);
                }
                return null;
            }
            if (readnum < min) {
                err?.Add($"Expecting {fieldname ?? "input"} as float pt greater than or equal to {min} ", category, columnname);
                return null;
            }
            if (readnum > max) {
                err?.Add($"Expecting {fieldname ?? "input"} as float pt less than or equal to {max} ", category, columnname);
                return null;
            }
            return readnum;
        }
        static public DateTime? parseValidDate(object? obj, string fieldname, Errors? err = null,
            ErrorCategory category = ErrorCategory.IncorrectInput, string? columnname = null, bool bRequired = true) {
            // When the value is not required, a null obj reaches Convert.ToDateTime, which returns
            // DateTime.MinValue for null instead of throwing.
            if (bRequired && obj == null) {
                err?.Add($"{fieldname} is required", category, null);
                return null;
            }
            try {
                // Strings are parsed with the current culture's date rules. Any conversion failure
                // is caught and reported as an invalid date.
                DateTime dt = Convert.ToDateTime(obj);
                return dt;
            }
            catch (Exception) {
                err?.Add($"Invalid date", category, fieldname);
                return null;
            }        
        }

        /// <summary>
        /// Matches any character that is not an ASCII letter, digit or whitespace, so one match
        /// anywhere rejects the whole string: "Plot 7" passes, while "A-1" and "Café" fail.
        /// </summary>
        static readonly Regex _regex = new Regex("[^a-zA-Z0-9\\s]");
        // underscores not allowed
        // non-windows chars not allowed
        public static string? isValidAlphaNumeric(string? s) { // returns null if valid
            // Empty text returns a message, but whitespace-only text passes because the pattern
            // allows whitespace.
            if (String.IsNullOrEmpty(s)) {
                return "Field is required";
            }
            if (_regex.IsMatch(s)) {
                return "Invalid character was entered";
            }
            return null;
        }
        static public string? parseValidAlphaNumeric(object? obj, string fieldname, int? maxlen = null,
            Errors? err = null, ErrorCategory category = ErrorCategory.IncorrectInput, 
            string? columnname = null, bool bRequired = true)
        {
            // Trims first, so whitespace-only input counts as empty and surrounding spaces don't
            // count toward maxlen. Checks run in order (empty, length, characters), and only the
            // first failure is reported.
            string? s = obj?.ToString()?.Trim();
            if (String.IsNullOrEmpty(s)) {
                if (bRequired) {
                    err?.Add($"{fieldname ?? "input" } cannot be empty", category, columnname);
                }
                return null;
            }
            // With maxlen 5, "  abc  " trims to "abc" and passes, while "abcdef" is rejected.
            if (maxlen != null && s.Length > maxlen) {
                err?.Add($"{fieldname ?? "input" } exceed {maxlen} chars", category, columnname);
                return null;
            }
            if (_regex.IsMatch(s)) {
                err?.Add($"Invalid chars in {fieldname ?? "input"}. Expecting alphanumeric string", category, columnname);
                return null;
            }
            return s;
        }
        static public string? trimString(object? obj, int? maxlen = null) { 
            // safe trunc by maxlen if given
            string? s = obj?.ToString()?.Trim();
            // Null or empty text, or a missing maxlen, returns the trimmed text as is. Otherwise
            // longer text is cut to its first maxlen characters, so " abcdef " with maxlen 3 gives
            // "abc".
            if (String.IsNullOrEmpty(s) || maxlen == null) {
                return s;
            }
            if (s.Length > maxlen) {
                return s.Substring(0, (int)maxlen);
            }
            return s;
        }
    }
}
