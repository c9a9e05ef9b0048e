using Db_Two2; 

namespace DTOs
{
    /// <summary>
    /// Ownership row; Delta holds the expected difference when the ownership percents do not total
    /// 100.
    /// </summary>
    public class FormsOwnershipRecord
    {
        public int Id { get; set; }

        public DataSectionMain ownership { get; set; }

        /// <summary>
        /// "deltaarea", expected value if ownership percents are not 100% 
        /// </summary>
        
        public float? Delta { get; set; }   

        public float? StandAcres { get; set; }

        public string State { get; set; }
        public string County { get; set; }
    }
}
