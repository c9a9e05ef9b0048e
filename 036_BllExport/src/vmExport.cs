/*
 * Drives exports from the central database. Two UI methods show a splash screen and run either the
 * handheld table export or the Android export under one busy flag. The remaining methods set up an
 * export session and run Transfer.Xfer with a lexicon exporter or a project-data exporter.
 * ExportProjectAndLexicon writes the lexicon first and the project second to the same destination,
 * returning the project session id and the summed results; the private helpers return null when no
 * session id is set up.
 */
using Common;
using DbAccess;
using DevExCommon;
using DTOs;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xfer;

namespace BllExport
{
    /// <summary>
    /// Copy a dtabase in a central database to have just those records associated with one project or a project(s) in a company.
    /// </summary>
    public class vmExport
    {
        /// <summary>
        /// Busy guard shared by both exports on this instance. It is cleared when an export
        /// finishes, whether or not it throws.
        /// </summary>
        bool _amWorking = false;

        #region Copy Project to Destination Database

        public async Task<(bool,string)> AsyncExportToPocketEasy(int ProjectId)
        {
            if (_amWorking) { return (false, "Already exporting. Please wait."); }
            _amWorking = true;

            SplashScreenHandler.Show("Copying...");

            // A new PocketTransfer per call starts with its own connection flag clear, so only
            // _amWorking guards overlap here.
            var xporter = new PocketTransfer();
            try
            {
                // ExportHandheldTables blocks, so it runs on a thread-pool thread and the awaiting
                // caller stays responsive; the finally block hides the splash screen even when it
                // throws.
                var result = await Task.Run(() => {
                    return xporter.ExportHandheldTables(ProjectId);
                });
                return result;
            }
            finally
            {
                SplashScreenHandler.Hide();
                _amWorking = false;
            }
        }

        public async Task<(bool, string)> AsyncExportToAndroid(
            int CompanyId, 
            TransferOptions options,
            string FolderName, 
            string ProjectName, 
            List<int> StandIds = null)
        {
            if (_amWorking) { return (false, "Already exporting. Please wait."); }
            _amWorking = true;

            SplashScreenHandler.Show("Copying...");

            // A new MobileTransfer per call likewise starts with its own flag clear.
            var mt = new MobileTransfer();
            try
            {
                return await mt.ExportProject(CompanyId,options, FolderName, ProjectName,StandIds);
            }
            finally
            {
                SplashScreenHandler.Hide();
                _amWorking = false;
            }
        }

        /// <summary>
        /// Export a project and all associated lexicon records required by the Tally domain.
        /// </summary>
        public async Task<System.Tuple<int?, int?>> ExportProjectAndLexicon(
            string DestFilename, 
            TransferOptions options, 
            int CompanyId, 
            string FolderName, 
            string ProjectName, 
            List<int> StandIds = null, 
            RichTextBox rtb_status = null)
        {
            // If the lexicon session cannot be set up, that null is returned and no project export
            // runs.
            var l_rtn = await exportLexicon(DestFilename, options, CompanyId, FolderName, ProjectName, rtb_status);
            if (l_rtn == null) { return l_rtn; }

            var p_rtn = await exportProject(DestFilename, options, CompanyId, FolderName, ProjectName, StandIds, rtb_status);
            // Both results are added as nullable ints: project 40 and lexicon 12 give 52, while
            // null on either side gives null; the first item is the project session id.
            return new System.Tuple<int?, int?>(p_rtn?.Item1, ((p_rtn?.Item2 ?? null) + (l_rtn?.Item2 ?? null)));
        }

        /// <summary>
        /// Export the selected project
        /// </summary>
        public async Task<System.Tuple<int?, int?>> ExportProject(
            string DestFilename, 
            TransferOptions options,
            int CompanyId, 
            string FolderName, 
            string ProjectName, 
            RichTextBox rtb_status = null)
        {
            // Passes null stand ids, so no stand list reaches SetupProjectExport.
            var rtn = await exportProject(DestFilename, options, CompanyId, FolderName,ProjectName, null, rtb_status);
            return new System.Tuple<int?, int?>(rtn?.Item1, rtn?.Item2);
        }




        public async Task<System.Tuple<int?, int?>> ExportEntireLexicon(string DestFilename, TransferOptions options, int CompanyId, string FolderName, RichTextBox rtb_status = null)
        {
            // Passes a null project name to SetupLexiconExport, while the combined export passes
            // the project name.
            return await exportLexicon(DestFilename, options, CompanyId, FolderName, null,rtb_status);
        }

        public async Task<int?> ExportSingleTable(int SessionId, IDataTransfer idt, IdName idn, TransferOptions options, RichTextBox rtb_status = null, int? stage = null)
        {
            // Uses the session id it is given instead of setting one up.
            return await new Transfer().XferTable(Transfer.transfer_type.export,idt,SessionId, idn, options,rtb_status,stage);
        }
        #endregion

        #region private members

        private async Task<System.Tuple<int?, int?>> exportProject(
            string DestFilename,
            TransferOptions options,
            int CompanyId, 
            string FolderName, 
            string ProjectName, 
            List<int> StandIds = null, 
            RichTextBox rtb_status = null)
        {
            var session = new Session();
            // SetupProjectExport gives a session id or null. ExportSa20_data inherits Finish,
            // which looks a session up by id and appends its buffered lines to the file named by
            // its Server value.
            var SessionId = session.SetupProjectExport(DestFilename, CompanyId, FolderName, ProjectName,StandIds);
            if (!SessionId.HasValue) { return null; }

            // ExportSa20_data runs under the app_data import group; exportLexicon below uses
            // ExportSa20_classes with the default system_defaults group.
            var exporter = new ExportSa20_data();
            if (!(exporter is ExportSa20_data)) { return null; }

            var result = await new Transfer().Xfer(Transfer.transfer_type.export, exporter,SessionId.Value, options, rtb_status);

            return new System.Tuple<int?, int?>(SessionId, result);
        }

        private async Task<System.Tuple<int?, int?>> exportLexicon(
            string DestFilename, 
            TransferOptions options,
            int CompanyId, 
            string FolderName, 
            string ProjectName = null, 
            RichTextBox rtb_status = null)
        {
            var session = new Session();
            // The lexicon session is set up for the same destination file as the project session
            // that follows it in ExportProjectAndLexicon.
            var SessionId = session.SetupLexiconExport(DestFilename, CompanyId, FolderName,ProjectName);
            if (!SessionId.HasValue) { return null; }

            var exporter = new ExportSa20_classes();
            if (!(exporter is ExportSa20_classes)) { return null; }

            var result = await new Transfer().Xfer(Transfer.transfer_type.export, exporter, SessionId.Value, options,rtb_status);

            return new System.Tuple<int?, int?>(SessionId, result);
        }
        #endregion
    }
}
