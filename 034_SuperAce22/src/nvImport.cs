/*
 * Imports projects through a dialog per source (an Access folder or SQL Server for '08 projects, a
 * csv folder, pocket sources, or a mobile sqlite file) and then makes the imported project the
 * current one. Each public method calls a private importFrom method, which gathers folder names,
 * existing project names, the current folder and transfer options, shows the dialog and gets back
 * a session id. Most of these methods save the path the user chose to settings when a session id
 * comes back. changeToProject then looks up that session to find the imported project and switches
 * to it. A null session id at any step makes the public method return null.
 */
using Common;
using DbAccess;
using DevExCommon;
using Db_Import;
using System;
using System.Linq;
using System.Threading.Tasks;
using UiForms;
using IxteTro;
using SuperAce22.Properties;
using Db_Two2;

namespace SuperAce22
{
    /// <summary>
    /// Interface for import functions.
    /// </summary>
    public class nvImport : nvBase
    {
        //--- members
        private int _ActiveCompanyId;

        public nvImport(IMainform mainform, IApp app, int ActiveCompanyId) : base(mainform, app)
        {
            // Kept so that each import dialog can be given the active company.
            _ActiveCompanyId = ActiveCompanyId;
        }
        // --- sql server imports
        /// <summary>
        /// Import '08 projects from MS Access as source
        /// </summary>
        /// <returns></returns>
        public async Task<int?> import08()
        {
            // The configuration flag picks the Access folder dialog or the SQL Server dialog.
            // Either one returns a session id, or null when the import did not happen.
            var sessionid = DbConfigure.UseAdoForImports
                ? importFromMdb()
                : importFromSql();
            return await changeToProject(sessionid);
        }
        /// <summary>
        /// Import '20 projects from single sqlite
        /// </summary>
        /// <returns></returns>
        public async Task<int?> import2020()
        {
            // The session id from the csv folder dialog is passed on unchanged.
            var sessionid = importFromCsv();
            return await changeToProject(sessionid);
        }
        /// <summary>
        /// Import pocket aec projects from single sqlite (fromPc == false) or a folder of csvs (fromPc == true);
        /// </summary>
        /// <returns></returns>
        public async Task<int?> importPocketEasy(bool fromPC)
        {
            var sessionid = importFromPocketEasy(fromPC);
            return await changeToProject(sessionid);
        }
        /// <summary>
        /// Import mobile aec project from single sqlite
        /// </summary>
        /// <returns></returns>
        public async Task<int?> importMobileAce()
        {
            // A mobile import needs a current project. Without one the method returns null before
            // any dialog is shown.
            if (!_projectmanager._Id.HasValue)
                return null;
            var sessionid = importFromMobileAce();
            return await changeToProject(sessionid);
        }
        
        /// <summary>
        /// Import /08 forms from a folder 
        /// </summary>
        /// <returns></returns>
        private int? importFromMdb()
        {
            var sourcePath = DbConfigure.DefaultAdoDirectoryPath;
            var flipsFile = DbConfigure.DefaultFlipsFile;
            var defaultsFile = Settings.Default.FallbackDefaultsFile;
            var folderNames = getFolderNames();
            var existingNames = getProjectNames();
            var folder = getFolderIdn();
            var transferOptions = getTransferOptions();
            // The three paths are passed by ref so the dialog can return the user's choices. They
            // are written back only when a session id comes back, so a cancelled dialog keeps the
            // earlier paths.
            var sessionid = UiFormsMain.InvokeImportFromMdb(
                _ActiveCompanyId, folder?.Id, folder?.Name, folderNames, existingNames, transferOptions, ref sourcePath, 
                ref flipsFile, ref defaultsFile);
            if(sessionid.HasValue)
            {
                DbConfigure.DefaultAdoDirectoryPath = sourcePath;
                // '08 version control
                DbConfigure.DefaultFlipsFile = flipsFile;
                Settings.Default.DefaultFlipsFile = flipsFile;
                // A null defaults file keeps the fallback that was stored before.
                if (defaultsFile != null)
                    Settings.Default.FallbackDefaultsFile = defaultsFile;

                // reverse compatibility
                Settings.Default.AdoImportPath = sourcePath;
                // Stores the current folder's name, which is null when there is no current folder.
                Settings.Default.LastFolder = folder?.Name;
            }
            return sessionid;
        }
        
