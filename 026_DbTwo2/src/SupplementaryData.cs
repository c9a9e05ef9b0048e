/*
 * Models one supplementary data entry owned by a Shadow and filed under a SupplementaryTitle
 * through TitleId. The constructor starts two separate DataStandMain sets empty, and they are
 * filled independently. No code here links or checks the records.
 */
using System;
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    /// <summary>
    /// A supplementary data entry of a shadow, listed under a supplementary title.
    /// </summary>
    public class SupplementaryData : IShadow, Ided, ITableName
    {
        #region Boilerplate
        public string TableName() => "SupplementaryData";
        public SupplementaryData()
        {
            DataStandMains_NS = new HashSet<DataStandMain>();
            DataStandMains_NT = new HashSet<DataStandMain>();
        }
        #endregion
        public int Id { get; set; }
        public int ShadowId { get; set; }
        /// <summary>
        /// TitleId is non-nullable, so every entry stores some title id, which is 0 on a new
        /// instance.
        /// </summary>
        public int TitleId { get; set; }
        /// <summary>
        /// Order is nullable, so sorting by it must place entries without an order somewhere
        /// explicit.
        /// </summary>
        public Nullable<int> Order { get; set; }
        public string Code { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public Nullable<int> InternalCopyId { get; set; }

        public virtual Shadow Shadow { get; set; }
        public virtual SupplementaryTitle SupplementaryTitle { get; set; }
        /// <summary>
        /// DataStandMains_NS and DataStandMains_NT are distinct sets; a stand record in one is not
        /// in the other.
        /// </summary>
        public virtual ICollection<DataStandMain> DataStandMains_NS { get; set; }
        public virtual ICollection<DataStandMain> DataStandMains_NT { get; set; }
    }
}
