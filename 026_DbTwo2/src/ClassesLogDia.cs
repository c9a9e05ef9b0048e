/*
 * Stores a log diameter class for one Shadow as nullable Lower and Upper int bounds, and TableName
 * returns "ClassesLogDia".
 */
using Common;

namespace Db_Two2
{
    public class ClassesLogDia : IShadow, Ided, ITableName
    {
        public int Id { set; get; }
        public int ShadowId { set; get; }
        /// <summary>
        /// S1
        /// </summary>
        public int? Lower { get; set; }

        /// <summary>
        /// S2
        /// </summary>
        public int? Upper { get; set; }

        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public string TableName() => "ClassesLogDia";
    }
}
