/*
 * Holds one coded tree status entry for a Shadow, with Order, Code, Category and Description, and
 * the DataTreeMain rows that use it.
 */
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class ClassesTreeStatu : IShadow, Ided,ITableName
    {
        public ClassesTreeStatu()
        {
            DataTreeMains = new HashSet<DataTreeMain>();
        }
        public int Id { get; set; }
        public int ShadowId { get; set; }

        public int? Order { get; set; }
        public string Code { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public int? InternalCopyId { set; get; }

        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<DataTreeMain> DataTreeMains { get; set; }
        /// <summary>
        /// The returned name is "ClassesTreeStatus", which is spelled differently from the class
        /// name ClassesTreeStatu.
        /// </summary>
        public string TableName() => "ClassesTreeStatus";
    }
}
