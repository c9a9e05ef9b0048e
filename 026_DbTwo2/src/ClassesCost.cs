/*
 * Holds one cost line for a Shadow. Its optional ids point at cost type, cost combine, line item,
 * unit type and species rows, and each id is paired with a virtual navigation property of the
 * matching type.
 */
using System;
using Common;

namespace Db_Two2 {
    public class ClassesCost : IShadow, Ided, ITableName {
        public int Id { get; set; }
        public int ShadowId { get; set; }
        /// <summary>
        /// Each nullable id is the key for the virtual property with the same stem below; for
        /// example, StaticsCostTypeId pairs with StaticsCostType. A null id leaves that link unset.
        /// </summary>
        public int? StaticsCostTypeId { get; set; }
        public int? StaticsCostCombineId { get; set; }
        public int? StaticsLineItemId { get; set; }
        public DateTime? CostDate { get; set; }
        public string SpcsAbrv { get; set; }
        public Int16? CombinePercent { get; set; }
        public byte? PrintOrder { get; set; }
        public double? AcresPerYear { get; set; }
        public Int16? YearsApplied { get; set; }
        public string CostCategory { get; set; }
        public double? CostAmount { get; set; }
        public int? StaticsUnitTypeId { get; set; }
        public int? StaticsSpeciesId { get; set; }
        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public virtual StaticsCostCombine StaticsCostCombine { get; set; }
        public virtual StaticsCostType StaticsCostType { get; set; }
        public virtual StaticsLineItem StaticsLineItem { get; set; }
        public virtual StaticsUnitType StaticsUnitType { get; set; }
        /// <summary>
        /// StaticsSpeciesId is the key for this property, whose type is named StaticsSpecy.
        /// </summary>
        public virtual StaticsSpecy StaticsSpecy { get; set; }
        public string TableName() => "ClassesCost";
    }
}
