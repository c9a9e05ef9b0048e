/*
 * Holds one hauling-cost entry of a stand, pairing a required hauling-cost class with round-trip
 * miles, a time split into Hours and Minutes, and load/unload hours; it declares no ILinkOld and
 * no child collections.
 */
namespace Db_Two2
{
    using System;
    
    public class DataStandHaulingCost : Common.Ided, Common.ITableName
    {
    
        public int Id { get; set; }
        public int ClassesHaulingCostId { get; set; }
        public Nullable<int> RoundTripMiles { get; set; }
        public Nullable<short> Hours { get; set; }
        public Nullable<short> Minutes { get; set; }
        public Nullable<double> LoadUnloadHours { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public int DataStandMainId { get; set; }
    
        public virtual ClassesHaulingCost ClassesHaulingCost { get; set; }
        public virtual DataStandMain DataStandMain { get; set; }

        public string TableName() { return "DataStandHaulingCost"; }
    }
}
