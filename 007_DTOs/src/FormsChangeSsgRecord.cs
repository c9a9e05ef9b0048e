namespace DTOs
{
    /// <summary>
    /// Rename request for an ssg entry: old is the current name, noo the new one.
    /// </summary>
    public class FormsChangeSsgRecord
    {
        /// <summary>
        /// index, id, "primary key" 1 based index in db
        /// </summary>

        public int id { get; set; }

        /// <summary>
        /// name of ssg to change
        /// </summary>
        
        public string old { get; set; }

        /// <summary>
        /// new name or code for ssg
        /// </summary>
        
        public string noo { get; set; }

        /// <summary>
        /// name, description
        /// </summary>
        
        public string xtra { get; set; }

    }

    /// <summary>
    /// Pairs a state rename with a county rename.
    /// </summary>
    public class FormsChangeStateCountyRecord
    {
        public FormsChangeSsgRecord state { get; set; }
        public FormsChangeSsgRecord county { get; set; }
    }

}
