/*
 * Plain data holder with two strings, gis and inv, and an integer priority.
 */
namespace IxteTro
{
    public class GisData
    {
        public string gis { get; set; }
        public string inv { get; set; }
        public int priority { get; set; }
    }
}
