/*
 * Row of PRIVIRA_Default.TCruInps for one Item, with Show, Default, Heading, Repeat, Required and
 * Opt all held as strings rather than bools.
 */
namespace Db_Oh8
{
    public class TCruInp
    {
        public string Item { get; set; }
        public string Show { get; set; }
        public string Default { get; set; }
        public string Heading { get; set; }
        public string Repeat { get; set; }
        public string Required { get; set; }
        public string Opt { get; set; }
        public int Id { get; set; }
    }
}
