/*
 * Builds the import database's handler. Its repositories are constructed from the Db_Importer
 * context itself rather than from the handler, and BuildRepoCache fills the base class's RepoList
 * by reflection over its properties.
 */
using Common;
using System.Data.Entity;
using Db_Import;

namespace ObneBex
{
    public class ImportHandler : HandlerBase
    {
        public Db_Importer Context => _context as Db_Importer;
           
        #region repos and repo access
        public RepoImportCompany Companies { get; private set; }
        public RepoImporterDataProject Projects { get; private set; }
        public RepoImporterCompanyFolder Folders { get; private set; }
        public RepoImportStages ImportStages { get; private set; }
        public RepoImportSession ImportSessions { get; private set; }
        public RepoImportSessionStatus ImportStatus { get; private set; }
        #endregion

        #region constructor and initialization
        public ImportHandler(Db_Importer context): base(Common.WhichDb.Import, context)
        {
            Companies = new RepoImportCompany( context );
            Projects = new RepoImporterDataProject( context );
            Folders = new RepoImporterCompanyFolder( context );
            ImportStages = new RepoImportStages(context);
            ImportStatus = new RepoImportSessionStatus(context);
            ImportSessions = new RepoImportSession( context );
        }

        /// <summary>
        /// Must run before GetRepoForEntityFromCache or ClearTableForEntity, which otherwise return
        /// null or false. Only properties holding an IRepoAdmin are kept.
        /// </summary>
        public void BuildRepoCache()
        {
            RepoList = this.buildListOfAllRepos(this);
        }
        #endregion
    }
}
