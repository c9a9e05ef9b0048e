/*
 * Row of PRIVIRA_Default.TLogStks holding twelve numbered Per ranges and twelve numbered Vol
 * ranges. Each range is a From and To pair of nullable floats, which gives 48 values plus Id.
 * There is no array, so code that walks the bands must name each property, for example PerFrom3
 * and PerTo3 for band 3.
 */
namespace Db_Oh8
{
    using System;
    
    public class TLogStk
    {
        /// <summary>
        /// Nothing orders the bounds or keeps the bands apart, so PerFrom1 may exceed PerTo1 or
        /// overlap band 2; a null bound means no value is stored.
        /// </summary>
        public Nullable<float> PerFrom1 { get; set; }
        public Nullable<float> PerTo1 { get; set; }
        public Nullable<float> PerFrom2 { get; set; }
        public Nullable<float> PerTo2 { get; set; }
        public Nullable<float> PerFrom3 { get; set; }
        public Nullable<float> PerTo3 { get; set; }
        public Nullable<float> PerFrom4 { get; set; }
        public Nullable<float> PerTo4 { get; set; }
        public Nullable<float> PerFrom5 { get; set; }
        public Nullable<float> PerTo5 { get; set; }
        public Nullable<float> PerFrom6 { get; set; }
        public Nullable<float> PerTo6 { get; set; }
        public Nullable<float> PerFrom7 { get; set; }
        public Nullable<float> PerTo7 { get; set; }
        public Nullable<float> PerFrom8 { get; set; }
        public Nullable<float> PerTo8 { get; set; }
        public Nullable<float> PerFrom9 { get; set; }
        public Nullable<float> PerTo9 { get; set; }
        public Nullable<float> PerFrom10 { get; set; }
        public Nullable<float> PerTo10 { get; set; }
        public Nullable<float> PerFrom11 { get; set; }
        public Nullable<float> PerTo11 { get; set; }
        public Nullable<float> PerFrom12 { get; set; }
        public Nullable<float> PerTo12 { get; set; }
        /// <summary>
        /// The Vol pairs mirror the Per pairs one for one, from VolFrom1 to VolTo12, and have the
        /// same lack of ordering checks.
        /// </summary>
        public Nullable<float> VolFrom1 { get; set; }
        public Nullable<float> VolTo1 { get; set; }
        public Nullable<float> VolFrom2 { get; set; }
        public Nullable<float> VolTo2 { get; set; }
        public Nullable<float> VolFrom3 { get; set; }
        public Nullable<float> VolTo3 { get; set; }
        public Nullable<float> VolFrom4 { get; set; }
        public Nullable<float> VolTo4 { get; set; }
        public Nullable<float> VolFrom5 { get; set; }
        public Nullable<float> VolTo5 { get; set; }
        public Nullable<float> VolFrom6 { get; set; }
        public Nullable<float> VolTo6 { get; set; }
        public Nullable<float> VolFrom7 { get; set; }
        public Nullable<float> VolTo7 { get; set; }
        public Nullable<float> VolFrom8 { get; set; }
        public Nullable<float> VolTo8 { get; set; }
        public Nullable<float> VolFrom9 { get; set; }
        public Nullable<float> VolTo9 { get; set; }
        public Nullable<float> VolFrom10 { get; set; }
        public Nullable<float> VolTo10 { get; set; }
        public Nullable<float> VolFrom11 { get; set; }
        public Nullable<float> VolTo11 { get; set; }
        public Nullable<float> VolFrom12 { get; set; }
        public Nullable<float> VolTo12 { get; set; }
        /// <summary>
        /// A plain int, so a new row starts at 0 until a value is set.
        /// </summary>
        public int Id { get; set; }
    }
}
