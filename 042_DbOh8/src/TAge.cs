/*
 * Lookup row for PRIVIRA_Flip.TAges: table name, code, description, Id.
 */
namespace Db_Oh8
{
    public class TAge
    {
        public string Table_Name { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
    }
}
