using Common;
using DbAccess;
using Db_Import;
using DbDrivers;
using DTOs;
using ObneBex;

using System.Collections.Generic;
using System.Linq;

namespace Xfer
{
    // can be used by any application
    public class Session
    {
        /// <summary>
        /// create an import session for an existing Lexicon FOLDER; find or create an entry in the xfer list
        /// </summary>
        /// <param name="CompanyId"></param>
        /// <param name="FolderName"></param>
        /// <returns></returns>
        public int? SetupLexiconImport(int CompanyId, string FolderName)
        {
            // Lexicon imports read from two databases, Defaults and Flips, on the one Defaults
            // server; if any of the three lookups is null no session is created and null is
            // returned.
            var serverOrPath = DbHandler.GetCurrentDbServer(WhichDb.Default);
            var dbDefaults = DbHandler.GetCurrentDbDatabase(WhichDb.Default);
            var dbFlips = DbHandler.GetCurrentDbDatabase(WhichDb.Flip);
            if (serverOrPath is not null && dbDefaults is not null && dbFlips is not null)
                return SetupLexiconImport(CompanyId, FolderName, serverOrPath, dbDefaults, dbFlips);
            return null;
        }
        /// <summary>
        /// Takes explicit server and database names so callers can aim at other databases; the
        /// folder is created when missing, so a lexicon import always ends with a folder.
        /// </summary>
        public int? SetupLexiconImport(int CompanyId, string FolderName, string serverOrPath, string dbDefaults, string dbFlips)
        {
            // One import-database context is shared by the folder lookup, the folder insert and
            // the session insert, and is disposed when the method returns.
            using var db = new DbHandler(WhichDb.Import)._ImportHandler;

            var folderid = findFolder(db, CompanyId, FolderName);
            if (folderid is null)
                folderid = createFolderEntry(db, CompanyId, FolderName);
            return (folderid is null) 
                ? null 
                : createImportSessionForLexiconData(db, CompanyId, folderid.Value, FolderName, serverOrPath, dbDefaults, dbFlips);
        }
        public int? SetupLexiconCopy(int CompanyId, int SourceFolderId, string DestFolderName)
        {
            using var db = new DbHandler(WhichDb.Import)._ImportHandler;

            // check for an existing transfer session
            var transfer_sess = db.ImportSessions.ReadOne(x => x.CompanyMainId == CompanyId && x.CompanyFolder != null && x.CompanyFolder.Name == DestFolderName);
            if (transfer_sess is not null)
                return transfer_sess.Id;
            // otherwise get source folder data so we can name the new folder
            var serverOrPath = DbHandler.GetCurrentDbServer(WhichDb.SuperAce22);
            var folder_sess = db.Folders.ReadOne(x => x.Id == SourceFolderId);
            if (folder_sess is null)
                return null;

            // The destination folder is always created here, without first looking for one of the
            // same name, because only the session lookup above guards against repeats.
            var folderid = createFolderEntry(db, CompanyId, DestFolderName);
            return (folderid is null)
                ? null
                : createImportSessionForLexiconData(db, CompanyId, folderid.Value, DestFolderName, serverOrPath, folder_sess.Name, folder_sess.Name);

        }
        /// <summary>
        /// Export needs an existing folder and never creates one; an unknown ProjectName leaves
        /// projectid null, and the session still carries the name.
        /// </summary>
        public int? SetupLexiconExport(string destfilename, int CompanyId, string FolderName, string ProjectName = null)
        {
            using var db = new DbHandler(WhichDb.Import)._ImportHandler;

            var folderid = findFolder(db, CompanyId, FolderName);
            if (folderid is null)
                return null;
            var projectid = ProjectName is null? null : findProject(db, CompanyId, ProjectName);
            return createExportSessionForLexiconData(db, CompanyId, folderid.Value, FolderName, destfilename, projectid, ProjectName);
        }
        /// <summary>
        /// create a project import session for an existing folder; find or create an entry in the xfer list
        /// </summary>
        /// <param name="CompanyId"></param>
        /// <param name="ProjectName"></param>
        /// <param name="FolderName">create if missing</param>
        /// <returns></returns>
        public int? SetupProjectImport(int CompanyId, string ProjectName, string FolderName)
        {

            // both databases must be from the same server - use Two One
            var serverOrPath = DbHandler.GetCurrentDbServer(WhichDb.Client);
            // Project imports take both server and database from TwoOne, so the client database is
            // read on the same server.
            var dbClient = DbHandler.GetCurrentDbDatabase(WhichDb.Client);

            if (serverOrPath is not null && dbClient is not null)
                return SetupProjectImport(CompanyId, ProjectName, FolderName, serverOrPath,  dbClient);
            return null;
        }
        // called directly from unit tests to set up using test databases
        public int? SetupProjectImport(int CompanyId, string ProjectName, string FolderName, string serverOrPath, string dbClient)
        {
            using var db = new DbHandler(WhichDb.Import)._ImportHandler;

            // Unlike lexicon import, a missing folder is not created here; the call returns null.
            var folderid = findFolder(db, CompanyId, FolderName);
            return (folderid is null)
                ? null
                : createImportSessionForProjectData(db, CompanyId, folderid.Value, ProjectName, serverOrPath, dbClient);

        }
        public int? SetupProjectCopy(int CompanyId, int SourceProjectId, string DestProjectName, string FolderName)
        {
            using var db = new DbHandler(WhichDb.Import)._ImportHandler;

            // check for an existing transfer session
            var transfer_sess = db.ImportSessions.ReadAll()?.FirstOrDefault(x => x is not null && x.CompanyMainId == CompanyId && x?.ProjectName == DestProjectName);
            if (transfer_sess is not null)
                return transfer_sess.Id;

            // otherwise get source project data so we can name the new project
            var serverOrPath = DbHandler.GetCurrentDbServer(WhichDb.SuperAce22);
            // The source project's name becomes the session's Data database name, and
            // DestProjectName becomes the session's project name.
            var source_proj = db.Projects.ReadOne(x => x.Id == SourceProjectId);
            if (source_proj is null)
                return null;

            var folderid = findFolder(db, CompanyId, FolderName);
            return (folderid is null)
                ? null
                : createImportSessionForProjectData(db, CompanyId, folderid.Value, DestProjectName, serverOrPath, source_proj.ProjectName);
        }
        public int? SetupProjectExport(string destfilename, int CompanyId, string FolderName, string ProjectName, List<int> StandIds = null)
        {
            using var db = new DbHandler(WhichDb.Import)._ImportHandler;

            var folderid = findFolder(db, CompanyId, FolderName);
            if (folderid is null)
                return null;
            // Project export needs both folder and project to exist; either one missing returns
            // null and writes nothing.
            var projectid = findProject(db, CompanyId, ProjectName);
            if (projectid is null)
                return null;

            return createExportSessionForProjectData(db, destfilename, CompanyId, folderid.Value, FolderName, projectid.Value, ProjectName, StandIds);
        }

