using System;

namespace Common
{
    public class Constants
    {
        public const string SUPERACE22_DEFAULT_DATABASE = "SuperAce22";

        // Metadata for EF6
        public const string SUPERACE22_SSDL_BASE = "SuperAce22"; // base file for mssql runtime metadata!!!
        public const string SUPERACEGROWTH_SSDL_BASE = "Sa22Growth"; // base file for mssql runtime metadata!!!
        public const string SA2LANDADEX_SSDL_BASE = "SaToLandadex"; // base file for mssql runtime metadata!!!
        public const string LANDADEX2SA_SSDL_BASE = "LandadexToSa"; // base file for mssql runtime metadata!!!
        public const string IMPORTER_SSDL_BASE = "ImportManager"; // base file for mssql runtime metadata!!!

        /// <summary>
        /// Each {0} is replaced by one of the *_SSDL_BASE names above, which yields three relative
        /// paths separated by '|', as EF6 metadata strings require. The csdl and msl files are
        /// shared, and only the ssdl file changes per provider.
        /// </summary>
        public const string EF6_MSSQL_METADATA_BASE = ".\\{0}.csdl|.\\{0}.ssdl|.\\{0}.msl";
        /// <summary>
        /// For SQL CE only the storage model differs. With "SuperAce22" this yields
        /// .\SuperAce22SqlCe.ssdl beside the shared .\SuperAce22.csdl and .\SuperAce22.msl.
        /// </summary>
        public const string EF6_SQLCE_METADATA_BASE = ".\\{0}.csdl|.\\{0}SqlCe.ssdl|.\\{0}.msl";
        /// <summary>
        /// For SQLite the ssdl file gets a "Sqlite" suffix. The csdl and msl files stay the same as
        /// for MSSQL.
        /// </summary>
        public const string EF6_SQLITE_METADATA_BASE = ".\\{0}.csdl|.\\{0}Sqlite.ssdl|.\\{0}.msl";
        // Providers for EF6
        public const string MSSQL_PROVIDER = "System.Data.SqlClient";
        public const string SQLCE_PROVIDER = "System.Data.SqlServerCe.4.0";
        public const string SQLITE_PROVIDER = "System.Data.SQLite";
        /// <summary>
        /// This is a const taken from another class, so it is fixed at compile time into every
        /// assembly that uses it.
        /// </summary>
        public const string JET_ADO_PROVIDER = ASEntity.JET_ENTITY_PROVIDER;

        public const string VERSION_YEAR = "2024";
        public const string VERSION_YEAR_YY = "24";
        /// <summary>
        /// The year is concatenated at compile time. Changing VERSION_YEAR needs a rebuild of every
        /// assembly that embeds this string.
        /// </summary>
        public const string COPYRIGHT = "Copyright © " + VERSION_YEAR;

        //////////////////////////////////////////////////////////////////
        // static constants
        public const string DEFAULT_COMPANY = "Default Company";
        public const string DEFAULT_PROJECT = "DEFAULT PROJECT";

