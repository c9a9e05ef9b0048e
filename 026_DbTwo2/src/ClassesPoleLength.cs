/*
 * Defines a pole length class for a Shadow as a nominal Length with Lower and Upper Int16 bounds.
 * It collects the SpecPoleDia and SpecPolePrice rows tied to it.
 */
using System;
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class ClassesPoleLength : IShadow, Ided, ILinkOld, ITableName
    {
        public ClassesPoleLength()
        {
            // Only two collections are created here; unlike ClassesPoleGrade, this class has no
            // SpecPoleTops set.
            SpecPoleDias = new HashSet<SpecPoleDia>();
            SpecPolePrices = new HashSet<SpecPolePrice>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }

        /// <summary>
        /// S11
        /// </summary>
        public Int16? Length { get; set; }

        public Int16? Lower { get; set; }

        public Int16? Upper { get; set; }

        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<SpecPoleDia> SpecPoleDias { get; set; }
        public virtual ICollection<SpecPolePrice> SpecPolePrices { get; set; }
        public string TableName() => "ClassesPoleLength";
    }
}
