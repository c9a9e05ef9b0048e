using System;

namespace Db_Oh8
{
    /// <summary>
    /// Date_Create is a non-nullable DateTime, so a new row holds DateTime.MinValue until it is
    /// set, while Last_Run stays null until the job first runs.
    /// </summary>
    public class TPrintJob
    {
        /*-----------------------------------------------------------------------------------
         * Description : TPRINTJOB is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string File { get; set; }
        public string User { get; set; }
        public string Description { get; set; }
        public DateTime Date_Create { get; set; }
        public DateTime? Last_Run { get; set; }
        public int Id { get; set; }

        #endregion


    }
}
