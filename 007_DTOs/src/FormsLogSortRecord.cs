/*
 * Wraps a stored log sort or log grade with its species group display code. It also defines two
 * grid rows: a species group with its members, and a group species linked to another species, each
 * by code and description.
 */
using Db_Two2; 

namespace DTOs
{
    public class FormsLogSortRecord
    {
        public ClassesLogSort logSort { get; set; }
        public string SpeciesGroupDisplayCode { get; set; }
    }

    public class FormsLogGradeRecord
    {
        public ClassesLogGrade logGrade { get; set; }
        public string SpeciesGroupDisplayCode { get; set; }
    }

    /// <summary>
    /// Lists the group's members in two forms, CsvSpecies as one delimited string and Species as an
    /// array. Nothing here keeps the two in step.
    /// </summary>
    public class FormsGroupSpeciesSortGradeRecord
    {
        public int Id { get; set; }
        public string Abbrev { get; set; }

        /// <summary>
        /// used for flex pupulation only
        /// </summary>
        
        public string CsvSpecies { get; set; }

        /// <summary>
        /// used for creation only
        /// </summary>
        
        public string[] Species { get; set; }

        /// <summary>
        /// Starts at false rather than null, so a new row reads as unedited until a caller changes
        /// it.
        /// </summary>
        public bool? Edited { get; set; } = false;
    }

    /// <summary>
    /// for flexform datagrid use only
    /// </summary>

    public class FormsOtherSpeciesSortGradeRecord
    {
        public string GrpSpcsAbrv { get; set; }
        public string GrpSpcsDesc { get; set; }
        public string OtherSpcsAbrv { get; set; }
        public string OtherSpcsDesc { get; set; }
    }
}