        //////////////////////////////////////////////////////////////////
        public const string DEFAULT_SHADOW_TABLE = "GENERAL";
        public const string DEFAULT_SHADOW_ACI_2023 = "ACI-2023";
        //////////////////////////////////////////////////////////////////
        // ACI 2018 compliance replaces this with: "ACI-2018"
        // ACI remaining replacements below
        // many shadowses depend on this, the Shadowy classees
        // also depends on this
        // the Units is another dependency.
        //       DIAM
        //         SW-NM
        //         SW-SM
        //         HW-WA-SM
        //         HW-WA-NM
        //         SW-NM-ACI-2018
        //         SW-SM-ACI-2018
        //       HIGHT HAULING
        //         HWW-N60
        //       LFV AVERAGE
        //         VOLUME
        //         NON-MERCH
        //         COST
        //             Variable
        //---------+---------
        public const string DEFAULT_ACI_2018_SHADOW_TABLE = "ACI-2018";
        public const string DEFAULT_ACI_2018_SHADOW_COSTS = "ACI-2018-COSTS";
        public const string DEFAULT_ACI_2018_SHADOW_VARIABLE = "ACI-2018-VARIABLE";
        public const string DEFAULT_ACI_2018_SHADOW_YARDING = "ACI-2018-YARDING";
        public const string DEFAULT_ACI_2018_SHADOW_HAULING = "ACI-2018-HAULING";
        //////////////////////////////////////////////////////////////////
        // End ACI 2018 compliance changes
        //
        // many shadowses depend on this, the Shadowy classees
        public const string DEFAULT_SUBPROJECT_NUMBER = "DEF_0001";
        // POLES
        public const string POLES_DF_WL = "POLES-DF-WL";
        public const string POLES_RC_PP_LP = "POLES-RC-PP-LP";
        public const string PILINGS_DF_WL_SS = "PILINGS-DF-WL-SS";
        // Diameters are here too, under ACI-2023-Variable table
        public const string SPECIES_SORT_GRADE_LTHS = "ACI-2023"; // including min tip diams
        public const string SPECIES_SORT_GRADE_DIAS = "ACI-2023"; // including min tip diams
        public const string LOG_STOCK_LTHS = "ACI-2023";
        public const string LOG_STOCK_DIAS = "ACI-2023";
        public const string STAND_DIAS = "GENERAL";
        public const string DEFAULT_COPY_FILE = "SuperAceCopyTmp.csv";
        // 
        public const int GROWTH_SEGMENT_NUMBER = 255;

        public const string SRC_TIMBER_CRUISE = "TC";
        public const string SRC_KEYBOARD_INPUT = "KB";
        public const string SRC_KEYBOARD_EXPLODE = "EX";
        public const string SRC_GIS = "GI";
        public const int MAX_KBD_INPUT_PER_STAND = 100;

        public const string HAULING_LINEITEM_NAME = "HAULING AVERAGE";
        public const int DEFAULT_AGE = 50;
        public const float DEFAULT_ACREAGE = 1;
        public const int DEFAULT_TREE_COUNT = 1;
        public const int DEFAULT_FORM_POINT = 16;
        public const string DEFAULT_BAF_IN_AT = "FP";
        public const float DEFAULT_TREES_PER_ACRE = 1f;
        /// <summary>
        /// This value must be a row in the default form factor table. Otherwise trees created with
        /// defaults have no matching form factor.
        /// </summary>
        public const float DEFAULT_FORM_FACTOR = 0.9f; // must match entry in default FF table!
        //////////////////////////
        // constants

        public const float BREAST_HEIGHT = 4;
        public const float STUMP_HEIGHT = 0.5f;
        public const float MAX_DBH = 299.99f;
        public const float MAX_TREE_HEIGHT = 352;
        public const float MIN_FORM_POINT = 4;
        public const float MAX_FORM_POINT = 50;
        public const float MIN_VALID_TREE_HEIGHT = 5;
        public const int MIN_FORM_FACTOR = 25;
        public const int MAX_FORM_FACTOR = 99;
        /// <summary>
        /// This is the fractional form of MAX_FORM_FACTOR: 99 / 100 = 0.99, for code that works
        /// with ratios rather than whole percents.
        /// </summary>
        public const double MAX_FORM_FACTOR_D = 99.0 / 100.0;
        public const int FORM_FACTOR_FLOOR = 20;
        public const string DEAD_TREE_STATUS_CODE = "D";
        public const float MIN_ASUBO = 0.2f;
        public const float MAX_COMPUTED_TDF = 0.9f;
        public const float PNP_FP_ROUND_FACTOR = 100;
        public const float PNP_DIAM_ROUND_FACTOR = 10;
        public const int TYPICAL_PF_EDIT_CHARS = 2;
        public const int MAX_SEG_EDIT_CHARS = 2;
        public const int MINIMUM_PNP_LENGTH = 30;
        public const int PNP_ROLLOVER = 100;

        public const int MAX_LENGTH_ROWS = 8;

