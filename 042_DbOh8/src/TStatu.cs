namespace Db_Oh8
{
    /// <summary>
    /// This is a status code lookup whose class name is TStatu.
    /// </summary>
    public class TStatu
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSTATUS is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Table_Name { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }

        #endregion

    }
}
