/*
 * Reads the data projects owned by a company from the Db_Importer context, either as id and name
 * pairs or by exact project name.
 */
using Common;
using Db_Import;
using System.Collections.Generic;
using System.Linq;

namespace ObneBex
{
    public class RepoImporterDataProject : Repository<DataProjectMain>
    {
        public RepoImporterDataProject(Db_Importer context) : base(context)
        {

        }
        public IList<IdName> GetList(int ParentId)
        {
            return ((Db_Importer)_context).DataProjectMains
                .Where(x => x.CompanyMainId == ParentId)
                .Select(x => new IdName() { Id = x.Id, Name = x.ProjectName }).ToList();
        }
        /// <summary>
        /// The name is matched only within the given company; returns the first such project, or
        /// null when none matches.
        /// </summary>
        public DataProjectMain FindByName(string name, int ParentId)
        {
            return ((Db_Importer)_context).DataProjectMains
                .Where(x => x.ProjectName.Equals(name) && x.CompanyMainId == ParentId).FirstOrDefault();
        }
    }
}
