/*
 * Defines a log length class for a Shadow as a nominal Length with Lower and Upper Int16 bounds,
 * plus the PricesLog rows linked to it.
 */
using System;
using Common;
using System.Collections.Generic;

namespace Db_Two2
{
    public class ClassesLogLength : IShadow, Ided, ILinkOld, ITableName
    {
        public ClassesLogLength()
        {
            // The set starts empty, not null, so PricesLogs can be enumerated or added to on a
            // fresh instance.
            PricesLogs = new HashSet<PricesLog>();
        }

        public int Id { set; get; }

        public int ShadowId { set; get; }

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
        public virtual ICollection<PricesLog> PricesLogs { get; set; }
        public string TableName() => "ClassesLogLength";
    }
}
