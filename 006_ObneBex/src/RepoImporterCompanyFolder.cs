/*
 * Lists the folders belonging to a company as id and name pairs from the Db_Importer context.
 */
using Common;
using Db_Import;
using System.Collections.Generic;
using System.Linq;

namespace ObneBex
{
    public class RepoImporterCompanyFolder : Repository<CompanyFolder>
    {
        public RepoImporterCompanyFolder(Db_Importer context) : base(context)
        {
        }

        /// <summary>
        /// ParentId is the owning company's id, matched against CompanyMainId; an unknown id yields
        /// an empty list.
        /// </summary>
        public IList<IdName> GetList(int ParentId)
        {
            return ((Db_Importer)_context).CompanyFolders.Where(x => x.CompanyMainId == ParentId).Select(x => new IdName() { Id = x.Id, Name = x.Name }).ToList();
        }

        public DataProjectMain FindByName(string name, int ParentId)
        {
            return ((Db_Importer)_context).DataProjectMains
                .Where(x => x.ProjectName.Equals(name) && x.CompanyMainId == ParentId).FirstOrDefault();
        }
    }
}
