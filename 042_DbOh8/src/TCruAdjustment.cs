/*
 * Row of PRIVIRA_Flip.TCruAdjustments giving BdFt and CuFt adjustment floats for a Species, a
 * Status and a MinAge to MaxAge span; no check keeps MinAge at or below MaxAge.
 */
namespace Db_Oh8
{
    using System;
    
    public class TCruAdjustment
    {
        public string Table_Name { get; set; }
        public string Species { get; set; }
        public string Status { get; set; }
        public Nullable<short> MinAge { get; set; }
        public Nullable<short> MaxAge { get; set; }
        public Nullable<float> BdFtAdjustment { get; set; }
        public Nullable<float> CuFtAdjustment { get; set; }
        public int Id { get; set; }
    }
}
