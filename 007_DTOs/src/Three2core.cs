using Db_Two2;

namespace DTOs
{   /// <summary>
    /// A structure that defines the dimensions of stand and determines the resource desired to be
    /// displayed in the keyboard search(es).
    /// </summary>
    public class StandKeyboardInput
    {
        /// <summary>
        /// StandId = Stand Database Primary Key Id
        /// </summary>
        public int StandId { get; set; }
        /// <summary>
        /// DsmId = DataStandMetric Database Primary Key Id
        /// </summary>
        public int DsmId { get; set; }
        /// <summary>
        /// mets = the keyboard search metric(s)/species of interest
        /// </summary>
        public CoreMetrics mets { get; set; }
    }

    /// <summary>
    /// A county within a state, identified by CountyCD.
    /// </summary>
    public class County
    {
        public int Id { get; set; }
        public int StateId { get; set; }
        public string Name { get; set; }
        public int CountyCD { get; set; }
    }

    /// <summary>
    /// Pairs an integer Sd with a Cl value.
    /// </summary>
    public class RawSdCl
    {
        public int Sd { get; set; }
        public double Cl { get; set; }
    }

    public class StandSiteIndex
    {
        public int StandId { get; set; }
        public int StaticSpeciesId { get; set; }
        public string SpeciesCode { get; set; }
        public int SiteIndex { get; set; }
    }
} // END namespace
