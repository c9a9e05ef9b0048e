namespace Db_Oh8
{
    /// <summary>
    /// These are four diameter ranges and four length ranges, matched by their number suffix; each
    /// end is nullable and the order of the ends is not checked.
    /// </summary>
    public class TSpSrGr
    {
        /*-----------------------------------------------------------------------------------
         * Description : TSPSRGR is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public float? DiaFrom1 { get; set; }
        public float? DiaTo1 { get; set; }
        public float? DiaFrom2 { get; set; }
        public float? DiaTo2 { get; set; }
        public float? DiaFrom3 { get; set; }
        public float? DiaTo3 { get; set; }
        public float? DiaFrom4 { get; set; }
        public float? DiaTo4 { get; set; }
        public float? LenFrom1 { get; set; }
        public float? LenTo1 { get; set; }
        public float? LenFrom2 { get; set; }
        public float? LenTo2 { get; set; }
        public float? LenFrom3 { get; set; }
        public float? LenTo3 { get; set; }
        public float? LenFrom4 { get; set; }
        public float? LenTo4 { get; set; }
        public int Id { get; set; }

        #endregion

    }
}
