/*
 * Root entity for a company: a name plus collections of import sessions, folders and data
 * projects, which those entities reference back through their CompanyMainId.
 */
namespace Db_Import
{
    using System.Collections.Generic;
    
    public class CompanyMain : Common.Ided
    {
        public CompanyMain()
        {
            // The constructor sets each collection to an empty set so children can be added
            // without a null check.
            this.ImportSessions = new HashSet<ImportSession>();
            this.CompanyFolders = new HashSet<CompanyFolder>();
            this.DataProjectMains = new HashSet<DataProjectMain>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
    
        public virtual ICollection<ImportSession> ImportSessions { get; set; }
        public virtual ICollection<CompanyFolder> CompanyFolders { get; set; }
        public virtual ICollection<DataProjectMain> DataProjectMains { get; set; }
    }
}
