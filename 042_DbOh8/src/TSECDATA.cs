using System;


namespace Db_Oh8
{
    /// <summary>
    /// This holds section-level data keyed by Township, Range, Section and Tract, with no Type
    /// field.
    /// </summary>
    public class TSECDATA
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSECDATA is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public string Owner { get; set; }
        public string State { get; set; }
        public string County { get; set; }
        public string Area_Description { get; set; }
        /// <summary>
        /// Legal_Acres and Type_Acres are separate, so the legal area and the typed area can differ
        /// for the same key.
        /// </summary>
        public float? Legal_Acres { get; set; }
        public float? Type_Acres { get; set; }
        public int Id { get; set; }

        #endregion
    }
}
