namespace Db_Oh8
{
    /// <summary>
    /// This has the same shape as TNStock, so one routine can fill both lookups.
    /// </summary>
    public class TNTimber
    {
        /*-----------------------------------------------------------------------------------
         * Description : TNTIMBER is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Table_Name { get; set; }
        public string Code { get; set; }
        public string Catagory { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }

        #endregion

    }
}
