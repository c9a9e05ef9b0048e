/*
 * Numeric ids passed with tree errors and warnings to IComputeTree logError and logWarning; they
 * span 100 to 136, apart from the 1000-range SegmentErrorId codes.
 */
namespace BllComputeHelpers
{
    public enum TreeErrorId
    {
        // generic error
        ASUBO_ERROR = 100,
        LANDADEX_MISSING_SPECIES = 101,
        LANDADEX_MISSING_DBH = 102,
        LSUBO_ERROR = 103,
        BAD_DIBS_FOR_LSUBO = 104,
        INTERNAL_ERROR = 105,
        BARK_FACTOR_ERROR = 106,
        BAD_PF = 107,

        // specific errors
        BAD_SPECIES_DIAMETER = 108,
        BAD_SPECIES_TRIM = 109,
        BAD_SPECIES_LENGTH = 110,
        BAD_TDF_0 = 111,
        MISSING_SPECIES_ABRV = 112,
        MISSING_SPECIES_CODE = 113,
        MISSING_BOLE_HEIGHT = 114,
        MISSING_FP = 115,
        MISSING_FF = 116,
        MISSING_ACREAGE = 117,
        MISSING_AGE = 118,
        MISSING_HEIGHTS = 119,
        INVALID_BOARD_RULE = 120,
        INVALID_CUBIC_RULE = 121,
        MIN_SEGMENT_DIB = 122,
        MIN_SEGMENT_BUTT_HT = 123,
        MIN_TOP_SEGMENT = 124,
        NO_COMPUTE_DIB = 125,
        NO_COMPUTE_DOB = 126,
        BAD_TOP_DIAM = 127,
        BAD_TOP_DOB = 128,
        NO_COMPUTE_HEIGHT = 129,
        INVALID_BOARD_FORMULA = 130,
        INVALID_CUBIC_FORMULA = 131,
        /// <summary>
        /// SsgSizedSmryStore logs this when a dbh class index is at or above the parent's diameter
        /// class count.
        /// </summary>
        LENGTH_CLASS_OUT_OF_RANGE = 132,
        /// <summary>
        /// SsgSizedSmryStore logs this when the truncated dbh has no diameter class at all, and
        /// then skips the tree.
        /// </summary>
        DIAMETER_CLASS_OUT_OF_RANGE = 133,
        PRICING_LENGTH_SHORT = 134,
        PRICING_LENGTH_LONG = 135,
        PNP_DIAMETERS = 136
    }
}
