/*
 * Defines a piling length class for a Shadow as a nominal Length between Lower and Upper Int16
 * bounds, and gathers the SpecPilingDim rows tied to it. Its columns match ClassesLogLength; only
 * the linked collection differs.
 */
using System;
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class ClassesPilingLength : IShadow, Ided, ILinkOld,ITableName
    {
        public ClassesPilingLength()
        {
            // The set starts empty so callers can add SpecPilingDims without a null check.
            SpecPilingDims = new HashSet<SpecPilingDim>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }

        /// <summary>
        /// S1
        /// </summary>
        public Int16? Length { get; set; }

        /// <summary>
        /// S2
        /// </summary>
        public Int16? Lower { get; set; }

        /// <summary>
        /// S3
        /// </summary>
        public Int16? Upper { get; set; }

        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<SpecPilingDim> SpecPilingDims { get; set; }
        public string TableName() => "ClassesPilingLength";
    }
}
