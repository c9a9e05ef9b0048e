namespace Db_Oh8
{
    /// <summary>
    /// Each row holds one value per ten-unit band from 01-10 up to 91 and over, so code reading a
    /// band must pick the matching Norm property by name.
    /// </summary>
    public class TNormal
    {
        /*-----------------------------------------------------------------------------------
         * Description : TNORMAL is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Table_Name { get; set; }
        public string Species { get; set; }
        public string Activity1 { get; set; }
        public string Activity2 { get; set; }
        public string Activity3 { get; set; }
        public string Activity4 { get; set; }
        /// <summary>
        /// These band values are nullable, so a band with no figure loads as null rather than zero,
        /// and sums over the bands must skip or treat nulls.
        /// </summary>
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
        /// <summary>
        /// Entity Framework takes a property named Id as the key by convention, so renaming it
        /// changes how rows are matched.
        /// </summary>
        public int Id { get; set; }

        #endregion


    }
}
