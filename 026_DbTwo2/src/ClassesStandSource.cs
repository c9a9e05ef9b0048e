/*
 * Lists one coded stand source entry for a Shadow, with Order, Code, Category and Description, and
 * gathers the DataStandMain rows that use it.
 */
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class ClassesStandSource : IShadow, Ided,ITableName
    {
        public ClassesStandSource()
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
        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<DataStandMain> DataStandMains { get; set; }
        public string TableName() => "ClassesStandSource";
    }
}
