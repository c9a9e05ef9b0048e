/*
 * Holds one row of five string fields with an integer Id; Site_Index here is text, unlike the
 * numeric field of the same name in TYIELD.
 */
namespace Db_Oh8
{
    public class Tyldref
    {
        public int Id { get; set; }

        public string Species { get; set; }
        public string Source { get; set; }
        public string Site_Index { get; set; }
        public string Description { get; set; }
        public string DomCo { get; set; }
    }
}
