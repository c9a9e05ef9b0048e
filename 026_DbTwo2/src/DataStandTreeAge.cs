/*
 * Holds one age entry of a stand, keyed by a small AgeCode with an optional Age, and lists the
 * tree rows and stand metrics that refer to it.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    
    public class DataStandTreeAge : Common.Ided, ILinkOld, Common.ITableName
    {
        public DataStandTreeAge()
        {
            this.DataTreeMains = new HashSet<DataTreeMain>();
            this.DataStandMetrics = new HashSet<DataStandMetric>();
        }
    
        public int Id { get; set; }
        public int DataStandMainId { get; set; }
        /// <summary>
        /// A byte, so codes range from 0 to 255.
        /// </summary>
        public byte AgeCode { get; set; }
        public Nullable<short> Age { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual DataStandMain DataStandMain { get; set; }
        public virtual ICollection<DataTreeMain> DataTreeMains { get; set; }
        public virtual ICollection<DataStandMetric> DataStandMetrics { get; set; }

        public string TableName() { return "DataStandTreeAge"; }
    }
}
