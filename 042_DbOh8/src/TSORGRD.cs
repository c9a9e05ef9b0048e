/*
 * Holds one sort-and-grade rule row as auto-properties with no checks. Size limits are nullable
 * floats, count-like limits nullable shorts, and weight and cord factors are paired with text type
 * fields. An unset limit stays null rather than 0.
 */
namespace Db_Oh8
{
    public class TSORGRD
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSORGRD is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Table_Name { get; set; }
        public string Record_Code { get; set; }
        public string Sort { get; set; }
        public string Grade { get; set; }
        public string Abrv { get; set; }
        public string Description { get; set; }
        public string Fiber { get; set; }
        /// <summary>
        /// Min/Max diameter and length are independent nullable floats; a minimum above its maximum
        /// is stored as given.
        /// </summary>
        public float? Min_Dia { get; set; }
        public float? Max_Dia { get; set; }
        public float? Max_Butt { get; set; }
        public float? Min_Len { get; set; }
        public float? Max_Len { get; set; }
        /// <summary>
        /// Defect, Min_Vol, ring, knot and age limits are short?, so each ranges -32768..32767 or
        /// is null.
        /// </summary>
        public short? Defect { get; set; }
        public short? Min_Vol { get; set; }
        public string Vol_Type { get; set; }
        public short? Min_Rings { get; set; }
        public short? Knot_Size { get; set; }
        public short? Knot_Freq { get; set; }
        public string Straight { get; set; }
        public string Sap { get; set; }
        public short? Min_Age { get; set; }
        /// <summary>
        /// Lbs and Cords are numbers only; their meaning depends on the Lbs_Type and Cords_Type
        /// strings set alongside them.
        /// </summary>
        public float? Lbs { get; set; }
        public string Lbs_Type { get; set; }
        public float? Cords { get; set; }
        public string Cords_Type { get; set; }
        public string Product { get; set; }
        /// <summary>
        /// Id is 0 until set.
        /// </summary>
        public int Id { get; set; }

        #endregion

    }
}
