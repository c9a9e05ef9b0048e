/*
 * Holds one stand-by-species row as auto-properties with no logic. It has the same Orig-prefixed
 * and current members as the stand summary row, plus Birth_Year and the sample and count tree
 * totals. Most numbers are nullable, but OrigAge, OrigD4h, Site_Index and Av_Log_Dib are plain
 * short and read 0 when unset. Because no property computes anything, derived values such as
 * totals or growth increments hold only what the caller wrote.
 */
using System;

namespace Db_Oh8
{
    public class TSTNDSPC
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSTNDSPC is a class used to mimic a table within an Sql database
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
        /// These three plain shorts cannot be null, so 0 stands in for both "not set" and a real
        /// zero.
        /// </summary>
        public short OrigAge { get; set; }
        public short OrigD4h { get; set; }
        public short Site_Index { get; set; }
        /// <summary>
        /// Orig stocking, basal area, trees per acre and volumes are nullable and stay null until
        /// filled.
        /// </summary>
        public short? OrigStocking { get; set; }
        public float? OrigBasalArea { get; set; }
        public float? OrigTpa { get; set; }
        public float? OrigLogs { get; set; }
        public float? OrigGrossCuFt { get; set; }
        public float? OrigNetCuFt { get; set; }
        public float? OrigGrossBdFt { get; set; }
        public float? OrigNetBdFt { get; set; }
        public short? OrigLogDib { get; set; }
        public short? OrigLogLen { get; set; }
        public float? OrigTotalHeight { get; set; }
        /// <summary>
        /// Age and D4h are short? here, so converting to the non-nullable Orig forms needs a
        /// fallback for null.
        /// </summary>
        public short? Age { get; set; }
        public short? D4h { get; set; }
        public short? Pole_Seq { get; set; }
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
        public string T4 { get; set; }
        public string T5 { get; set; }
        /// <summary>
        /// Stocking is short?, limited to 32767, while Tpa, Logs and Basal_Area are float? and can
        /// hold fractions.
        /// </summary>
        public short? Stocking { get; set; }
        public float? Tpa { get; set; }
        public float? Logs { get; set; }
        public float? Basal_Area { get; set; }
        public float? Gross_CuFt { get; set; }
        public float? Net_CuFt { get; set; }
        public float? Gross_BdFt { get; set; }
        public float? Net_BdFt { get; set; }
        /// <summary>
        /// Revenue and Cost are float?; a lifted expression like Revenue - Cost gives null when
        /// either is null, for example null - 200 gives null.
        /// </summary>
        public float? Revenue { get; set; }
        public float? Cost { get; set; }
        public float? Total_Height { get; set; }
        public short? Form_Factor { get; set; }
        public float? Pai_Net_CuFt { get; set; }
        public float? Pai_Net_BdFt { get; set; }
        /// <summary>
        /// Av_Log_Dib is plain short and defaults to 0, while Av_Log_Len next to it can be null.
        /// </summary>
        public short Av_Log_Dib { get; set; }
        public short? Av_Log_Len { get; set; }
        public short? Thin_Year { get; set; }
        public short? Thin_Month { get; set; }
        /// <summary>
        /// Birth_Year is a nullable short set apart from Age; nothing keeps the two consistent.
        /// </summary>
        public short? Birth_Year { get; set; }
        /// <summary>
        /// Sample_Trees and Count_Trees are float?, so fractional totals such as 12.5 are allowed
        /// and null means not given.
        /// </summary>
        public float? Sample_Trees { get; set; }
        public float? Count_Trees { get; set; }
        /// <summary>
        /// Id defaults to 0.
        /// </summary>
        public int Id { get; set; }

        #endregion
    }
}
