/*
 * Holds one project row of a company, with its number, date, names and notes, and sits above the
 * stands listed in DataStandMains. Three nullable ids each pick at most one shadow set, one for
 * data, one for rules and one for supplements, and each id is matched by a navigation of the same
 * name. Three collections of those same shadow-set types are separate navigations, so setting one
 * does not fill the other.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    
    public class DataProjectMain : Common.Ided, Common.ITableName
    {
        /// <summary>
        /// Every collection starts empty rather than null, so callers can add to a new project at
        /// once.
        /// </summary>
        public DataProjectMain()
        {
            this.DataStandMains = new HashSet<DataStandMain>();
            this.ShadowSetForDatas = new HashSet<ShadowSetForData>();
            this.ShadowSetForRules = new HashSet<ShadowSetForRule>();
            this.ShadowSetForSupples = new HashSet<ShadowSetForSupple>();
        }
    
        public int Id { get; set; }
        public int CompanyMainId { get; set; }
        public Nullable<int> ShadowSetForDataId { get; set; }
        public Nullable<int> ShadowSetForRulesId { get; set; }
        public Nullable<int> ShadowSetForSupplesId { get; set; }
        public Nullable<int> ProjectLeadId { get; set; }
        public string ProjectNumber { get; set; }
        public Nullable<System.DateTime> ProjectDate { get; set; }
        public string GISProjectName { get; set; }
        public string ProjectNotes { get; set; }
        public string SaleName { get; set; }
        public string ProjectName { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual CompanyMain CompanyMain { get; set; }
        public virtual ShadowSetForData ShadowSetForData { get; set; }
        public virtual ShadowSetForRule ShadowSetForRule { get; set; }
        public virtual ShadowSetForSupple ShadowSetForSupple { get; set; }
        public virtual ICollection<DataStandMain> DataStandMains { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas { get; set; }
        public virtual ICollection<ShadowSetForRule> ShadowSetForRules { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples { get; set; }

        public string TableName() { return "DataProjectMain"; }
    }
}
