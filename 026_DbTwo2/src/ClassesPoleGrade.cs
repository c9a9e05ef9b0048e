/*
 * Names a pole grade class with an optional SortOrder for a Shadow. It gathers the three kinds of
 * rows that point at it: SpecPoleDia, SpecPoleTop and SpecPolePrice.
 */
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class ClassesPoleGrade : IShadow, Ided, ILinkOld,ITableName
    {
        public ClassesPoleGrade()
        {
            // All three collections start as empty sets, so a new grade can take child rows at
            // once without null checks.
            SpecPoleDias = new HashSet<SpecPoleDia>();
            SpecPoleTops = new HashSet<SpecPoleTop>();
            SpecPolePrices = new HashSet<SpecPolePrice>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }

        /// <summary>
        /// S12
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// S13
        /// </summary>
        public int? SortOrder { get; set; }
        public int? InternalCopyId { set; get; }

        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<SpecPoleDia> SpecPoleDias { get; set; }
        public virtual ICollection<SpecPoleTop> SpecPoleTops { get; set; }
        public virtual ICollection<SpecPolePrice> SpecPolePrices { get; set; }
        public string TableName() => "ClassesPoleGrade";
    }
}
