/*
 * Represents a named company that holds its folders, users and DataProjectMain rows; each of these
 * sets is created empty in the constructor.
 */
using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    public class CompanyMain : Ided
    {
        public CompanyMain()
        {
            CompanyFolders = new HashSet<CompanyFolder>();
            CompanyUsers = new HashSet<CompanyUser>();
            DataProjectMains = new HashSet<DataProjectMain>();
        }

        public int Id { set; get; }
        public string Name { set; get; }

        public virtual ICollection<CompanyFolder> CompanyFolders { get; set; }
        public virtual ICollection<CompanyUser> CompanyUsers { get; set; }
        public virtual ICollection<DataProjectMain> DataProjectMains { get; set; }
    }
}
