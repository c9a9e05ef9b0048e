/*
 * Holds one species row as bare auto-properties. Code here is a non-nullable short, unlike the
 * text Code on the lookup rows elsewhere, so it reads 0 when unset. Size limits and trim are
 * nullable floats, and rule and weight settings are free text.
 */
namespace Db_Oh8
{
    public class TSPECy
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSPECY is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Table_Name { get; set; }
        /// <summary>
        /// Code defaults to 0 and cannot be null, so a missing code and code 0 look the same.
        /// </summary>
        public short Code { get; set; }
        public string Abrv { get; set; }
        public string Description { get; set; }
        public string Bark { get; set; }
        public string ASubo { get; set; }
        public string Form_Factor { get; set; }
        public string Wood_Type { get; set; }
        public string Component { get; set; }
        public string YldTable { get; set; }
        /// <summary>
        /// Min_Dia, Min_Len, Max_Len, MaxDia and MaxHeight are unlinked nullable floats; no
        /// min-below-max rule is applied.
        /// </summary>
        public float? Min_Dia { get; set; }
        public float? Min_Len { get; set; }
        public float? Max_Len { get; set; }
        public float? MaxDia { get; set; }
        public float? MaxHeight { get; set; }
        public float? Trim { get; set; }
        /// <summary>
        /// Board and cubic foot rules are stored as text, so a rule must be looked up by string
        /// match wherever it is used.
        /// </summary>
        public string BdFt_Rule { get; set; }
        public string CuFt_Rule { get; set; }
        public float? Lbs { get; set; }
        public string Lbs_Type { get; set; }
        public string Weight { get; set; }
        public string Weight_Type { get; set; }
        /// <summary>
        /// Id is 0 until assigned.
        /// </summary>
        public int Id { get; set; }

        #endregion

    }
}
