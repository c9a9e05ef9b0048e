/*
 * Holds one stand diameter class for a Shadow: an Item label with MinDbh and MaxDbh double bounds,
 * either of which may be null.
 */
using Common;

namespace Db_Two2
{
    public class ClassesStandDia : IShadow,Ided,ITableName
    {
        public int Id { get; set; }
        public int ShadowId { get; set; }

        /// <summary>
        /// S1
        /// </summary>
        public string Item { get; set; }
        /// <summary>
        /// S2
        /// </summary>
        public double? MinDbh { get; set; }

        /// <summary>
        /// S3
        /// </summary>
        public double? MaxDbh { get; set; }
        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public string TableName() => "ClassesStandDia";
    }
}
