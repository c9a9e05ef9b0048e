/*
 * Row of PRIVIRA_Flip.TCatagories adding a Type string to the Catagory code and its description.
 */
namespace Db_Oh8
{
    using System;
    
    public class TCatagory
    {
        public string Table_Name { get; set; }
        public string Catagory { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
    }
}
