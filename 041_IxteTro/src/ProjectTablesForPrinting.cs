/*
 * Holds four settable string properties, with no logic or validation of its own.
 */
namespace IxteTro
{
    public class ProjectTablesForPrinting
    {
        public string n1 { get; set; }
        public string v1 { get; set; }
        public string n2 { get; set; }
        public string v2 { get; set; }
    }
}
