namespace Db_Oh8
{
    /// <summary>
    /// This is a code lookup row, and Table_Name lets several code lists share one class shape.
    /// </summary>
    public class TNStock
    {
        /*-----------------------------------------------------------------------------------
         * Description : TNSTOCK is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Table_Name { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// The spelling Catagory is the mapped property name, and correcting it would break the
        /// mapping to the column unless the column is also renamed.
        /// </summary>
        public string Catagory { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }

        #endregion

    }
}