        public const string DEFAULT_GROWTH_SORT_CODE = "*";
        public const float DEFAULT_MINIMUM_DBH = 0.1f;
        public const int DEFAULT_GROWTH_ADJUST_SEG_LENGTH = 40;
        public const float DEFAULT_YOUNG_AGE = 10;

        // LANDADEX
        public const string DEFAULT_LANDADEX_VARIANT = "pn";
        /// <summary>
        /// This location code is paired with the "pn" variant above. Change the two together.
        /// </summary>
        public const int DEFAULT_LANDADEX_LOCATION = 708; // Oregon WA Cascades DF
        public const int DEFAULT_LANDADEX_CYCLES = 20;
        public const int DEFAULT_LANDADEX_CYCLE_LENGTH = 5;
        public const int DEFAULT_LANDADEX_GROWTH_YEARS = 100;

        public const string DEFAULT_LANDADEX_KEYFILE = "landadex\\SuperACE.key";
        /// <summary>
        /// This path is relative, so it resolves against the process working directory and not the
        /// executable folder.
        /// </summary>
        public const string DEFAULT_LANDADEX_DB2LANDADEX = "SaToLandadexLite.db"; // relative path!
        public const string DEFAULT_LANDADEX_DB2SA = "LandadexToSaLite.db"; // relative path!

        public const int RPT_STATISTICS_NO_WRAP_CUT_OFF = 100000;


        /////////////////////////////////////////////////////
        // TC site class constants
        public const float MATH_ERRORS_ADJ = 0.01f;
        public const float ROUNDING_ADJ = 0.5f;
        /// <summary>
        /// This equals pi / (4 * 144 * 43560), basal area in acres from a diameter in inches.
        /// PI_ACRE below is this value times pi.
        /// </summary>
        public const float SQFT_ACRE = 0.00002295684f;
        /// <summary>
        /// This equals pi / (4 * 144) = 0.005454, square feet of basal area per square inch of
        /// diameter. For example, a 20 in diameter gives 400 * 0.005454 ≈ 2.18 sq ft.
        /// </summary>
        public const float PI_FEET = 0.005454154f;
        public const float PI_ACRE = 0.00007212102f;
        /// <summary>
        /// This is computed from the float constant, so it carries the same float rounding error as
        /// PI_ACRE.
        /// </summary>
        public const float PI_ACRE_INV = 1 / PI_ACRE;
        public const float LBS_PER_TON = 2000;
        public const float MAGIC_NUMBER = 75.621f;
        /// <summary>
        /// This equals 24 * pi.
        /// </summary>
        public const float PI_CIRCUM = 75.398224f;
        public const float ANNUAL_APPROACH_TO_NORMAL = 0.004f;
        /////////////////////////////////////////////////////

        /**
         * Button text and labels
         */
        public const string BTN_SHOW_ERRORS = "Show Errors";
        public const string BTN_HIDE_ERRORS = "Hide Errors";

        public const float CUBIC_DIV_ADJ = 3.0f;
        public const float CUBIC_NATIONAL = 0.002727f;
        public const float CUBIC_SMALIAN = 0.00272708f; //determined by excel spreadsheet
        /// <summary>
        /// This is the same factor as PI_FEET, pi / 576. It is twice CUBIC_SMALIAN because Smalian
        /// averages two end areas.
        /// </summary>
        public const float CUBIC_NORTHWEST = 0.00545415f; //determined by excel spreadsheet
        public const float CUBIC_WEYCO = 0.005454f;
        /// <summary>
        /// Log length in feet at which the short-length and long-length adjustments below switch
        /// over.
        /// </summary>
        public const float CUBIC_LEN_TRIM_CHECKPOINT = 17;



        public const float CUBIC_NW_DIAM_ADJ = 0.7f;
        public const float CUBIC_NW_SHORTLEN_ADJ = 0.7f;
        public const float CUBIC_NW_LONGLEN_ADJ = 1.0f;
        public const float CUBIC_WEYCO_DIAM_ADJ = 0.5f;
        public const float CUBIC_WEYCO_SHORTLEN_ADJ = 0.7f;
        public const float CUBIC_WEYCO_LONGLEN_ADJ = 1.0f;


