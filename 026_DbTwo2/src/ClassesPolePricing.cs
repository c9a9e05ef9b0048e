/*
 * Ties a SpecSpeciesCombo to pole length and grade Shadow ids for one pricing Shadow. It gathers
 * the ShadowSetForData, SpecPoleDia, SpecPoleTop and SpecPoleUnitPrice rows that refer to it, and
 * copy() makes a quick duplicate.
 */
using System.Collections.Generic;
using Common;
namespace Db_Two2
{
    public class ClassesPolePricing : IShadow, Ided, ILinkOld, ITableName
    {
        public ClassesPolePricing()
        {
            // All four sets start empty, so none of them is null on a fresh instance.
            ShadowSetForDatas = new HashSet<ShadowSetForData>();
            SpecPoleDias = new HashSet<SpecPoleDia>();
            SpecPoleTops = new HashSet<SpecPoleTop>();
            SpecPoleUnitPrices = new HashSet<SpecPoleUnitPrice>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }

        public int? InternalCopyId { set; get; }
        /// <summary>
        /// S7
        /// </summary>
        public int SpecSpeciesComboId { get; set; }

        /// <summary>
        /// S8
        /// </summary>
        public int UnlinkedPoleLengthShadowId { get; set; }

        /// <summary>
        /// S9
        /// </summary>
        public int UnlinkedPoleGradeShadowId { get; set; }


        public virtual Shadow Shadow { get; set; }
        public virtual SpecSpeciesCombo SpecSpeciesCombo { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas { get; set; }
        public virtual ICollection<SpecPoleDia> SpecPoleDias { get; set; }
        public virtual ICollection<SpecPoleTop> SpecPoleTops { get; set; }
        public virtual ICollection<SpecPoleUnitPrice> SpecPoleUnitPrices { get; set; }

        public ClassesPolePricing copy() {
            // This is a shallow copy: the clone keeps Id and ShadowId and shares all four
            // collection sets and both navigation objects with the source.
            return (ClassesPolePricing) MemberwiseClone();
        }
        public string TableName() => "ClassesPolePricing";
    }
}
