/*
 * Numeric ids passed with segment errors and warnings to logError and logWarning; they run from
 * 1000 to 1015.
 */
namespace BllComputeHelpers
{
    public enum SegmentErrorId
    {
        // generic error
        MISSING_SORT_CODE = 1000,
        MISSING_GRADE_CODE = 1001,
        INVALID_TAPER_RULE = 1002,
        INVALID_BOARD_FORMULA = 1003,
        INVALID_CUBIC_FORMULA = 1004,
        INVALID_BOARD_RULE = 1005,
        INVALID_CUBIC_RULE = 1006,

        // specific errors
        NULL_SEGMENT_LENGTH = 1007,
        BAD_DASH_DASH = 1008,
        LENGTH_CLASS_OUT_OF_RANGE = 1009,
        /// <summary>
        /// SsgLenStore and SsgStore log this as a warning, not an error, and then drop the segment.
        /// </summary>
        DIAMETER_CLASS_OUT_OF_RANGE = 1010,
        PNP_DEDUCTIONS = 1011,
        MIN_DIAMETER_ERROR = 1012,

        // pricing errors
        PRICING_NOT_FOUND = 1013,
        PRICING_DIAMETERS_NO_MATCH = 1014,
        PRICING_LENGTHS_NO_MATCH = 1015,
    }
}
