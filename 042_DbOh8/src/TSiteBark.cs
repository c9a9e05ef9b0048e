/*
 * Holds one site and bark measurement record as auto-properties. Every member except Id is a
 * string, including diameter, heights, ages and ring readings, so any numeric use needs a parse
 * that can fail on null, blank or non-numeric text.
 */
using System;

namespace Db_Oh8
{
    public class TSiteBark
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSITEBARK is a class used to mimic a table within an Sql database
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
        public string PlotNo { get; set; }
        /// <summary>
        /// PlotNo and TreeNo are text, so "7" and "07" compare as different values.
        /// </summary>
        public string TreeNo { get; set; }
        public string Species { get; set; }
        /// <summary>
        /// D4h and TotalHeight are text; "24.5" must be parsed before any arithmetic.
        /// </summary>
        public string D4h { get; set; }
        public string TotalHeight { get; set; }
        public string AgeCode { get; set; }
        /// <summary>
        /// BhAge, TotalAge and the year counts are text, so a blank stays blank rather than 0.
        /// </summary>
        public string BhAge { get; set; }
        public string TotalAge { get; set; }
        public string DbhYears { get; set; }
        public string DbhR1 { get; set; }
        public string DbhR2 { get; set; }
        public string HeightYears { get; set; }
        public string HeightLeader { get; set; }
        /// <summary>
        /// BarkR1 and BarkR2 are two separate text readings with no link between them.
        /// </summary>
        public string BarkR1 { get; set; }
        public string BarkR2 { get; set; }
        /// <summary>
        /// Id is the only numeric member and reads 0 until set.
        /// </summary>
        public int Id { get; set; }

        #endregion

    }
}
