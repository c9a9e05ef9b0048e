/*
 * Finds the first import session attached to a company and returns null when that company has
 * none.
 */
using Db_Import;
using System.Linq;

namespace ObneBex
{
    public class RepoImportSession : Repository<ImportSession>
    {
        public RepoImportSession(Db_Importer context) : base(context)
        {
        }

        public ImportSession FindByParent(int ParentId)
        {
            return ((Db_Importer)_context).ImportSessions.Where(x => x.CompanyMainId == ParentId).FirstOrDefault();
        }
    }
}
