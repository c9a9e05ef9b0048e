/*
 * A plain record of a table name, code, description and integer id.
 */
namespace Db_Oh8
{
    public class TTreeSrc
    {
        public string Table_Name { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
    }
}
