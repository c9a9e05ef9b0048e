/*
 * Row type for PRIVIRA_Client.QMasters, carrying the same Township, Range, Section, Tract and Type
 * strings as TMASTER along with acres, effort, price and cost fields.
 */
namespace Db_Oh8
{
    using System;
    
    public class QMaster
    {
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public string Type { get; set; }
        public Nullable<float> Acres { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Examine_Date and Grown_Date are plain strings, unlike the DateTime Price_Date and
        /// Cost_Date, so they need parsing and may hold any text.
        /// </summary>
        public string Examine_Date { get; set; }
        public string Grown_Date { get; set; }
        public string Non_Forest { get; set; }
        public string Catagory { get; set; }
        public string Cruiser { get; set; }
        public string Destination { get; set; }
        public Nullable<float> Hours { get; set; }
        public Nullable<float> Miles { get; set; }
        public Nullable<short> Plots { get; set; }
        public string Price { get; set; }
        public string Cost { get; set; }
        public Nullable<System.DateTime> Price_Date { get; set; }
        public Nullable<System.DateTime> Cost_Date { get; set; }
        public Nullable<short> Site_Index { get; set; }
        public int Id { get; set; }
    }
}
