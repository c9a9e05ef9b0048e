/*
 * Holds one legal-description section row: township, range, section, tract, owner and legal acres,
 * matched by MatchKey. It is linked to its project only through the plain DataProjectMainId value,
 * since no project navigation is declared here, and it lists the stands that point to it.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    
    public class DataSectionMain : Common.Ided, ILinkOld, Common.ITableName
    {
        public DataSectionMain()
        {
            this.DataStandMains = new HashSet<DataStandMain>();
        }
    
        public int Id { get; set; }
        public int DataProjectMainId { get; set; }
        public string MatchKey { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public Nullable<double> LegalAcres { get; set; }
        public string Owner { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual ICollection<DataStandMain> DataStandMains { get; set; }

        public string TableName() { return "DataSectionMain"; }
    }
}
