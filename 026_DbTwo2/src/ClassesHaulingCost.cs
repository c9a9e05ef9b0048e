/*
 * Describes a hauling cost to one destination for a Shadow, along with the DataStandHaulingCost
 * rows that refer to it.
 */
using System;
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class ClassesHaulingCost : IShadow, Ided, ITableName
    {
        public ClassesHaulingCost()
        {
            // The set starts empty, not null, so callers can add DataStandHaulingCost items to a
            // new instance without a null check. The public setter can still replace it.
            DataStandHaulingCosts = new HashSet<DataStandHaulingCost>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }
        public string Destination { get; set; }
        public double? AvgLoad { get; set; }
        public int? RoundTripMiles { get; set; }
        public double? CostPerHour { get; set; }
        public Int16? Hours { get; set; }
        public Int16? Minutes { get; set; }
        public double? LoadUnloadHours { get; set; }
        public int? StaticsUnitTypeId { get; set; }
        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public virtual StaticsUnitType StaticsUnitType { get; set; }
        public virtual ICollection<DataStandHaulingCost> DataStandHaulingCosts { get; set; }
        public string TableName() => "ClassesHaulingCost";
    }
}
