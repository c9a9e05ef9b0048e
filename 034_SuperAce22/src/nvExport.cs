/*
 * Runs the export commands for the open project: CSV files of tables, of a chosen project or of
 * chosen stands, plus transfers to PocketEasy and to a mobile target. Each CSV export follows the
 * same order: the user picks the data-entry folder, then a project or stands where needed, then a
 * file in a dialog that starts at Settings.Default.LastCsvExportFolder. It then reads the transfer
 * options and hands everything to vmExport or UiFormsMain.InvokeExporter. The saved folder is
 * updated only after an export succeeds. All exports except PocketEasy are scoped by the company
 * id given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using BllExport;
using BllShadow;
using Common;
using DevExCommon;
using ObneBex;
using SuperAce22.Properties;
using UiForms;

namespace SuperAce22 {
    // ************************************
    // 2024 Features
    // ************************************
    public class nvExport : nvBase {

        /// <summary>
        /// Company id passed to every vmExport and InvokeExporter call here, except the PocketEasy
        /// transfer, which is keyed by the open project's id.
        /// </summary>
        private int _ActiveCompanyId;
        public nvExport(IMainform mainform, IApp app, int ActiveCompanyId) : base(mainform, app) { _ActiveCompanyId = ActiveCompanyId; }

        /// <summary>
        /// Returns true whenever a project is open, because the table count from exportTablesToCsv
        /// is discarded. A cancelled dialog (null) or a caught exception (0) still yields true.
        /// </summary>
        public async Task<bool> export2020Tables() {
            if (!_projectmanager._Id.HasValue) return false;
            await exportTablesToCsv();

            return true;
        }
        public bool export2020Project() {
            if (!_projectmanager._Id.HasValue) return false;
            return exportProjectToCsv();
        }
        public bool export2020Stands() {
            if (!_projectmanager._Id.HasValue) return false;
            return exportStandsToCsv();
        }

        public async Task<bool> exportPocketEasy() {
            if (!_projectmanager._Id.HasValue) return false;
            // The result tuple carries a success flag in Item1 and an error message in Item2. The
            // flag is returned as is, and the message is shown only on failure.
            var Success = await new vmExport().AsyncExportToPocketEasy(_projectmanager._Id.Value);

            if (Success.Item1) {
                MessageBox.Show("Tables transferred successfully");
            } else {
                MessageBox.Show(Success.Item2, "Error", MessageBoxButtons.OK);
            }

            return Success.Item1;
        }

        /// <summary>
        /// Exports the project picked from the list, not the open one, so it runs even when no
        /// project is open, and it returns true once the transfer call completes; a failed export
        /// shows its message.
        /// </summary>
        public async Task<bool> exportMobileAce() {

            var dataEntryFolder = getFolderIdn();
            if (dataEntryFolder == null) { return false; }

            IList<string> ProjectNames = getProjectNames();
            var project = UiFormsMain.InvokeBasicSelector("Select Project", "Projects", ProjectNames);
            if (project == null) { return false; }

            var options = getTransferOptions();
            var (ok, message) = await new vmExport().AsyncExportToAndroid(_ActiveCompanyId, options, dataEntryFolder.Name, project, null);
            if (!ok) MessageBox.Show(message, "Error", MessageBoxButtons.OK);

            return true;
        }

        /// <summary>
        /// Result is the exported table count from Stats.Item2. It is null when the folder or file
        /// dialog is cancelled and 0 when the export throws; the splash screen is hidden on both
        /// paths.
        /// </summary>
        private async Task<int?> exportTablesToCsv() {

            IdName dataEntryFolder = getFolderIdn();
            if (dataEntryFolder == null) { return null; }

            var path = Settings.Default.LastCsvExportFolder;
            var initialText = _projectmanager._data.ProjectName + "-tables";
            (string path, string filename)? result = getWriteFilename(path, initialText);
            // getWriteFilename returns null on cancel, so result?.filename is null in that case
            // and nothing is exported.
            if (result?.filename == null) { return null; }

            var options = getTransferOptions();

            try {
                SplashScreenHandler.Show("Exporting tables ...");

                var Stats = await new vmExport().ExportEntireLexicon(result?.filename, options, _ActiveCompanyId, dataEntryFolder.Name, null);
                var tblcnt = Stats?.Item2;

                SplashScreenHandler.Hide();
                // The chosen folder is remembered only after ExportEntireLexicon returns without
                // throwing.
                Settings.Default.LastCsvExportFolder = result?.path;
                return tblcnt;

            } catch (Exception e) {
                ErrorHandler.LogError(e);
                SplashScreenHandler.Hide();
                return 0;
            }

        }

        /// <summary>
        /// Unlike the stands export, the project comes from a name list rather than the open
        /// project. The chosen name also becomes the default file name.
        /// </summary>
        private bool exportProjectToCsv() {
            IdName dataEntryFolder = getFolderIdn();
            if (dataEntryFolder == null) { return false; }

            IList<string> ProjectNames = getProjectNames();

            string projectName = null;
            projectName = UiFormsMain.InvokeBasicSelector("Select Project", "Projects", ProjectNames);
            if (projectName == null) { return false; }

            var path = Settings.Default.LastCsvExportFolder;
            (string path, string filename)? result = getWriteFilename(path, projectName);
            if (result?.filename == null) { return false; }

            var options = getTransferOptions();

            // Passes null where exportStandsToCsv passes the user's stand selection.
            bool succ = UiFormsMain.InvokeExporter(_ActiveCompanyId, options, result?.filename, dataEntryFolder.Name, projectName, null);
            if (succ) Settings.Default.LastCsvExportFolder = result?.path;

            return succ;
        }

        private bool exportStandsToCsv() {

            IdName dataEntryFolder = getFolderIdn();
            if (dataEntryFolder == null) { return false; }

            var activeStands = getAllStandIdns();
            // This test rejects both a null list and an empty one: null?.Count gives null, and
            // null > 0 is false.
            if (!(activeStands?.Count > 0)) return false;

            // The currently selected stands are handed to the dialog so they appear preselected.
            var selectedStandIds = getSelectedStandIds();

            var selectedStandsIdns = UiFormsMain.InvokeListMultiSelect("Select Stands to Export", "Stands",
                    activeStands, selectedStandIds, "OK", "CANCEL");
            if (!(selectedStandsIdns?.Count > 0)) return false;

            var path = Settings.Default.LastCsvExportFolder;
            string initialText = _projectmanager._data.ProjectName + "-stands";
            (string path, string filename)? result = getWriteFilename(path, initialText);
            if (result?.filename == null) { return false; }

            var options = getTransferOptions();

            // Uses the open project's name, not a name picked from a list.
            var projectName = _projectmanager?._data.ProjectName;
            bool succ =  UiFormsMain.InvokeExporter(_ActiveCompanyId, options, result?.filename, dataEntryFolder.Name, projectName, selectedStandsIdns);
            if (succ) Settings.Default.LastCsvExportFolder = result?.path;

            return succ;
        }
        
        // ********************************************
        // exporting helpers
        // ********************************************

        private string getExportFolder(String path) {

            // Resolution order: a path ending in "EXPORT" (any case) that exists is used directly
            // if writable. Otherwise "\Export" is appended, so "C:\App" becomes "C:\App\Export".
            // That folder is used if it exists and is writable, or created if it is missing. Null
            // means no usable folder.
            if (path == null) { return null; }

            // if this is an export folder
            if (path.ToUpper().EndsWith("EXPORT") && Directory.Exists(path)) {
                if (!Helper.hasWriteAccessToFolder(path)) { return null; }
                return path;
            }

            // does an 'export' folder exist
            path += "\\Export";
            if (Directory.Exists(path)) {
                if (!Helper.hasWriteAccessToFolder(path)) { return null; }
                return path;
            }

            // A freshly created folder is returned without a write-access check; a failed create
            // gives null.
            try { Directory.CreateDirectory(path); } catch (Exception) { return null; }

            return path;
        }

        /// <summary>
        /// Tries lastpath first, then an Export folder under the program's startup path, then one
        /// under the roaming AppData SuperACE22 folder. Returns null when none is writable.
        /// </summary>
        private string getWritableDirectory(String lastpath) {

            if (Helper.hasWriteAccessToFolder(lastpath)) { return lastpath; }

            var path = Application.StartupPath;
            var epath = getExportFolder(path);
            if (epath != null) { return epath; }
 
            path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SuperACE22";
            epath = getExportFolder(path);
            if (epath != null) { return epath; }

            return null;
        }

       
        // getWriteFilename
        // Lets user search for folder and type in new file name
        // Returns tuple of full path and filename
        private (string path, string filename)? getWriteFilename(string path, string initstring) {

            // apath goes to the dialog by ref, so the folder the user navigates to comes back in
            // it and is returned alongside the chosen file name.
            var apath = String.Copy(path);
            var filename = initstring;
            filename = UiFormsMain.InvokeFileSelector("SuperACE 2024 Exporter", "Specify export name and location", 
                filename, ref apath, true, "Csv files (*.csv)|*.csv|All files (*.*)|*.*", ".csv");
            // A null file name means the user cancelled the dialog.
            if (filename == null) return null;

            return (apath, filename);
        }
        
    }
}
