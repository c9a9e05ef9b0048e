/*
 * Row of PRIVIRA_Flip.TForms holding, for each Species, two pairs of nullable floats, A and B and
 * their InsideBark counterparts, plus a description.
 */
namespace Db_Oh8
{
    using System;
    
    public class TForm
    {
        public string Table_Name { get; set; }
        public string Species { get; set; }
        public Nullable<float> A { get; set; }
        public Nullable<float> B { get; set; }
        public string Description { get; set; }
        public Nullable<float> AInsideBark { get; set; }
        public Nullable<float> BInsideBark { get; set; }
        public int Id { get; set; }
    }
}
