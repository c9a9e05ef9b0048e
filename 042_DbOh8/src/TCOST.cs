/*
 * Row of PRIVIRA_Flip.TCOSTs holding a nullable float Cost for the Group, Species, Items and Fiber
 * strings, with Cost_Unit as text and an optional Cost_Date.
 */
namespace Db_Oh8
{
    using System;
    
    public class TCOST
    {
        public string Table_Name { get; set; }
        public string Group { get; set; }
        public string Species { get; set; }
        public string Items { get; set; }
        public string Fiber { get; set; }
        public Nullable<float> Cost { get; set; }
        public string Cost_Unit { get; set; }
        public Nullable<System.DateTime> Cost_Date { get; set; }
        public int Id { get; set; }
    }
}
