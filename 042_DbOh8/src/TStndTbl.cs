/*
 * Holds one row of nine numbered DbhFrom/DbhTo pairs plus an integer Id; the class has no logic,
 * so nothing here checks that a From lies below its To or that the pairs are filled in order.
 */
namespace Db_Oh8
{
    public class TStndTbl
    {
        public int Id { get; set; }

        /// <summary>
        /// Every bound is a nullable float, so an unset bound reads as null rather than zero, and
        /// callers must tell null apart from a real 0.
        /// </summary>
        public float? DbhFrom1 { get; set; }
        public float? DbhTo1 { get; set; }

        public float? DbhFrom2 { get; set; }
        public float? DbhTo2 { get; set; }

        public float? DbhFrom3 { get; set; }
        public float? DbhTo3 { get; set; }

        public float? DbhFrom4 { get; set; }
        public float? DbhTo4 { get; set; }

        public float? DbhFrom5 { get; set; }
        public float? DbhTo5 { get; set; }

        public float? DbhFrom6 { get; set; }
        public float? DbhTo6 { get; set; }

        public float? DbhFrom7 { get; set; }
        public float? DbhTo7 { get; set; }

        public float? DbhFrom8 { get; set; }
        public float? DbhTo8 { get; set; }

        public float? DbhFrom9 { get; set; }
        public float? DbhTo9 { get; set; }
    }
}
