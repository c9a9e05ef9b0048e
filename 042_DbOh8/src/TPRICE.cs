/*
 * Holds one price row as bare auto-properties. Size limits, rate and margin are nullable floats,
 * each paired with a text type field, and the date is nullable, so a partly filled row is
 * representable.
 */
using System;

namespace Db_Oh8
{
    public class TPRICE
    {
        /*-----------------------------------------------------------------------------------
         * Description : TPRICE is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Table_Name { get; set; }
        public string Species { get; set; }
        public string Copy_Species { get; set; }
        public string Product_Name { get; set; }
        public string Product { get; set; }
        public string Sorts { get; set; }
        public string Grades { get; set; }
        /// <summary>
        /// The Min/Max diameter and length pairs are independent; nothing enforces Min_Dia &lt;=
        /// Max_Dia, so a row with 20 and 10 is stored unchanged.
        /// </summary>
        public float? Min_Dia { get; set; }
        public float? Max_Dia { get; set; }
        public float? Min_Len { get; set; }
        public float? Max_Len { get; set; }
        /// <summary>
        /// Rate is only a number; how it is applied is described by the separate Rate_Type string,
        /// and the same pairing holds for Margin and Margin_Type.
        /// </summary>
        public float? Rate { get; set; }
        public string Rate_Type { get; set; }
        public string Destination { get; set; }
        public float? Load_Size { get; set; }
        public float? Margin { get; set; }
        public string Margin_Type { get; set; }
        public short? Plots { get; set; }
        /// <summary>
        /// Price_Date is DateTime?, so null stands for an undated price rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? Price_Date { get; set; }
        /// <summary>
        /// Id starts at 0 until set.
        /// </summary>
        public int Id { get; set; }

        #endregion


    }
}
