namespace Db_Oh8
{
    /// <summary>
    /// This is a code and description lookup that shares its shape with the other simple lookup
    /// classes.
    /// </summary>
    public class TRoad
    {
        /*-----------------------------------------------------------------------------------
         * Description : TROAD is a class used to mimic a table within an Sql database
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
