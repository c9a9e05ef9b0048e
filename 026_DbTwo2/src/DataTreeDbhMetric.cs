/*
 * Holds one row of values for a stand metric at a grown age: height, diameter, Tpa, gross and net
 * cubic and board volumes, Bapa, Lpa, LogLen, TopDib, site index and stocking.
 */
namespace Db_Two2
{
    using System;
    
    public class DataTreeDbhMetric : Common.Ided, Common.ITableName
    {
        public int Id { get; set; }
        /// <summary>
        /// A plain int, so every row must belong to a stand metric; a new object reads 0 until set.
        /// </summary>
        public int DataStandMetricId { get; set; }
        public Nullable<int> GrownAge { get; set; }
        public Nullable<double> TotalHeight { get; set; }
        public Nullable<double> Dbh { get; set; }
        public Nullable<double> Tpa { get; set; }
        public Nullable<double> GrossCuFtPa { get; set; }
        public Nullable<double> GrossBdFtPa { get; set; }
        public Nullable<double> NetCuFtPa { get; set; }
        public Nullable<double> NetBdFtPa { get; set; }
        public Nullable<int> LogLen { get; set; }
        public Nullable<int> TopDib { get; set; }
        public Nullable<double> Bapa { get; set; }
        public Nullable<double> Lpa { get; set; }
        public Nullable<int> SiteIndex { get; set; }
        public Nullable<double> Stocking { get; set; }
        public Nullable<int> InternalCopyId { get; set; }

        public virtual DataStandMetric DataStandMetric { get; set; }

        public string TableName() { return "DataTreeDbhMetric"; }
    }
}
