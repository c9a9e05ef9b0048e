/*
 * Imports a handheld data file as a new or merged project in the current folder. The form starts
 * one of two ways: the user browses the PC for a file, or the data file is pulled from the
 * handheld on a worker thread. In both cases _filename is set and processProjectName opens the
 * file, reads its project name and settles any clash with existing project names. The three combo
 * boxes choose shadow tables, and each choice is written into the shadow sets that _options
 * carries. The import button runs vmImport.ImportProject, stores its first value in Result and
 * closes the form. The _amworking flag makes the event handlers ignore events while loading or
 * importing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using System.Linq;
using BllImport;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using DbAccess;
using BllShadow;
using DTOs;
using Db_Two2;
using UiForms;
using DevExCommon;
using BllExport;
using System.IO;
using DevExpress.XtraEditors;

namespace IxteTro {
    //
    // --------------------------------------------------------------------------------------------------------------------
    //
    public partial class ImportPocketEasyForm : EmptyFormsBase {

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        public int? Result { get; set; }
        /// <summary>
        /// Starting folder for the file dialog. After each successful browse it becomes the folder
        /// of the chosen file.
        /// </summary>
        public string _ProjectPath { get; set; }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private CompanyFolder _folder;
        private readonly ShadowManager _shadower = new ShadowManager();
        private ShadowSetForData _dss;
        private ShadowSetForRule _rss;
        private int _companyId;
        private int? _currentFolderId;
        private string _currentFolderName;
        private bool _fromPC;
        private TransferOptions _options;
        /// <summary>
        /// For each shadowed object kind, the id/name pairs read when its combo box was loaded. The
        /// selection handler uses them to turn the shown table name back into an id.
        /// </summary>
        private readonly Dictionary<ShadowedObject?, List<IdName>> _idns = new Dictionary<ShadowedObject?, List<IdName>>();
        private IList<string> _projects;
        private string _filename;          // PC file
        private string _projectname;       // PC project to process (if multiple)
        private string _filespec;          // filename field on the handheld (from PC Config)
        /// <summary>
        /// Connection used to pull the data file from the handheld. It is disconnected whenever the
        /// form closes, on either start path.
        /// </summary>
        private PocketTransfer _pocket = new PocketTransfer();
        /// <summary>
        /// Starts true so that handlers ignore events until a load path has finished. Both load
        /// paths set it back to false at their end.
        /// </summary>
        private bool _amworking = true;

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        public ImportPocketEasyForm() {
            InitializeComponent();
        }
 
        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        public ImportPocketEasyForm (int CompanyId, int? CurrentFolderId, string CurrentFolderName, IList<string> projects,
                                  bool fromPC, TransferOptions options, string projectpath, string importfile = "engmet.dat")
            {
            InitializeComponent();

            // Kept in _dbh, which the form's Dispose releases.
            _dbh = new DbHandler(Common.WhichDb.SuperAce22);
            // CurrentFolderId must not be null here, because the cast throws before any field is
            // assigned.
            _folder = _dbh._One8Handler.Folders.ReadOne((int)CurrentFolderId);
            
            _companyId = CompanyId;
            _currentFolderId = CurrentFolderId;
            _currentFolderName = CurrentFolderName;
            _fromPC = fromPC;
            _options = options;
            _ProjectPath = projectpath;
            _filespec = importfile;
            // Used later by genUniqueName to detect a project name that already exists.
            _projects = projects.toUpper();

            // The sets returned by ShallowCopy replace those on _options. So the objects that
            // SetProjectShadowSetEntry edits are the ones the import receives through _options.
            _dss = options?.datashadows.ShallowCopy();
            _rss = options?.ruleshadows.ShallowCopy();
            _options.datashadows = _dss;
            _options.ruleshadows = _rss;
        } 
        
        //
        // --------------------------------------------------------------------------------------------------------------------
        // Quit
        //
        private void btnOk_Click(object sender, EventArgs e) {
            shutdown();
        } 

        // 
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void shutdown() {
            // OK only when an import stored a value in Result. Closing without importing leaves
            // Result null, which gives Cancel.
            DialogResult = Result == null ? DialogResult.Cancel : DialogResult.OK;
            Close();
        } 
        
        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private async void ImportPocketEasyForm_Load (object sender, EventArgs e) {

            // special stuff if on PC
            if (_fromPC) {
                initLoadFromPC();
            }
            // special stuff if on handheld
            else {
                // Awaited so that _amworking stays true until the handheld pull and the combo
                // loading are done.
                await asyncInitLoadFromDevice();
            }
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        // told by caller that will import from PC
        //
        private void initLoadFromPC() {
            _amworking = true;
            tbFilename.Text = null;
            _filename = null;
            loadComboBoxes();
            manageImportButton();
            _amworking = false;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        // told by caller that will import from Pocket Easy
        //
        private async Task<bool> asyncInitLoadFromDevice() {
            _amworking = true;

            rtbStatus.Text = "Attempting connection to handheld";
            SplashScreenHandler.Show("Connecting ...");
            // Task.Run keeps the UI responsive during the pull. pullDatafile sets _filename on the
            // worker thread before the await resumes.
            var connection = await Task.Run(() => pullDatafile());
            SplashScreenHandler.Hide();
            // On failure, the second tuple item is shown as the error text.
            rtbStatus.Text = connection.Item1 ? "Connected" : connection.Item2;
            // Runs after both success and failure, so the file panel is always locked in device
            // mode.
            turnOffFilenameMessaging();

            // process
            loadComboBoxes();
            // After a failed pull _filename is still null, so the import button stays disabled.
            manageImportButton();
            // Only a connection that brought a file has one to process; after a failed connection
            // the status keeps the connection's message and there is no project to import.
            if (connection.Item1) {
                _projectname = processProjectName(_filename);
            }
            _amworking = false;
            // The result is always true; the Load handler only awaits it.
            return true;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void turnOffFilenameMessaging() {
            lblFilename.Visible = false;
            btnBrowseData.Visible = false;
            tbFilename.Text = "POCKET SUPEREASY CONNECTION SYSTEM";
            tbFilename.ReadOnly = true;
            pnlFilename.Enabled = false;
        }

        // 
        // --------------------------------------------------------------------------------------------------------------------
        //
        private (bool,string) pullDatafile() {
            // The first item reports success. On failure the pair is returned as is, so its text
            // becomes the status message. On success the text is kept as the file to process.
            var retrieved = _pocket.RetrieveHandheldData();
            if (!retrieved.Item1) {
                return retrieved;
            }
            _filename = retrieved.Item2;
            return (true, _filename);
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void ImportPocketEasyForm_FormClosing(object sender, FormClosingEventArgs e) {
            _pocket.Disconnect();
            // Set here as well as in shutdown, because closing from the title bar does not pass
            // through shutdown.
            DialogResult = Result == null ? DialogResult.Cancel : DialogResult.OK;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void ImportPocketEasyForm_Shown(object sender, EventArgs e) {
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void loadComboBoxes() {
            _amworking = true;

            // load dropdowns (data/rules switches off SM state in Tag property)
            loadTablenameComboBox(SpeciesTableNameComboBoxEdit, ShadowedObject.TreeSpecies);
            // Each call stamps its ShadowedObject into the combo's Tag, which the selection
            // handler reads back.
            loadTablenameComboBox(SortsTableNameComboBoxEdit, ShadowedObject.LogSort);
            loadTablenameComboBox(GradesTableNameComboBoxEdit, ShadowedObject.LogGrade);

            // setup handlers
            setupHandlers();
            _amworking = false;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void setupHandlers() {
            SpeciesTableNameComboBoxEdit.SelectedIndexChanged += cbeTableName_SelectedIndexChanged;
            SortsTableNameComboBoxEdit.SelectedIndexChanged += cbeTableName_SelectedIndexChanged;
            GradesTableNameComboBoxEdit.SelectedIndexChanged += cbeTableName_SelectedIndexChanged;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        // allow tag to set or read the shadow type (cbe.tag == ShadowedObject)
        //
        private void loadTablenameComboBox(ComboBoxEdit cbe, ShadowedObject? tag = null) {

            // get the selection object and select type
            if (tag != null) {
                // A given tag is stored on the combo. With no tag, the one stored earlier is
                // reused, so a combo can be reloaded by passing only the combo.
                cbe.Tag = tag;
            } else {
                tag = cbe.Tag as ShadowedObject?;
            }
            if (tag == null) {
                // A combo that was never tagged is left untouched.
                return;
            }
            var sot = (ShadowedObject)tag;

            // load dropdown
            cbe.Properties.Items.Clear();
            // These names only fill the dropdown. The ids come from the separate id/name read
            // below.
            var tableNames = _shadower.ReadTableNamesForShadow(_dbforms, _folder.Id, sot);
            if (tableNames?.Count > 0) {
                cbe.Properties.Items.AddRange(tableNames);
            }

            // read the id/name pairs and select the current shadow (or the first one)
            var idNames = _shadower.ReadTableIdNamesForShadow(_dbforms, _folder.Id, sot);
            // Stored even when the list is empty, replacing any earlier pairs for this kind.
            _idns[tag] = idNames;
            if (!(idNames?.Count > 0)) {
                return;
            }
            // Shows the table currently chosen in the shadow sets, or else the first pair. For
            // example, with no LogGrade entry in either set, the name of idNames[0] is shown.
            var shadowname = _shadower.GetShadowFromShadowSet(_dbforms, _rss, _dss, sot)??idNames[0];
            cbe.Text = shadowname?.Name;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        // change shadows
        //
        private void cbeTableName_SelectedIndexChanged(object sender, EventArgs e) {
            // Ignores selection changes raised while loading, browsing or importing.
            if (_amworking) {
                return;
            }

            // validate combo ok
            if (!(sender is ComboBoxEdit cbe)) return;
            if (!(cbe.Tag is ShadowedObject sot)) return;

            // find id
            var id1 = this._idns[sot].FirstOrDefault(x => x.Name == cbe.Text)?.Id;
            if (id1 is null) {
                return;
            }
            var id = (int)id1;

            // set shadow
            var oldamworking = _amworking;
            // The flag is raised while the entry is written and then restored to its earlier
            // value, which is false on this path.
            _amworking = true;
            _shadower.SetProjectShadowSetEntry(_dss, _rss, sot, id);
            _amworking = oldamworking;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void btnBrowseData_Click(object sender, EventArgs e) {
            if (!(sender is Button)) {
                return;
            }
            // Blocks browsing during loading or an import.
            if (_amworking) {
                return;
            }

            _amworking = true;
            rtbStatus.Clear();

            // process
            var chosenFile = dlgFileOpen.GetFileName(_ProjectPath, "Dat files (*.dat)|*.dat|All files (*.*)|*.*");
            // A null result leaves the earlier file, project name and button state as they were.
            if (chosenFile != null) {
                tbFilename.Text = chosenFile;
                _filename = chosenFile;
                // The next browse starts in this folder.
                _ProjectPath = Path.GetDirectoryName(chosenFile);
                manageImportButton();
                // This may ask the user to rename or combine. If it returns null, the button stays
                // enabled, but import then returns null without importing.
                _projectname = processProjectName(_filename);
            }
            _amworking = false;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void manageImportButton() {
            // Enabled only when _filename is non-null and non-empty.
            btnImportProject.Enabled = _filename?.Length > 0;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        // import based off control input
        //
        private async void btnImportProject_Click(object sender, EventArgs e) {

            // should be protected from needing this...
            if (_amworking) {
                // Guards against a second click while an import or a load is running.
                return;
            }

            // do the import
            _amworking = true;
            rtbStatus.Clear();
            var imported = await import();
            // Result gets the first returned value, or null when import returned null. shutdown
            // bases the dialog result on it.
            Result = imported?.Item1;
            var message = imported == null ? "Copied file to PC; but unspecified failure with data import." :
                                $"Wrote imported data and inserted total of {imported?.Item2} rows.";
            _amworking = false;

            // show output message, and exit
            var caption = imported?.Item2 == null ? "ERROR" : "SUCCESS";
            rtbStatus.Text = message;
            MessageBox.Show(message, caption);
            // The form closes after the message box is dismissed, whatever the outcome.
            shutdown();
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        // only process if we have a correct file
        //
        private async Task<Tuple<int?, int?>> import() {

            // do some basic filename validation
            if (_projectname == null) {
                // _projectname is null when the file was missing, the connection failed, the
                // master rows were unusable or no file was chosen.
                return null;
            }

            // add in the pick of whether skip dups or overwrite on demand
            _options.SkipDuplicates = rbSkip.Checked;

            // do the import
            Tuple<int?, int?> rtn = null;
            // Marquee mode runs for the whole await, because the importer reports no count.
            turnOnProgressBar();
            try {
                var importer = new vmImport();
                // rtbStatus is passed in so the importer can write its own progress text.
                rtn = await importer.ImportProject(_companyId, _currentFolderId, _options, _currentFolderName, _projectname, _filename, rtbStatus, ImportFrom.POCKETEASY);
            } catch (Exception ex) {
                // The exception is not rethrown. rtn stays null, so the caller reports failure and
                // replaces this status text with its own message.
                var qq = ErrorHandler.BuildErrorMessage(ex, "Failed import. Tables do not match.");
                rtbStatus.Text = qq;
            }
            turnOffProgressBar();

            // do a little post import work
            if (rtn?.Item2 > 0) {
                afterImport();
            }
            return rtn;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private string processProjectName(string fullfilename) {

            // validate the file is found
            if (findDatafile(fullfilename) == null) {
                // findDatafile has already written its own status message.
                return null;
            }

            // compute database name
            if (!setDb(fullfilename)) {
                rtbStatus.Text = "Error. Could not connect to database system.";
                return null;
            }

            // get the project name
            string fileProjectName = null;
            using (var dbh = new DbHandler()) {

                // get project name
                var masterRows = dbh._PocketEasyHandler.P_Master.ParsedRows();
                // An empty master table means the file is not usable.
                if (masterRows.Count <= 0) {
                    rtbStatus.Text = "Error. File could not be read. Invalid data format.";
                    return null;
                }
                // Only the first master row supplies the project name.
                fileProjectName = masterRows[0].Project;
                if (fileProjectName == null) {
                    rtbStatus.Text = "Error. Did not find project name in project master.";
                    return null;
                }
            }

            // duplicate name test
            var uniqueName = Common.Helper.genUniqueName(_projects, fileProjectName);
            string projectname = uniqueName;
            // Hidden first, so that a new file without a clash does not show a panel left over
            // from an earlier file.
            pnlDuplicates.Visible = false;
            if (!uniqueName.Equals(fileProjectName)) {
                var rename = UiFormsMain.InvokeBasicOkCancel("Duplicate name", "Project exists. Rename or Combine?", "Rename", "Combine");
                // Rename imports under the unique name as a separate project. Combine keeps the
                // file's name and sets AmMerging, which makes the duplicate choice visible. With
                // no clash, AmMerging keeps whatever value the options arrived with.
                projectname = rename ? uniqueName : fileProjectName;
                _options.AmMerging = rename ? false : true;     // prompting user for preference on skip dups or not

                // show the switch only when user picks Combine
                pnlDuplicates.Visible = rename ? false : true; 
            }

            // update dlg, and return
            rtbStatus.Text = "Will import project " + projectname;
            return projectname;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private bool afterImport() {
            return true;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private string findDatafile(string fullfilename) {

            // check from pre-computed var
            if (File.Exists(fullfilename)) {
                return fullfilename;
            }

            // error msg
            rtbStatus.Text = "Could not find data file to process";
            return null;
        }
        
        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private bool setDb (string filename) {
            // this won't change the Dbforms
            return DbHandler.SetDbConnection(Common.WhichDb.PocketEasy, null, filename);
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void turnOnProgressBar() {
            // An animated marquee shows activity with no known total.
            pbProgress.Style = ProgressBarStyle.Marquee;
            pbProgress.MarqueeAnimationSpeed = 10;
        }

        //
        // --------------------------------------------------------------------------------------------------------------------
        //
        private void turnOffProgressBar() {
            pbProgress.Style = ProgressBarStyle.Blocks;
            pbProgress.MarqueeAnimationSpeed = 0;
            // Resetting to zero clears any marquee leftover when the bar returns to blocks.
            pbProgress.Value = 0;
        }
    }
}
