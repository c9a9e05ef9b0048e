/*
 * Row of PRIVIRA_Client.TLandSoils giving Acres and Percent for one Catagory and Class within a
 * Township, Range, Section, Tract and Type; the two numbers are independent nullable floats.
 */
namespace Db_Oh8
{
    using System;
    
    public class TLandSoil
    {
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public string Type { get; set; }
        public string Catagory { get; set; }
        public string Class { get; set; }
        public Nullable<float> Acres { get; set; }
        public Nullable<float> Percent { get; set; }
        public int Id { get; set; }
    }
}
