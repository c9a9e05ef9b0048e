/*
 * Describes a priced log product for a Shadow: its name, unit type, destination, diameter and butt
 * limits, and an import code. It also holds species, sort and grade group strings and an optional
 * SpecSpeciesCombo link. The PricesLogs collection gathers the price rows that refer to it.
 */
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class ClassesLogPricing : IShadow, Ided, ILinkOld,ITableName
    {
        public ClassesLogPricing()
        {
            // The set starts empty so a new pricing can collect PricesLog rows straight away.
            PricesLogs = new HashSet<PricesLog>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }

        /// <summary>
        /// S1
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// S2
        /// </summary>
        public int? StaticsUnitTypeId { get; set; }

        /// <summary>
        /// S3
        /// </summary>
        public string Destination { get; set; }
        /// <summary>
        /// S4
        /// </summary>
        public double? MinimumDiameter { get; set; }

        /// <summary>
        /// S5
        /// </summary>
        public double? MaximumDiameter { get; set; }

        /// <summary>
        /// S6
        /// </summary>
        public double? MaximumButt { get; set; }

        /// <summary>
        /// S7
        /// </summary>
        public string SawUtil { get; set; }
        
        /// <summary>
        /// S8
        /// </summary>
        public int? ImportReferenceCode { get; set; }
        public int? InternalCopyId { set; get; }

        /// <summary>
        /// The three *Group strings are free text stored alongside SpecSpeciesComboId; nothing in
        /// this class keeps them in step with the linked combo.
        /// </summary>
        public string SpcsAbrvGroup { get; set; }
        public string SortCodeGroup { get; set; }
        public string GradeCodeGroup { get; set; }

        public int? SpecSpeciesComboId { get; set; }

        /// <summary>
        /// StaticsUnitTypeId (S2 above) is the key for this property; both stay null when no unit
        /// is set.
        /// </summary>
        public virtual StaticsUnitType StaticsUnitType { get; set; }
        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<PricesLog> PricesLogs { get; set; }
        public virtual SpecSpeciesCombo SpecSpeciesCombo { get; set; }
        public string TableName() => "ClassesLogPricing";
    }
}
