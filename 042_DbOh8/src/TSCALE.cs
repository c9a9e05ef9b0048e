/*
 * Holds one scaled-log record as auto-properties only. Identifiers and the measurement fields from
 * TreeNo through BdFtPD are strings, while the gross and net volume results are nullable floats.
 * Any arithmetic on the text fields needs a parse first, which can fail on empty or non-numeric
 * text.
 */
using System;

namespace Db_Oh8
{
    public class TSCALE
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSCALE is a class used to mimic a table within an Sql database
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
        /// TreeNo, like PlotNo, is text, so "01" and "1" are different values when compared.
        /// </summary>
        public string TreeNo { get; set; }
        /// <summary>
        /// PrismFactor through BdFtPD are kept as text; for example, Length "16" has to be parsed
        /// before use, and a null or blank entry gives no number.
        /// </summary>
        public string PrismFactor { get; set; }
        public string AgeCode { get; set; }
        public string Species { get; set; }
        public string Status { get; set; }
        public string TreeCount { get; set; }
        public string Sort { get; set; }
        public string Grade { get; set; }
        public string Length { get; set; }
        public string SmallEnd { get; set; }
        public string LargeEnd { get; set; }
        public string CuFtPD { get; set; }
        public string BdFtLD { get; set; }
        public string BdFtDD { get; set; }
        public string BdFtPD { get; set; }
        /// <summary>
        /// Volumes are float?, keeping null separate from 0; a float holds about seven significant
        /// digits, so 16777217 stores as 16777216.
        /// </summary>
        public float? BdFtGross { get; set; }
        public float? BdFtNet { get; set; }
        public float? CuFtGross { get; set; }
        public float? CuFtNet { get; set; }
        public float? MetricGross { get; set; }
        public float? MetricNet { get; set; }
        /// <summary>
        /// Id defaults to 0.
        /// </summary>
        public int Id { get; set; }

        #endregion

    }
}