        // all setups require a folder to export from or import to
        private int? findFolder(ImportHandler db, int companyId, string foldername)
        {
            // Takes the first match when several folders share a name within a company; null when
            // none match.
            return db.Folders.ReadAll().Where(x => x.CompanyMainId == companyId && x.Name == foldername)?.FirstOrDefault()?.Id;
        }
        // setups that require a language project
        private int? findProject(ImportHandler db, int companyId, string projectname)
        {
            return db.Projects.ReadAll().Where(x => x.CompanyMainId == companyId && x.ProjectName == projectname)?.FirstOrDefault()?.Id;
        }

        private int? createFolderEntry(ImportHandler db, int companyId, string foldername)
        {
            var folderest = new CompanyFolder
            {
                CompanyMainId = companyId,
                Name = foldername,
            };
            db.Folders.Add(folderest);
            db.Save();
            // Id is read after Save, when the database has assigned the key; it would not be set
            // before the save.
            return folderest.Id;
        }
        private int createImportSessionForLexiconData(ImportHandler db, int companyId, int folderId, string foldername, string serverOrPath, string dbDefaults, string dbFlips)
        {
            var newsessest = new ImportSession
            {
                // new needs:
                CompanyMainId = companyId,
                CompanyFolderId = folderId,
                FolderName = foldername,
                Server = serverOrPath,
                Defaults = dbDefaults,
                Flips = dbFlips,
            };
            // The session is saved inside initTransferSession before its stage rows are built, so
            // sess.Id is the assigned key when each status row is made; the second Save then
            // writes nothing new.
            db.ImportSessions.Add(newsessest);

            initTransferSession(db, newsessest, ImportGroup.system_defaults);
            db.Save();
            return newsessest.Id;
        }
        private int createExportSessionForLexiconData(ImportHandler db, int companyId, int folderId, string foldername, string destfilename, int? projectId = null, string ProjectName  = null)
        {
            var newsessest = new ImportSession
            {
                // new needs:
                CompanyMainId = companyId,
                CompanyFolderId = folderId,
                FolderName = foldername,
                Server = destfilename,  // reuse the server property
                DataProjectMainId = projectId,
                ProjectName = ProjectName, // needed for the filename
            };
            db.ImportSessions.Add(newsessest);

            initTransferSession(db, newsessest, ImportGroup.system_defaults);
            db.Save();
            return newsessest.Id;
        }

