/*
 * Names a piling grade class with an optional SortOrder for a Shadow and gathers the SpecPilingDim
 * rows that use it.
 */
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class ClassesPilingGrade : IShadow, Ided, ILinkOld,ITableName
    {
        public ClassesPilingGrade()
        {
            // The set starts empty so SpecPilingDims is never null on a new instance, and callers
            // can add to it without a check.
            SpecPilingDims = new HashSet<SpecPilingDim>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }

        /// <summary>
        /// S2
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// S3
        /// </summary>
        public int? SortOrder { get; set; }
        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<SpecPilingDim> SpecPilingDims { get; set; }
        public string TableName() => "ClassesPilingGrade";
    }
}
