namespace Db_Oh8
{
    /// <summary>
    /// Each size class spans FromDbh to ToDbh, and both ends are nullable.
    /// </summary>
    public class TSTNDSIZ
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSTNDSIZ is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public short? SizeClass { get; set; }
        /// <summary>
        /// Nothing here stops classes from overlapping or leaving gaps, so lookups should not
        /// assume exactly one match.
        /// </summary>
        public float? FromDbh { get; set; }
        public float? ToDbh { get; set; }
        public string SizeDesc { get; set; }
        public int Id { get; set; }  

        #endregion
    }
}
