/*
 * Reads companies from the Db_Importer context, either all of them as id and name pairs or the
 * first one whose name matches exactly.
 */
using Common;
using Db_Import;
using System.Collections.Generic;
using System.Linq;

namespace ObneBex
{
    public class RepoImportCompany : Repository<CompanyMain>
    {
        public RepoImportCompany(Db_Importer context) : base(context)
        {
        }

        public IList<IdName> GetList()
        {
            return ((Db_Importer)_context).CompanyMains.Select(x => new IdName() { Id = x.Id, Name = x.Name }).ToList();
        }
        /// <summary>
        /// Returns null when no company has that name.
        /// </summary>
        public CompanyMain FindByName(string name)
        {
            return ((Db_Importer)_context).CompanyMains.Where(x => x.Name.Equals(name)).FirstOrDefault();
        }
    }
}
