/*
 * Holds one plot factor entry for a stand (number, type, value, two contributor values and an
 * input code), with a set of DataTreeMain rows that reference it.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    
    public class DataStandPlotFactor : Common.Ided, ILinkOld, Common.ITableName
    {
        public DataStandPlotFactor()
        {
            this.DataTreeMains = new HashSet<DataTreeMain>();
        }
    
        public int Id { get; set; }
        /// <summary>
        /// Nullable, unlike the stand key on most sibling tables, so a factor row may exist with no
        /// stand.
        /// </summary>
        public Nullable<int> DataStandMainId { get; set; }
        public Nullable<int> PfNumber { get; set; }
        public Nullable<int> PfType { get; set; }
        public Nullable<double> PfValue { get; set; }
        public Nullable<double> Contributor1 { get; set; }
        public Nullable<double> Contributor2 { get; set; }
        public string InputCode { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual DataStandMain DataStandMain { get; set; }
        public virtual ICollection<DataTreeMain> DataTreeMains { get; set; }

        public string TableName() { return "DataStandPlotFactor"; }
    }
}
