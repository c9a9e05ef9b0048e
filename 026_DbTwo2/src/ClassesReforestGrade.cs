/*
 * Names a Reforest grade class for a Shadow, with a SortOrder and Lower and Upper Int16 bounds.
 * Unlike the other grade classes shown, it has no constructor and no child collection.
 */
using System;
using Common;

namespace Db_Two2
{
    public class ClassesReforestGrade : IShadow, Ided, ILinkOld,ITableName
    {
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
        /// <summary>
        /// S4
        /// </summary>
        public Int16? Lower { get; set; }

        /// <summary>
        /// S5
        /// </summary>
        public Int16? Upper { get; set; }
        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public string TableName() => "ClassesReforestGrade";
    }
}