        /// <summary>
        /// This builds a pricing shadow name from the enum member name, upper-cased. For example,
        /// "ACI-2023" with UnitType X gives "ACI-2023-X". Enum.GetName returns null for an
        /// undefined value, so ToUpper then throws.
        /// </summary>
        public static string BUILD_PRICING_SHADOW(string ShadowName, UnitType unit)
        {
            return ShadowName + GET_DASH_UNIT(Enum.GetName(typeof(UnitType), unit).ToUpper());
        }


        /// <summary>
        /// This overload takes the unit as text. A null unit throws in ToUpper.
        /// </summary>
        public static string BUILD_PRICING_SHADOW(string ShadowName, string unit)
        {
            return ShadowName + GET_DASH_UNIT(unit.ToUpper());
        }

        public static string GET_DASH_UNIT(string unit)
        {
            return "-" + unit;
        }

        /// <summary>
        /// This is the first day of the current month, not today's date. It is built fresh on every
        /// read, so it moves forward when the month changes.
        /// </summary>
        public static DateTime today => new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// This field is static and not const, so it can be changed at run time and the change
        /// affects every caller.
        /// </summary>
        public static int DEFAULT_NUM_NORMALITY_AGE_CLASSES = 10;

        ////////////////////////////////
        // bdft rules
        public const string BDFT_SPLIT_LONG_BOTTOM = "LONGBOTTOM";
        public const string BDFT_SPLIT_LONG_TOP = "LONGTOP";

        public const string BDFT_DIAM_ROUNDING = "ROUND";
        public const string BDFT_DIAM_TRUNCATE = "FLOOR";

        public const string BDFT_TAPER_STANDARD = "STANDARD";
        public const string BDFT_TAPER_ONEINTEN = "1IN10";
        public const string BDFT_TAPER_ONEINEIGHT = "1IN8";

        public const string BDFT_FORMULA_CALIFORNIA = "California";
        public const string BDFT_FORMULA_DOYLE = "DoyleFormula";
        public const string BDFT_FORMULA_DOYLE_LEN = "DoyleLenFormula";
        public const string BDFT_FORMULA_GILCHRIST = "Gilchrist";
        public const string BDFT_FORMULA_IDAHO_SCRIBNER = "IdahoScribner";
        public const string BDFT_FORMULA_INTL_EIGHTH_INCH_LOG_RULE = "International1/8LogRule";
        public const string BDFT_FORMULA_INTL_QRTR_INCH_LOG_RULE = "International1/4LogRule";
        public const string BDFT_FORMULA_OMAK = "Omak";
        public const string BDFT_FORMULA_SALMONRIVER = "SalmonRiver";
        public const string BDFT_FORMULA_SCRIBNER = "Scribner";
        public const string BDFT_FORMULA_TARGEE = "Targee";

        ////////////////////////////////
        // cuft rules
        public const string CUFT_FORMULA_HUBER = "HUBER";
        public const string CUFT_FORMULA_NATIONAL = "NATIONAL";
        public const string CUFT_FORMULA_NEWTON = "NEWTON";
        public const string CUFT_FORMULA_NORTHWEST = "NORTHWEST";
        public const string CUFT_FORMULA_NORTHWEST_ADJ = "NORTHWESTBYWEST";
        public const string CUFT_FORMULA_SMALIAN = "SMALIAN";
        public const string CUFT_FORMULA_SORENSON = "SORENSON";
        public const string CUFT_FORMULA_SUBNEILOID = "SUBNEILOID";
        public const string CUFT_FORMULA_SWEYCO = "SWEYCO";
        public const string CUFT_FORMULA_WEYCO = "WEYCO";

        public const int ASUBO_ERROR = 100;
        public const int LANDADEX_MISSING_SPECIES = 101; // LANDADEX treelist contains species not found in SA

    }

    /// <summary>The Jet provider that JET_ADO_PROVIDER names.</summary>
    public static class ASEntity
    {
        public const string JET_ENTITY_PROVIDER = "Microsoft.Jet.OLEDB.4.0";
    }
}
