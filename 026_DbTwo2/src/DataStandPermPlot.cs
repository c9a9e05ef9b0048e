/*
 * Holds one permanent-plot measurement record of a required stand: a measurement date and a count
 * of growth years, with no child rows.
 */
namespace Db_Two2
{
    using System;
    
    public class DataStandPermPlot : Common.Ided, Common.ITableName
    {
    
        public int Id { get; set; }
        public int DataStandMainId { get; set; }
        public Nullable<System.DateTime> DateMeasured { get; set; }
        public Nullable<int> GrowthYears { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual DataStandMain DataStandMain { get; set; }

        public string TableName() { return "DataStandPermPlot"; }
    }
}