        /// <summary>
        /// Import 20 sqlite databases from a csv folder
        /// </summary>
        /// <returns></returns>
        private int? importFromCsv()
        {
            var path = Settings.Default.LastCsvImportFolder;
            var folderNames = getFolderNames();
            var existingNames = getProjectNames();
            var folder = getFolderIdn();
            var transferOptions = getTransferOptions();
            var sessionid = UiFormsMain.InvokeImportFromCsv(
                _ActiveCompanyId, folder?.Id, folder?.Name, folderNames, existingNames, transferOptions, ref path);

            if (sessionid.HasValue)
            {
                Settings.Default.LastCsvImportFolder = path;
                Settings.Default.LastFolder = folder?.Name;
            }
            return sessionid;
        }

        /// <summary>
        /// import from ms sql sever
        /// </summary>
        /// <returns></returns>
        private int? importFromSql()
        {
            var folders = getFolderNames();
            var path = DbConfigure.DefaultMssqlServer;
            var transferOptions = getTransferOptions();
            // A missing server name throws an ApplicationException instead of returning null, and
            // the exception leaves import08 unhandled.
            if (path == null)
                throw new ApplicationException("Missing default server cname in configuration file.");
            return UiFormsMain.InvokeImportFromSql08(_ActiveCompanyId, path, folders, transferOptions);
        }
        
        /// <summary>
        /// Import pocket aec projects from source path
        /// </summary>
        /// <param name="fromPC"></param>
        /// <returns></returns>
        private int? importFromPocketEasy(bool fromPC)
        {
            // Pocket imports need loaded project data. A null here skips the dialog, and
            // changeToProject then returns null.
            if (_projectmanager?._data == null) return null;
            // fromPC picks which remembered path the dialog offers and which setting receives the
            // chosen path afterwards.
            var path = fromPC ? Settings.Default.PocketFromPcPath : Settings.Default.DefaultPocketEasyPath;
            var existingNames = getProjectNames();
            var folder = getFolderIdn();
            var transferOptions = getTransferOptions();
            var sessionid = Forms.InvokeImportFromPocketEasy(
                _ActiveCompanyId, folder?.Id, folder?.Name, existingNames, fromPC, transferOptions, ref path);
            if (sessionid.HasValue)
            {
                if (fromPC)
                    Settings.Default.PocketFromPcPath = path;
                else
                    Settings.Default.DefaultPocketEasyPath = path;
            }

            return sessionid;
        }
        /// <summary>
        /// Import mobileace projects from source path
        /// </summary>
        /// <returns></returns>
        private int? importFromMobileAce()
        {
            if (_projectmanager?._data == null) return null;
            var existingNames = getProjectNames();
            // The dialog starts from the application's base directory, and the path it returns is
            // not saved.
            var path = AppDomain.CurrentDomain.BaseDirectory;
            var folder = getFolderIdn();
            var transferOptions = getTransferOptions();
            var sessionid = UiFormsMain.InvokeImportFromMobileAce(
                _ActiveCompanyId, folder?.Id, folder?.Name, existingNames, transferOptions, ref path);

            return sessionid;
        }
        /// <summary>
        /// Last step - make imported project the current in SwA
        /// </summary>
        /// <param name="sessionid"></param>
        /// <returns></returns>
        private async Task<int?> changeToProject(int? sessionid)
        {
            if (sessionid == null)
                return null;

            // The import session records which project it created, so it is read back from the
            // model by its id.
            var session = _parent._saModel.reader.GetSession(sessionid.Value);
            if (session == null)
            {
                // A session id with no stored session counts as an internal error. A session that
                // has no project main id returns null without any message.
                ErrorHandler.ShowErrorMessage("Internal error after import");
                return null;
            }
            if (!session.DataProjectMainId.HasValue)
                return null;
            var projid = session.DataProjectMainId.Value;
            // The result of the project switch becomes the result of the whole import.
            return await changeProject(projid);
        }
    } // class nvImport
} // ns
