/*
 * Row of PRIVIRA_Client.TLSINFOes holding site details for one Township, Range, Section, Tract and
 * Type. These include tax status, elevation, seed zone, three environmental strings, two system
 * entries, and the construction, road and stream strings.
 */
namespace Db_Oh8
{
    using System;
    
    public class TLSINFO
    {
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public string Type { get; set; }
        public string Tax_Status { get; set; }
        public Nullable<float> Elevation { get; set; }
        public string Seed_Zone { get; set; }
        public string Environmental1 { get; set; }
        public string Environmental2 { get; set; }
        public string Environmental3 { get; set; }
        /// <summary>
        /// Two numbered groups, each a System string with Percent and Difficulty floats; nothing
        /// requires Percent1 and Percent2 to add up to 100.
        /// </summary>
        public string System1 { get; set; }
        public Nullable<float> Percent1 { get; set; }
        public Nullable<float> Difficulty1 { get; set; }
        public string System2 { get; set; }
        public Nullable<float> Percent2 { get; set; }
        public Nullable<float> Difficulty2 { get; set; }
        public string Construction { get; set; }
        public string Roads { get; set; }
        public string Stream { get; set; }
        public int Id { get; set; }
    }
}
