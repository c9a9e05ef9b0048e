namespace Db_Oh8
{
    /// <summary>
    /// This has the same ten banded Norm columns as TNormal, but it is keyed by a stocking range in
    /// place of the four activity columns.
    /// </summary>
    public class TNormalX
    {

        /*-----------------------------------------------------------------------------------
         * Description : TNormalX is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Table_Name { get; set; }
        public string Species { get; set; }
        /// <summary>
        /// StkPctLow and StkPctHigh bound the range; both are nullable, so a row may have an open
        /// end.
        /// </summary>
        public float? StkPctLow { get; set; }
        public float? StkPctHigh { get; set; }
        public float? Norm01_10 { get; set; }
        public float? Norm11_20 { get; set; }
        public float? Norm21_30 { get; set; }
        public float? Norm31_40 { get; set; }
        public float? Norm41_50 { get; set; }
        public float? Norm51_60 { get; set; }
        public float? Norm61_70 { get; set; }
        public float? Norm71_80 { get; set; }
        public float? Norm81_90 { get; set; }
        public float? Norm91Plus { get; set; }
        public int Id { get; set; }

        #endregion


    }
}
