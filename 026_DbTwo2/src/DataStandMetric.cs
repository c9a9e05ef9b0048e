/*
 * Holds one species and age entry for a stand, pointing to its stand, an optional species row and
 * an optional tree-age row, and owning a set of DataTreeDbhMetric rows.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    
    public class DataStandMetric : Common.Ided, ILinkOld, Common.ITableName
    {
        public DataStandMetric()
        {
            this.DataTreeDbhMetrics = new HashSet<DataTreeDbhMetric>();
        }
    
        public int Id { get; set; }
        public int DataStandMainId { get; set; }
        public Nullable<int> StaticsSpeciesId { get; set; }
        public Nullable<int> DataStandTreeAgeId { get; set; }
        /// <summary>
        /// SpcsAbrv and Age are kept beside StaticsSpeciesId and DataStandTreeAgeId, and nothing
        /// here keeps them in step with the linked rows.
        /// </summary>
        public string SpcsAbrv { get; set; }
        public Nullable<short> Age { get; set; }
        public string Status { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual DataStandMain DataStandMain { get; set; }
        public virtual DataStandTreeAge DataStandTreeAge { get; set; }
        public virtual StaticsSpecy StaticsSpecy { get; set; }
        public virtual ICollection<DataTreeDbhMetric> DataTreeDbhMetrics { get; set; }

        public string TableName() { return "DataStandMetric"; }
    }
}
