/*
 * Entity for a data project owned by one CompanyMain through CompanyMainId, holding project
 * details and optional references stored as nullable ints. Import sessions aimed at the project
 * collect in ImportSessions, which starts empty.
 */
namespace Db_Import
{
    using System;
    using System.Collections.Generic;
    
    public class DataProjectMain : Common.Ided
    {
        public DataProjectMain()
        {
            this.ImportSessions = new HashSet<ImportSession>();
        }
    
        public int Id { get; set; }
        public int CompanyMainId { get; set; }
        /// <summary>
        /// Null in these nullable ids means no value is set; none of them has a navigation property
        /// in this class.
        /// </summary>
        public Nullable<int> ShadowSetForDataId { get; set; }
        public Nullable<int> ShadowSetForRulesId { get; set; }
        public Nullable<int> ProjectLeadId { get; set; }
        public string ProjectNumber { get; set; }
        public Nullable<System.DateTime> ProjectDate { get; set; }
        public string GISProjectName { get; set; }
        public string ProjectNotes { get; set; }
        public string SaleName { get; set; }
        public string ProjectName { get; set; }
        public Nullable<int> ShadowSetForSupplesId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual CompanyMain CompanyMain { get; set; }
        public virtual ICollection<ImportSession> ImportSessions { get; set; }
    }
}
