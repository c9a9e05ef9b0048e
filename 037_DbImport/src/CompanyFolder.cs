/*
 * Entity for a named folder under one CompanyMain, linked by CompanyMainId, that groups
 * ImportSession rows in a collection the constructor starts empty.
 */
namespace Db_Import
{
    using System.Collections.Generic;
    
    public class CompanyFolder : Common.Ided
    {
        public CompanyFolder()
        {
            this.ImportSessions = new HashSet<ImportSession>();
        }
    
        public int Id { get; set; }
        public int CompanyMainId { get; set; }
        public string Name { get; set; }
    
        public virtual CompanyMain CompanyMain { get; set; }
        public virtual ICollection<ImportSession> ImportSessions { get; set; }
    }
}
