/*
 * Holds one log segment that PCruiseParser.parseSegment cuts from a fixed-width cell, with every
 * part kept as trimmed text; Blank is never assigned there.
 */
using Common;
using DbDrivers;


namespace Db_PocketEasy
{
    public class PSEGMENT
    {
        public string Sort { get; set; }
        public string Grade { get; set; }
        public string Length { get; set; }
        public string Blank { get; set; }
        public string BdFtLD { get; set; }
        public string BdFtDD { get; set; }
        public string CuFtLD { get; set; }
        public string CuFtDD { get; set; }
        public string PctDed { get; set; }
    }
}