        private int createImportSessionForProjectData(ImportHandler db, int companyId, int folderId, string projectname, string serverOrPath, string dbData)
        {
            var newsessest = new ImportSession
            {
                // new needs:
                CompanyMainId = companyId,
                CompanyFolderId = folderId,
                ProjectName = projectname,
                Server = serverOrPath,
                Data = dbData,
            };
            db.ImportSessions.Add(newsessest);

            initTransferSession(db, newsessest, ImportGroup.app_data);
            db.Save();
            return newsessest.Id;
        }
        private int createExportSessionForProjectData(ImportHandler db, string destfilename, int companyId, int folderId, string foldername, int projectId, string ProjectName, List<int> StandIds = null)
        {
            var newsessest = new ImportSession
            {
                // new needs:
                CompanyMainId = companyId,
                CompanyFolderId = folderId,
                FolderName = foldername,
                Server = destfilename,  // reuse the server property
                DataProjectMainId = projectId,
                ProjectName = ProjectName,
                Data = (StandIds is not null)? DbDrivers.BuildCsv.ConvertToCsv(StandIds) : null,
            };
            db.ImportSessions.Add(newsessest);

            initTransferSession(db, newsessest, ImportGroup.app_data);
            db.Save();
            return newsessest.Id;
        }
        /// <summary>
        /// Add a record for each stage-table
        /// </summary>
        /// <param name="db"></param>
        /// <param name="sess"></param>
        /// <param name="importtype"></param>
        private void initTransferSession(ImportHandler db, ImportSession sess, ImportGroup importtype)
        {
            // Stages are numbered from 1 to the maximum for the group, and each stage adds one
            // status row per stage table; with a maximum of 0 no rows are added.
            db.Save();
            var max_stage = db.ImportStages.GetMaxStages(importtype);
            for (int stageid = 1; stageid <= max_stage; stageid++)
            {
                // sess.Id must already hold the assigned key at this point, otherwise every status
                // row would point at an unsaved session.
                var newstages = db.ImportStages.GetStageTables(importtype, stageid).Select(x => new ImportSessionStatu { ImportSessionId = sess.Id, ImportStagesId = x.Id }).ToList();
                db.ImportStatus.AddRange(newstages);
            }
            db.Save();
        }
    }

    public interface IDataTransfer
    {
        /// <summary>
        /// Every member is keyed by the session Id returned by the Session setup methods.
        /// </summary>
        int? GetProjectId(int SessionId);
        int? GetFolderId(int SessionId);
        int? GetMaxStages(int SessionId);
        int? GetActiveStage(int SessionId);
        /// <summary>
        /// Tables to do are listed per stage, so callers walk the stages in order from 1 up to
        /// GetMaxStages.
        /// </summary>
        IList<IdName> ReadTablesToDo(int SessionId, int Stage);
        IList<IdName> ReadTablesDone(int SessionId);

        /// <summary>
        /// Initial setup for server lookups and file path validations and opening server connectionss; these need to kept open while xfers proceed
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        (bool, string) Start(int SessionId, TransferOptions options);
        /// <summary>
        /// Transfer data for one table
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="id"></param>
        /// <param name="tablename"></param>
        /// <param name="WithTimings"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        (int, string, string) ImportTable(int SessionId, int id, string tablename, bool WithTimings, TransferOptions options);
        /// <summary>
        /// Copies data for one table
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="id"></param>
        /// <param name="tablename"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        (int, string, string) CopyTable(int SessionId, int id, string tablename,TransferOptions options);
        /// <summary>
        /// Creates a file and writes exported project data for one table
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="id"></param>
        /// <param name="tablename"></param>
        /// <param name="WithTimings"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        (int, string, string) ExportTable(int SessionId, int id, string tablename, bool WithTimings, TransferOptions options);
        /// <summary>
        /// Terminate connections, etc.
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        (bool, string) Finish(int SessionId, TransferOptions options);
    }

}
