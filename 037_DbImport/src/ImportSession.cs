/*
 * Entity for one import run, tied to a required CompanyMain and optionally to a DataProjectMain
 * and a CompanyFolder through nullable ids. It keeps text fields for project, folder, server and
 * settings, and owns the ImportSessionStatu rows pairing it with ImportStage entries.
 */
namespace Db_Import
{
    using System;
    using System.Collections.Generic;
    
    public class ImportSession : Common.Ided
    {
        public ImportSession()
        {
            this.ImportSessionStatus = new HashSet<ImportSessionStatu>();
        }
    
        public int Id { get; set; }
        public int CompanyMainId { get; set; }
        public Nullable<int> DataProjectMainId { get; set; }
        public Nullable<int> CompanyFolderId { get; set; }
        public string ProjectName { get; set; }
        public string FolderName { get; set; }
        public string Server { get; set; }
        public string Data { get; set; }
        public string Defaults { get; set; }
        public string Flips { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual ICollection<ImportSessionStatu> ImportSessionStatus { get; set; }
        public virtual CompanyMain CompanyMain { get; set; }
        public virtual CompanyFolder CompanyFolder { get; set; }
        public virtual DataProjectMain DataProjectMain { get; set; }
    }
}
