using System;


namespace Db_Oh8
{
    /// <summary>
    /// A plan row is tied to land by Township, Range, Section and Tract, all held as text, so
    /// leading zeros and exact spelling count when matching.
    /// </summary>
    public class TPLAN
    {
        /*-----------------------------------------------------------------------------------
         * Description : TPLAN is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public string Type { get; set; }
        public string Activity_Code { get; set; }
        /// <summary>
        /// This date is nullable, so a planned activity may have no date yet.
        /// </summary>
        public DateTime? Activity_Date { get; set; }
        /// <summary>
        /// Acres and Cost_Per_Unit are nullable floats, so any cost worked out from them needs both
        /// present; for example 40 acres at 12.5 per unit gives 500 when Units is per acre.
        /// </summary>
        public float? Acres { get; set; }
        public float? Cost_Per_Unit { get; set; }
        public string Units { get; set; }
        public float? Plant_Trees { get; set; }
        public float? Remove_Trees { get; set; }
        public float? Harvest { get; set; }
        public string Notes { get; set; }
        public int Id { get; set; }

        #endregion
    }
}
