/*
 * Ties a SpecSpeciesCombo to piling length and grade Shadow ids for one pricing Shadow, and copy()
 * gives a quick duplicate.
 */
using System.Collections.Generic;
using Common;
namespace Db_Two2
{
    public class ClassesPilingPricing : IShadow, Ided, ILinkOld,ITableName
    {
        public ClassesPilingPricing()
        {
            SpecPilingDims = new HashSet<SpecPilingDim>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }

        public int? InternalCopyId { set; get; }
        
        /// <summary>
        /// These three ids are non-nullable ints, so an instance that was never assigned holds 0
        /// here rather than null.
        /// </summary>
        public int SpecSpeciesComboId { get; set; }
        public int UnlinkedPilingLengthShadowId { get; set; }
        public int UnlinkedPilingGradeShadowId { get; set; }

        public virtual Shadow Shadow { get; set; }
        public virtual SpecSpeciesCombo SpecSpeciesCombo { get; set; }
        public virtual ICollection<SpecPilingDim> SpecPilingDims { get; set; }

        public ClassesPilingPricing copy()
        {
            // MemberwiseClone is shallow: the copy keeps Id and shares Shadow, SpecSpeciesCombo
            // and the same SpecPilingDims set, so changing that set through one object shows in
            // the other.
            return (ClassesPilingPricing)MemberwiseClone();
        }
        public string TableName() => "ClassesPilingPricing";
    }
}
