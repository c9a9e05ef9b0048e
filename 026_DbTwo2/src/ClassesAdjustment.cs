using System;
using Common;

namespace Db_Two2
{
    /// <summary>
    /// One row of ClassesAdjustment. It is tied to one Shadow through ShadowId, and TableName
    /// returns the fixed name "ClassesAdjustment".
    /// </summary>
    public class ClassesAdjustment : IShadow, Ided, ITableName
    {
        public int Id { set; get; }
        public int ShadowId { set; get; }

        /// <summary>
        /// Unique identifier in the ClassesAdjustment table.
        /// </summary>
        public string DisplayCode { get; set; }

        /// <summary>
        /// Of the form field "Inventory and Species","Field statistics and wood product pricing".
        /// Determines under which form the ClassesAdjustment entry will show. 
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Int16 limits the age to -32768..32767. Null leaves the bound unset, so the range is open
        /// on that side.
        /// </summary>
        public Int16? MinimumAge { get; set; }

        public Int16? MaximumAge { get; set; }

        /// <summary>
        /// Null means no multiplier is stored. This is not the same as 1.0 or 0.0, so readers must
        /// pick their own fallback.
        /// </summary>
        public double? BoardFootMultiplier { get; set; }

        public double? CubicFootMultiplier { get; set; }

        public int? InternalCopyId { set; get; }
        public string ZZv3d13_SpcsAbrv { get; set; }

        /// <summary>
        /// Loaded through the ShadowId foreign key. Keep the two in step when moving a row to
        /// another Shadow.
        /// </summary>
        public virtual Shadow Shadow { get; set; }
        public string TableName() => "ClassesAdjustment";
    }
}
