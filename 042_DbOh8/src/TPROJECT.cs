using System;

namespace Db_Oh8
{
    /// <summary>
    /// This is one project header row with contact and map settings.
    /// </summary>
    public class TPROJECT
    {
        /*-----------------------------------------------------------------------------------
         * Description : TPROJECT is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Project { get; set; }
        public string Customer_Name { get; set; }
        public string Key_Contact { get; set; }
        public string Address_1 { get; set; }
        public string Address_2 { get; set; }
        public string Address_3 { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string EMail { get; set; }
        public string Owner { get; set; }
        public string Sale_Name { get; set; }
        public string Job_Number { get; set; }
        public string Project_Leader { get; set; }
        /// <summary>
        /// Version is a float, so a value such as 1.10 is stored as 1.1 and cannot be told apart
        /// from it.
        /// </summary>
        public float? Version { get; set; }
        public string Meridian { get; set; }
        public string Location { get; set; }
        public string Map_Project { get; set; }
        public string Map_Data { get; set; }
        public int Id { get; set; }

        #endregion

    }
}
