/*
 * Holds one line item of a species volume table: its group number and name, a format string, an
 * item label, a stand total and one value per species column. The constructors fill all of these
 * in a single call.
 */
using Db_Two2; 

namespace DTOs
{
    public class ComputesSpeciesVolumes
    {
        public int StandId { get; set; }
        public int LineItemGroupNumber { get; set; }
        public string LineItemGroupName { get; set; }
        public string LineItemFormatString { get; set; }
        public string Item { get; set; }
        public float? Total { get; set; }
        /// <summary>
        /// The constructor stores the caller's array reference, not a copy, so later edits to that
        /// array show up here.
        /// </summary>
        public float? [] Values { get; set; }

        public ComputesSpeciesVolumes() { }
        public ComputesSpeciesVolumes(int Grouping, string groupname, string format, string item, float? st_col, float? [] sp_cols)
        {
            this.LineItemGroupNumber = Grouping;
            this.LineItemGroupName = groupname;
            this.LineItemFormatString = format;
            this.Item = item;
            this.Total = st_col;
            this.Values = sp_cols;
        }

        /// <summary>
        /// Chains to the six-argument constructor, then sets StandId, which the other constructors
        /// leave at 0.
        /// </summary>
        public ComputesSpeciesVolumes(int id, int Grouping, string groupname, string format, string item, float? st_col, float? [] sp_cols)
            : this(Grouping, groupname, format, item, st_col, sp_cols)
        {
            this.StandId = id;
        }
    }
}
