/*
 * Holds one stand row broken down by sort and grade, as auto-properties with no logic. It shares
 * the Orig-prefixed and current-value pattern, but has no stocking, basal area, trees-per-acre or
 * form factor members. It adds Sort and Grade text both in Orig form and current form. Av_Log_Dib
 * is nullable here, so code moving values between this and a type where it is plain short must
 * handle null.
 */
using System;

namespace Db_Oh8
{
    public class TSTNDSG
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSTNDSG is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Type { get; set; }
        public string Species { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// OrigAge, OrigD4h and Site_Index are non-nullable shorts and read 0 when never set.
        /// </summary>
        public short OrigAge { get; set; }
        public short OrigD4h { get; set; }
        public short Site_Index { get; set; }
        /// <summary>
        /// Orig volume fields are float?, so an absent volume stays null rather than 0.
        /// </summary>
        public float? OrigLogs { get; set; }
        public float? OrigGrossCuFt { get; set; }
        public float? OrigNetCuFt { get; set; }
        public float? OrigGrossBdFt { get; set; }
        public float? OrigNetBdFt { get; set; }
        /// <summary>
        /// OrigSort and OrigGrade are text, kept apart from the current Sort and Grade further
        /// down.
        /// </summary>
        public string OrigSort { get; set; }
        public string OrigGrade { get; set; }
        public short? OrigLogDib { get; set; }
        public short? OrigLogLen { get; set; }
        public float? OrigTotalHeight { get; set; }
        /// <summary>
        /// Age and D4h are nullable here even though their Orig forms are not.
        /// </summary>
        public short? Age { get; set; }
        public short? D4h { get; set; }
        public short? Pole_Seq { get; set; }
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
        public string T4 { get; set; }
        public string T5 { get; set; }
        public float? Logs { get; set; }
        public float? Gross_CuFt { get; set; }
        public float? Net_CuFt { get; set; }
        public float? Gross_BdFt { get; set; }
        public float? Net_BdFt { get; set; }
        /// <summary>
        /// Revenue and Cost are float?; a lifted sum such as Revenue + Cost is null whenever either
        /// operand is null.
        /// </summary>
        public float? Revenue { get; set; }
        public float? Cost { get; set; }
        public float? Total_Height { get; set; }
        /// <summary>
        /// Pole_Cont, Sort and Grade are free text, so matching them against other rows is by
        /// string comparison.
        /// </summary>
        public string Pole_Cont { get; set; }
        public string Sort { get; set; }
        public string Grade { get; set; }
        public float? Pai_Net_CuFt { get; set; }
        public float? Pai_Net_BdFt { get; set; }
        /// <summary>
        /// Av_Log_Dib is short? in this type, so null is allowed, unlike in the stand summary row.
        /// </summary>
        public short? Av_Log_Dib { get; set; }
        public short? Av_Log_Len { get; set; }
        /// <summary>
        /// Thin_Year and Thin_Month are independent nullable shorts.
        /// </summary>
        public short? Thin_Year { get; set; }
        public short? Thin_Month { get; set; }
        /// <summary>
        /// Id is 0 until assigned.
        /// </summary>
        public int Id { get; set; }

        #endregion
    }
}
