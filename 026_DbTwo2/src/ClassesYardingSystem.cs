/*
 * Holds one coded yarding system entry for a Shadow, with an optional cost amount and unit type,
 * and gathers the DataStandMain rows that use it.
 */
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class ClassesYardingSystem : IShadow, Ided, ITableName
    {
        public ClassesYardingSystem()
        {
            // The set starts empty so DataStandMains is never null on a new instance.
            DataStandMains = new HashSet<DataStandMain>();
        }
        public int Id { get; set; }
        public int ShadowId { get; set; }

        public int? Order { get; set; }
        public string Code { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// for form "Stand Information. Production Rates"
        /// </summary>
        public double? CostAmount { get; set; }

        /// <summary>
        /// for form "Stand Information. Production Rates"
        /// </summary>
        public int? StaticsUnitTypeId { get; set; }
        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        /// <summary>
        /// StaticsUnitTypeId above is the key for this property; both stay null when no unit is
        /// set.
        /// </summary>
        public virtual StaticsUnitType StaticsUnitType { get; set; }
        public virtual ICollection<DataStandMain> DataStandMains { get; set; }
        public string TableName() => "ClassesYardingSystem";
    }
}
