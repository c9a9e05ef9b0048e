/*
 * Stores one named weight record that pairs a small and a large Dbh value, each with its own
 * LbsCuFt figure, all nullable; nothing here relates the two pairs.
 */
namespace Db_Oh8
{
    public class TWeight
    {
        public int Id { get; set; }

        public string Table_Name { get; set; }
        public string Species { get; set; }
        public string Description { get; set; }
        public float? SmallDbh { get; set; }
        public float? SmallLbsCuFt { get; set; }
        public float? LargeDbh { get; set; }
        public float? LargeLbsCuFt { get; set; }
    }
}
