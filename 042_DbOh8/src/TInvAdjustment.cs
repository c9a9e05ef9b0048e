/*
 * Same columns as TCruAdjustment, served by PRIVIRA_Flip.TInvAdjustments: Species, Status, a
 * MinAge to MaxAge span and BdFt and CuFt adjustment floats.
 */
namespace Db_Oh8
{
    using System;
    
    public class TInvAdjustment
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
