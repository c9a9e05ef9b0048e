/*
 * Links the rows of a GIS link file to the stands of a chosen project and writes results both
 * ways. Loading reads the file's header and body through the GisIn handler, and any column holding
 * "^Y" in some row becomes a buffer column. After a project is picked, the user maps GIS columns
 * to inventory key parts and buffer columns to stand names. Match then builds string keys on both
 * sides and fills the matched and unmatched collections. Depending on the checked options, Process
 * updates matched stands, creates stands for unmatched GIS rows and writes a CSV of computed
 * species figures. Process reads the results of the last Match, so Match must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Db_Two2;
using DbAccess;
using BllCompute;
using DevExpress.XtraEditors;
using BllRead;
using DTOs;
using BllShadow;
using BllEdit;
using UiForms;
using DbDrivers;
using BllCrud;
using DevExCommon;
using System.IO;
using ObneBex;
using Db_GisIn;
using DevExpress.XtraPrinting;

namespace IxteTro
{
    /// <summary>
    /// Form whose fields below hold the state shared between loading, matching and processing.
    /// </summary>
    public class GisForm : EmptyFormsBase
    {
        //form controls
        private int _projectid;
        private Flags _ProjectFlags;
        private IList<IdName> _projects;
        private ISync _sync;
        private string _path;
        private string _srcfilename;
        private OptionsCompute _options;

        // other
        private string[] _gisColumns;
        /// <summary>
        /// Upper-cased names of the buffer columns, in the order they were first seen holding "^Y";
        /// this order sets their default priorities.
        /// </summary>
        private string[] _gisBufferColumns;
        private int _rawCount;

        /// <summary>
        /// Project that was selected when Process was clicked; compared with _projectid to decide
        /// whether to switch projects for output and whether to raise the project flags.
        /// </summary>
        private int _workingPid;
        /// <summary>
        /// Stands of the selected project, loaded by doMatch and read again by Process to update
        /// stands and package output.
        /// </summary>
        private List<DataStandMain> _stands;
        /// <summary>
        /// Maps each key built by buildSuperAceKey to its stand id; null after two stands produced
        /// the same key.
        /// </summary>
        private Dictionary<string, int> _superAceKeys;
        /// <summary>
        /// Result tables for the three tabs, rebuilt on each Match.
        /// </summary>
        private DataTable _dtMatched;
        private DataTable _dtUnmatchedGis;
        private DataTable _dtUnmatchedStands;

        /// <summary>
        /// Counts from the last Process run, shown by publishProcessSummary and passed to
        /// postProcess.
        /// </summary>
        private int _updated;
        private int _created;

        //buffer logic
        private const string HatY = "^Y";

        //placeholders
        private int? _colState;
        /// <summary>
        /// _colState and this field hold the GIS column indexes mapped to "State" and "County", or
        /// null when unmapped; btnProcess_Click sets them before touchStand and createStand read
        /// them.
        /// </summary>
        private int? _colCounty;

        /// <summary>
        /// Parameterless constructor only builds the controls; it sets none of the project, options
        /// or sync fields.
        /// </summary>
        public GisForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores what the form works with; flags is returned by the Flags override and updated by
        /// postProcess and the name validator.
        /// </summary>
        public GisForm(int ProjectId, IList<IdName> projects, OptionsCompute options, ISync sync, Flags flags, string path, string srcfilename)
        {
            InitializeComponent();
            // Handler kept for the form's lifetime; packageStandForGis passes it to the compute
            // project, and Dispose releases it.
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _projectid = ProjectId;
            _projects = projects;
            _options = options;
            _sync = sync;
            _path = path;
            _srcfilename = srcfilename;
            _ProjectFlags = flags;
        }

        /// <summary>
        /// These overrides only expose the constructor arguments; no project record is supplied.
        /// </summary>
        public override int? _Id { get { return _projectid; } }
        public override DataProjectMain dbProject { get { return null; } }
        public override Flags Flags { get { return _ProjectFlags; } }

        // core processes
        BllReader _reader = new BllReader();
        ShadowManager _shadower = new ShadowManager();
        Editor _editor = new Editor();
        Crudder _crudder = new Crudder();

        /// <summary>
        /// True while the form loads, so lbProject_SelectedIndexChanged ignores selection changes
        /// raised while lbProject is being filled.
        /// </summary>
        private bool _amLoading = true;
        /// <summary>
        /// Lists behind bndMatches and bndBuffers; the grids edit their inv and priority values in
        /// place, and the code reads them back through the binding sources' DataSource.
        /// </summary>
        private List<GisData> _srcMatch = new List<GisData>();
        private List<GisData> _srcBuffers = new List<GisData>();

        /// <summary>
        /// Hides the grids and tabs until a project is selected, fills the project list, then loads
        /// the link file; on failure it shows a message and closes the form.
        /// </summary>
        private void GisForm_Load(object sender, EventArgs e)
        {
            _amLoading = true;
            gcMatch.Visible = false;
            gcBuffer.Visible = false;
            tabData.Visible = false;
            Helper.loadList(lbProject, _projects.ToArray());
            if (!loadGisLinkFile(_srcfilename))
            {
                // An exception thrown here would reach only the application's handler, so the
                // form tells the user itself and closes.
                ErrorHandler.ShowMessage("Could not load data from link file " + _srcfilename + "\nPlease check file and try again.");
                Close();
                return;
            }
            _amLoading = false;
        }

        /// <summary>
        /// Reports OK when anything marked the project changed; otherwise keeps the result already
        /// set, such as Cancel from btnExit.
        /// </summary>
        private void GisForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult = (_ProjectFlags.Changed) ? System.Windows.Forms.DialogResult.OK : this.DialogResult;
        }

        /// <summary>
        /// Shows the error with its details, then sets DialogResult to None so no result is
        /// reported for the failed save.
        /// </summary>
        private void HandleExceptionOnSaveChanges(string exceptionMessage, string exceptiondetails)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(exceptionMessage + "\n\r" + exceptiondetails, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Accepts only letters, digits, hyphens and whitespace. Empty text cancels validation
        /// without an error message, and any accepted text, even empty, sets the project's Changed
        /// flag.
        /// </summary>
        private void ProjectNameTextBoxEdit_Validating(object sender, CancelEventArgs e)
        {
            //Invalido Characters are
            //<, >, *, %, &, :, \, /, +
            TextEdit editor = sender as TextEdit;
            // A single character outside this class anywhere in the text fails validation; for
            // example, "Tract_1" fails on the underscore.
            Regex pattern = new Regex(@"[^a-zA-Z0-9-\s]");
            if (pattern.IsMatch(editor.Text))
            {
                e.Cancel = true;
                dxErrorProvider1.SetError(editor, "Invalid character was entered");
            }
            else
            {
                e.Cancel = string.IsNullOrEmpty(editor.Text);
                dxErrorProvider1.SetError(editor, string.Empty);
                _ProjectFlags.Changed = true;
            }
        }

        /// <summary>
        /// Returns false when the file has no header or no body rows.
        /// </summary>
        private bool loadGisLinkFile(string filename)
        {
            // Points the GisIn connection at this file; btnMatch_Click and btnProcess_Click later
            // open WhichDb.GisIn handlers without a file name and so read the same file.
            DbHandler.SetDbConnection(WhichDb.GisIn, null, filename);
            using (DbHandler dbh = new DbHandler(WhichDb.GisIn))
            {
                GisInHandler gi = dbh._GisInHandler;
                // The "!= true" form makes a null handler, a null header and a zero length all
                // fail the test.
                if (gi?.GisHeader?.Length > 0 != true)
                {
                    return false;
                }
                if (gi?.GisBody?.Count > 0 != true)
                {
                    return false;
                }
                int Columns = dbh._GisInHandler.GisHeader.Length;
                // Header names are upper-cased so lookups such as "ACRE" and "FIFVKEY" match
                // whatever case the file uses.
                _gisColumns = dbh._GisInHandler.GisHeader.Select(x => x.ToUpper()).ToArray(); ;
                // Must follow the line above, because findAnyHatColumns maps indexes to names
                // through _gisColumns.
                _gisBufferColumns = findAnyHatColumns(dbh._GisInHandler);
                publishLoadSummary();
                return true;
            }
        }

        private void publishLoadSummary()
        {
            string msg;
            msg = $"{(_gisColumns?.Length ?? 0)} total columns found\n";
            msg += $"{(_gisBufferColumns?.Length ?? 0)} buffer columns found\n";
            rtbSummary.AppendText(msg);
        }

        /// <summary>
        /// Scans every body cell for the exact value "^Y" and keeps each column index once, in
        /// first-seen order. Example: row 0 has "^Y" at index 7 and row 1 has it at 5 and 7, giving
        /// indexes 7 then 5, which loadBufferView turns into priorities 1 and 2.
        /// </summary>
        private string[] findAnyHatColumns(GisInHandler gh)
        {
            List<int> indexes = new List<int>();
            foreach (string[] values in gh.GisBody)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] != HatY) continue;
                    if (indexes.Contains(i)) continue;
                    indexes.Add(i);
                }
            }
            return indexes.Select(x => _gisColumns[x]).ToArray();
        }

        /// <summary>
        /// Rebuilds both mapping grids for the newly selected project; assignments made earlier in
        /// the grids are dropped.
        /// </summary>
        private void lbProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_amLoading) return;
            // ACRE is required because acres for matched, unmatched and created stands are read
            // from it.
            if (!_gisColumns.Contains("ACRE"))
            {
                ErrorHandler.ShowMessage("No ACRE column defined in Link file. Cannot process.");
                return;
            }
            gcMatch.Visible = true;
            gcBuffer.Visible = true;
            tabData.Visible = false;

            loadMatchView();
            loadBufferView();
            loadInplaceEditors();

            rtbSummary.Text = "";
            publishLoadSummary();
        }

        private void loadMatchView()
        {
            if (bndMatches.DataSource != null)
            {
                bndMatches.Clear();
            }
            // Offers every column that is neither a buffer column nor one of _gisExcludes; the
            // comparison is exact on the upper-cased names.
            List<string> columns = _gisColumns.Except(_gisBufferColumns).Except(_gisExcludes).ToList();
            _srcMatch = columns.Select(x => new GisData() { gis = x }).ToList();
            bndMatches.DataSource = _srcMatch;
        }

        private void loadBufferView()
        {
            if (bndBuffers.DataSource != null)
            {
                bndBuffers.Clear();
            }
            if (_gisBufferColumns.Length == 0) return;

            // Default priority is the position in _gisBufferColumns plus one, so the first buffer
            // column found has priority 1.
            _srcBuffers = _gisBufferColumns.Select((x, index) => new GisData() { gis = x, priority = index + 1 }).ToList();
            bndBuffers.DataSource = _srcBuffers;
        }

        /// <summary>
        /// Fills the combo box choices used by the grids' inventory and priority columns.
        /// </summary>
        private void loadInplaceEditors()
        {
            //match editor
            repCbeMatchInv.Items.Clear();
            // State and County are offered even though MatchMatrix ignores them; btnProcess_Click
            // looks them up through getMatchedColumnNumber to update or fill in stand state and
            // county.
            repCbeMatchInv.Items.AddRange(_saColumns);

            //buffer
            if (_gisBufferColumns.Length == 0) return;

            //buffer priority
            List<int> bprios = _gisBufferColumns.Select((x, index) => index + 1).ToList();
            // Priority choices run from 1 to the number of buffer columns, for example 1, 2 and 3
            // for three buffer columns.
            repCbeBufferPrio.Items.Clear();
            repCbeBufferPrio.Items.AddRange(bprios);
        }

        /// <summary>
        /// Validates the mappings, loads the project's stands, matches them against the GIS rows
        /// and shows the three result tables with a summary.
        /// </summary>
        private void btnMatch_Click(object sender, EventArgs e)
        {
            MatchMatrix m = getMatchMatrix();
            if (m == null) return;
            // Runs only after getMatchMatrix succeeds; when that returns null it has already shown
            // its own message.
            if (!isBufferDataOk()) return;

            using (DbHandler dbh = new DbHandler(WhichDb.GisIn))
            {
                GisInHandler gh = dbh._GisInHandler;
                // On failure the grids keep the tables from the previous Match.
                if (!doMatch(m, gh)) return;
                buildData(m, gh);
            }

            //final data presentation
            assignTableToGrid(_dtMatched, dgMatched, m);
            assignTableToGrid(_dtUnmatchedGis, dgUnmatchedGis, m);
            assignTableToGrid(_dtUnmatchedStands, dgUnmacthedInv, m);

            tabData.Visible = true;
            publishMatchSummary();
        }

        private void publishMatchSummary()
        {
            string msg = $"{_rawCount} rows read\n";
            // Counts GIS rows that matched, not stands, so several rows matched to one stand each
            // count.
            msg += $"{(_matchedToGis?.Keys?.Count ?? 0)} rows matched\n";
            msg += $"{(_unmatchedGis?.Count ?? 0)} GIS rows unmatched\n";
            msg += $"{(_unmatchedSids?.Count ?? 0)} FI stands unmatched\n";
            rtbSummary.AppendText(msg);
        }

        /// <summary>
        /// Builds the GIS column index for each key part from the match grid, or returns null after
        /// telling the user what is wrong.
        /// </summary>
        private MatchMatrix getMatchMatrix()
        {
            List<GisData> lstMatched = bndMatches.DataSource as List<GisData>;
            if (lstMatched?.Count > 0 != true)
            {
                ErrorHandler.ShowMessage("No match data to work with. Please select project or reload GIS link file");
                return null;
            }
            // Inventory names that count as key parts for the check below.
            string[] matchColumns =
            {
                   "Township"
                   , "Range"
                   , "Section"
                   , "TractName"
                   , "StandName"
            };
            // At least one row must map to a key part; State or County alone is not enough.
            if (!lstMatched.Any(x => matchColumns.Contains(x.inv)))
            {
                ErrorHandler.ShowMessage("Please assign usable match columns before requesting match");
                return null;
            }
            MatchMatrix m = new MatchMatrix();
            foreach (GisData x in lstMatched)
            {
                // Returns -1 when the GIS name is not among the header names.
                int colNum = getColumnNumber(x.gis);
                bool ok = m.set(x.inv, colNum);
                // set returns true for entries whose inventory name is not a key part, including
                // unassigned ones, so only a second column for the same key part stops the loop
                // here.
                if (ok) continue;  //no duplicates     
                ErrorHandler.ShowMessage("Duplicate GIS columns assigned to same INV column: " + x.inv);
                return null;
            }
            return m;
        }

        /// <summary>
        /// Returns true when every buffer entry has an inventory name or there are no entries;
        /// otherwise it asks the user.
        /// </summary>
        private bool isBufferDataOk()
        {
            List<GisData> lstBufs = bndBuffers.DataSource as List<GisData>;
            bool isOk = true;
            if (lstBufs?.Any(x => string.IsNullOrEmpty(x.inv)) == true) isOk = false;
            // Buffer entries with no inventory name only ask for confirmation. Going on anyway
            // makes isBufferRow skip those entries.
            return (isOk) ? true : UiFormsMain.InvokeBasicOkCancel("Confirm option", "Buffer data not fully defined\nOK to continue?");
        }

        /// <summary>
        /// Returns false without a message when no project is selected.
        /// </summary>
        private bool doMatch(MatchMatrix m, GisInHandler gh)
        {
            int? projectId = Helper.getSelectedId(lbProject);
            if (projectId == null) return false;
            // Reloaded on every Match, so the next Match sees stands created or changed since.
            _stands = _dbforms.Stands.GetFromParent(projectId.Value).ToList();
            return matchData(m, gh);
        }

        //counters
        private Dictionary<int, Matched> _matchedToGis = new Dictionary<int, Matched>();
        /// <summary>
        /// Holds matched entries by key, one per stand, with acres summed over all GIS rows sharing
        /// that key; _matchedToGis holds one entry per matched GIS row index with that row's own
        /// acres.
        /// </summary>
        private Dictionary<string, Matched> _matchedToKeys = new Dictionary<string, Matched>();
        /// <summary>
        /// Body-row indexes that found no stand, and ids of stands that no GIS row matched.
        /// </summary>
        private List<int> _unmatchedGis = new List<int>();
        private List<int> _unmatchedSids = new List<int>();

        /// <summary>
        /// Inventory names offered in the match grid; the first five are the key parts MatchMatrix
        /// knows.
        /// </summary>
        private string[] _saColumns = { "Township", "Range", "Section", "TractName", "StandName", "State", "County" };
        /// <summary>
        /// Columns kept out of the match grid; ACRE and FIFVKEY are instead added to every result
        /// table as fixed columns.
        /// </summary>
        private string[] _gisExcludes = { "AREA", "PERIMETER", "FIFVKEY", "ACRE" };
        /// <summary>
        /// Output header: these six names, then each species name below repeated once per species
        /// with its 0-based index appended.
        /// </summary>
        private string[] _gisHdr_Core = { "FIFVKEY", "FITOWNSHIP", "FIRANGE", "FISECTION", "FITYPE", "FIFITYPE" };
        private string[] _gisHdr_Spcs = { "FISPECIES", "FIAGE", "FID4H", "FISITEIDX", "FINORM", "FITPA", "FILOGS", "FIBA", "FIGCUFT", "FINCUFT", "FIGBDFT", "FINBDFT" };

        /// <summary>
        /// Rebuilds the match state from scratch and returns false when no stand keys can be built,
        /// either because the project has no stands or because two stands share a key.
        /// </summary>
        private bool matchData(MatchMatrix m, GisInHandler gh)
        {
            _matchedToGis.Clear();
            _matchedToKeys.Clear();
            _unmatchedGis.Clear();

            // create lists of SuperAce rows, and unmatched SIDs
            _unmatchedSids = _stands.Select(x => x.Id).ToList();
            // All stand ids start as unmatched and are removed as GIS rows match them.
            _superAceKeys = buildSuperAceKeys(_stands, m);
            if (_superAceKeys?.Keys?.Count > 0 != true)
            {
                return false;
            }

            // Key example: with township "5", range "12" and section "3" mapped and tract and
            // stand name unmapped, the GIS key is "005:012:03::". A stand matches it only if its
            // Township, Range and Section are stored as "005", "012" and "03".
            List<string[]> gisRows = gh.GisBody;
            _rawCount = gisRows.Count;

            for (int i = 0; i < _rawCount; i++)
            {
                string[] row = gisRows[i];
                string bufferRowStandName = isBufferRow(row);
                // A buffer row uses the buffer's stand name in place of the stand name column.
                string key = bufferRowStandName != null ? buildGisKey(row, m, bufferRowStandName) : buildGisKey(row, m);
                bool found = _superAceKeys.ContainsKey(key);
                if (!found)
                {
                    _unmatchedGis.Add(i);
                    continue;
                }
                //matched
                Matched mkey = findOrAddMatchedEntry(i, key, bufferRowStandName, row);
                // Removing an id that is already gone does nothing, so several rows matching one
                // stand cause no problem.
                _unmatchedSids.Remove(mkey.sid);
            }
            return true;
        }

        /// <summary>
        /// Returns the upper-cased inventory name of the first buffer entry, by priority, whose
        /// column is non-empty in this row. Returns null when the row holds no "^Y" or no entry
        /// applies. Example: priority 1 "B1" is mapped to "smz" and priority 2 "B2" to "road"; a
        /// row empty in B1 but holding "^Y" in B2 returns "ROAD".
        /// </summary>
        private string isBufferRow(string[] row)
        {
            //first check if ^Y is even present
            bool present = row.Any(x => x == HatY);
            if (!present) return null;

            //now check the lookup, if nothing in list, bail
            List<GisData> lstBufs = bndBuffers.DataSource as List<GisData>;
            if (!(lstBufs?.Count > 0)) return null;

            //work them in priority order and find the first one that has data
            List<GisData> prioritized = lstBufs.OrderBy(x => x.priority).ToList();
            foreach (GisData item in prioritized)
            {
                int column = getColumnNumber(item.gis);
                // A buffer entry with no inventory name assigned is skipped. isBufferDataOk only
                // warns about this case and lets the user continue.
                if (string.IsNullOrEmpty(item.inv)) continue;
                if (!string.IsNullOrEmpty(row[column])) return item.inv.ToUpper();  //value is stand name
            }
            return null;
        }

        /// <summary>
        /// Fills the three result tables: matched rows with their own acres and buffer names,
        /// unmatched GIS rows with acres parsed from ACRE, and unmatched stands with only their key
        /// fields.
        /// </summary>
        private void buildData(MatchMatrix m, GisInHandler gh)
        {
            //get list of matched GIS rows
            List<string[]> gisData = gh.GisBody;

            // build from what we matched
            _dtMatched = buildBlankTable(m);
            foreach (KeyValuePair<int, Matched> x in _matchedToGis)
            {
                string[] row = gisData[x.Value.gis];
                double? acres = x.Value.acres;
                string bufferRowStandName = x.Value.buffer;
                _dtMatched.Rows.Add(buildRow(m, _dtMatched, row, bufferRowStandName, acres));
            }

            // build from what we didn't match
            _dtUnmatchedGis = buildBlankTable(m);
            foreach (int rowIndex in _unmatchedGis)
            {
                string[] row = gisData[rowIndex];
                int column = getColumnNumber("ACRE");
                double? acres = row[column]?.parse_d();
                _dtUnmatchedGis.Rows.Add(buildRow(m, _dtUnmatchedGis, row, null, acres));
            }
            _dtUnmatchedStands = buildBlankTable(m);
            foreach (int sid in _unmatchedSids)
            {
                // Every id in _unmatchedSids came from _stands, so Find locates each one.
                DataStandMain stand = _stands.Find(x => x.Id == sid);
                _dtUnmatchedStands.Rows.Add(buildRow(m, _dtUnmatchedStands, stand));
            }
        }

        private void assignTableToGrid(DataTable dt, DataGridView gv, MatchMatrix m)
        {
            // Sorting goes through the DefaultView, so the stored row order is unchanged.
            dt.DefaultView.Sort = buildSort(m);
            BindingSource bs = new BindingSource();
            bs.DataSource = dt;
            gv.DataSource = bs;
        }

        /// <summary>
        /// Runs the checked steps in order: update matched stands, save if any changed, create
        /// stands from unmatched GIS rows, then write the GIS file. The update and create steps run
        /// on worker threads.
        /// </summary>
        private async void btnProcess_Click(object sender, EventArgs e)
        {
            int? workpid = Helper.getSelectedId(lbProject);
            if (workpid == null) return;
            if (!okToProcess()) return;
            MatchMatrix matcher = getMatchMatrix();
            if (matcher == null) return;
            _updated = 0;
            _created = 0;
            int written = 0;
            _workingPid = workpid.Value;
            // Resolved here because touchStand and createStand index GIS rows with these values.
            _colState = getMatchedColumnNumber("State");
            _colCounty = getMatchedColumnNumber("County");
            using (DbHandler dbh = new DbHandler(WhichDb.GisIn))
            {
                GisInHandler gh = dbh._GisInHandler;
                int prev_Measured = _updated;
                int delta_Measued = await Task.Run(() => updateSuperAce(gh));
                _updated = prev_Measured + delta_Measued;
                // Saving happens only when at least one stand changed.
                if (_updated > 0) _dbforms.TrySave();

                int prev_Created = _created;
                // Creation works from _unmatchedGis as the last Match left it.
                int delta_Created = await Task.Run(() => createSuperAceStands(gh, matcher));
                _created = prev_Created + delta_Created;

                int prev_Written = written;
                // Writing reads _matchedToGis from the last Match, so stands created in the
                // previous step are not written.
                int delta_Written = await outputGisFile(gh);
                written = prev_Written + delta_Written;
            }
            publishProcessSummary(_updated, _created, written);
            postProcess(_updated, _created);
        }

        /// <summary>
        /// Raises the refresh, changed and recompute flags only when the processed project is the
        /// form's own project and at least one stand was updated or created.
        /// </summary>
        private void postProcess(int updated, int created)
        {
            if (_workingPid != _projectid) return;      //changed project id
            if ((updated + created) == 0) return;
            _ProjectFlags.RefreshDbData = true;
            _ProjectFlags.Changed = true;
            _ProjectFlags.RecomputeProject = true;
        }

        private void publishProcessSummary(int updated, int created, int written)
        {
            string msg = $"{updated} stands updated\n";
            msg += $"{created} new stands created\n";
            msg += $"{written} rows written to GIS file\n";
            rtbSummary.AppendText(msg);
        }

        private bool okToProcess()
        {
            // At least one of the three options must be checked.
            if (!(ckbGenGis.Checked || ckbGenInvFromMatched.Checked || ckbGenInvFromUnmatch.Checked))
            {
                ErrorHandler.ShowMessage("No processing options checked.\nPlease check an option to process.");
                return false;
            }
            if (ckbGenGis.Checked && string.IsNullOrEmpty(teGisOutputFile.Text))
            {
                ErrorHandler.ShowMessage("Please specify output file name to generate GIS data");
                return false;
            }
            // Asks the user only when GIS output is checked with zero species; otherwise returns
            // true.
            return (!ckbGenGis.Checked || nmrSpecies.Value > 0) || UiFormsMain.InvokeBasicOkCancel("Confirm option", "No species will be written to GIS\nOK to continue?");
        }

        /// <summary>
        /// Makes one call per matched key, so each stand is touched at most once however many GIS
        /// rows matched it.
        /// </summary>
        private int updateSuperAce(GisInHandler gh)
        {
            if (!ckbGenInvFromMatched.Checked) return 0;

            //iterate _matched_to_identifiers
            int updated = 0;
            foreach (KeyValuePair<string, Matched> row in _matchedToKeys)
            {
                DataStandMain stand = _stands.FirstOrDefault(x => x.Id == row.Value.sid);
                updated += touchStand(gh, stand, row.Value);
            }
            return updated;
        }

        /// <summary>
        /// Applies acres, state and county from the GIS data to the stand and returns 1 if any of
        /// them changed, otherwise 0. Acres come from the summed key entry, while state and county
        /// come from the first GIS row matched to that key.
        /// </summary>
        private int touchStand(GisInHandler gh, DataStandMain stand, Matched m_key)
        {
            if (stand == null) return 0;
            bool touched = false;
            string[] items = gh.GisBody[m_key.gis];
            // Both sides are compared as two-decimal strings, so a stand value of 12.349 and a GIS
            // total of 12.35 count as equal and nothing changes.
            string acres = m_key.acres?.ToString("F2");
            string grossAcres = stand.GrossGeographicAcres?.ToString("F2");
            // A null column index leaves the field alone; an empty cell still counts as a value.
            string state = (_colState != null) ? items[_colState.Value] : null;
            string county = (_colCounty != null) ? items[_colCounty.Value] : null;

            if (acres != null && acres != grossAcres)
            {
                stand.GrossGeographicAcres = acres.cvt_zd();
                touched = true;
            }
            if (state != null && state != stand.State)
            {
                stand.State = state;
                touched = true;
            }
            if (county != null && county != stand.County)
            {
                stand.County = county;
                touched = true;
            }
            return touched ? 1 : 0;
        }

        /// <summary>
        /// Creates one stand per unmatched GIS row when that option is checked, and returns the
        /// number of stands created.
        /// </summary>
        private int createSuperAceStands(GisInHandler gh, MatchMatrix m)
        {
            if (!ckbGenInvFromUnmatch.Checked) return 0;
            int created = 0;
            foreach (int index in _unmatchedGis)
            {
                created += createStand(gh, index, m);
            }
            return created;
        }

        private int createStand(GisInHandler gh, int raw_index, MatchMatrix m)
        {
            string[] data = gh.GisBody[raw_index];
            // Buffer rows get the buffer name as stand name and pass false for initAge with "GI";
            // other rows pass true with "TC".
            string buffname = isBufferRow(data);
            return (buffname == null)
                ? createStand(data, m, buffname, true, "TC")
                : createStand(data, m, buffname, false, "GI");
        }

        private int createStand(string[] data, MatchMatrix m, string buffname, bool initAge, string src)
        {
            // Pads the same way as buildGisKey, so the created stand's fields build the same key
            // this GIS row produced; for example, township "5" becomes "005" and section "3"
            // becomes "03".
            string townname = (m.township != null) ? data[m.township.Value].PadLeft(3, '0') : null;
            string rangename = (m.range != null) ? data[m.range.Value].PadLeft(3, '0') : null;
            string sectionname = (m.section != null) ? data[m.section.Value].PadLeft(2, '0') : null;
            string tractname = (m.tractname != null) ? data[m.tractname.Value] : null;
            string standname = buffname ?? ((m.standname != null) ? _editor.PadLeftIfNumeric(data[m.standname.Value], 4) : null);
            // Parsing and then formatting with two decimals rounds the acres, for example "10.456"
            // to "10.46".
            string acres = data[getColumnNumber("ACRE")]?.parse_d()?.ToString("F2");
            string state = (_colState != null) ? data[_colState.Value] : null;
            string county = (_colCounty != null) ? data[_colCounty.Value] : null;
            // A null result counts as not created.
            DataStandMain ds = _crudder.CreateNewStand(_dbforms, _workingPid, townname, rangename, sectionname, tractname, standname, acres.parse_d(), state, county, initAge, src);
            return (ds == null) ? 0 : 1;
        }

        /// <summary>
        /// When the processed project is not the form's project, switches the sync to it before
        /// packaging and back afterwards, because packageAndWrite reads the sync's current compute
        /// project.
        /// </summary>
        private async Task<int> outputGisFile(GisInHandler gh)
        {
            if (!ckbGenGis.Checked) return 0;
            if (_workingPid != _projectid)
            {
                await _sync.changeProject(_workingPid, false, true);
            }
            int written;
            try
            {
                SplashScreenHandler.Show($"Generating GIS output ...");
                written = await Task.Run(() => packageAndWrite(gh));
            }
            finally
            {
                // The splash screen is closed and the project switched back even if writing fails.
                SplashScreenHandler.Hide();
                if (_workingPid != _projectid)
                {
                    await _sync.changeProject(_projectid, false, true);
                }
            }
            return written;
        }

        /// <summary>
        /// Packages one CSV line per matched GIS row, skipping rows whose stand cannot be found or
        /// computed, then writes the lines with a header.
        /// </summary>
        private int packageAndWrite(GisInHandler gh)
        {
            // Read after any project switch made in outputGisFile.
            ComputeProject cp = _sync.getCurrentComputeProject();
            List<string> towrite = new List<string>();
            foreach (KeyValuePair<int, Matched> row in _matchedToGis)
            {
                towrite.AddIfNotNull(packageStandForGis(gh, cp, row.Value));
            }
            return writeGisData(towrite);
        }

        /// <summary>
        /// Builds one output line: FIFVKEY, township, range, section, stand name and buffer name,
        /// followed by nmrSpecies blocks of twelve values each.
        /// </summary>
        private string packageStandForGis(GisInHandler gh, ComputeProject prj, Matched m_key)
        {
            DataStandMain stand = _stands.FirstOrDefault(x => x.Id == m_key.sid);
            if (stand == null || stand.Id == 0) return null;
            // Uses grown results when the project has them for this stand, otherwise computed
            // ones.
            ComputeStand cpt = (prj.IsGrown(stand.Id))
                ? prj.GetGrown(_dbh, _options, stand.Id)
                : prj.GetComputed(_dbh, _options, stand.Id);
            if (cpt == null) return null;
            string[] rawdata = gh.GisBody[m_key.gis];
            string fifvkey = rawdata[getColumnNumber("FIFVKEY")];
            string wasbuffer = isBufferRow(rawdata);
            // Buffer rows get no species data, so every species block for them is empty.
            List<ComputesSpeciesSummary> cp_data = (wasbuffer == null) ? cpt.GetComputedStandInput(_dbforms) : null;
            List<Object> gisout = packageStandCore(cpt, stand, wasbuffer);
            decimal species = nmrSpecies.Value;
            for (int i = 0; i < species; i++)
            {
                List<Object> spcs = (wasbuffer != null || cp_data == null)
                    ? packageEmptyStandSpecies()
                    : packageStandSpecies(i, cp_data);
                gisout.AddRange(spcs);
            }
            // FIFVKEY goes first to line up with the first header name.
            gisout.Insert(0, fifvkey);
            return BuildCsv.ConvertToCsv(gisout);
        }

        private List<Object> packageStandCore(ComputeStand cpt, DataStandMain stand, string buffer)
        {
            return new List<Object>
            {
                stand.Township,
                stand.Range,
                stand.Section,
                stand.StandName,
                buffer
            };
        }

        /// <summary>
        /// Returns the i-th species summary as twelve values in header order, or an empty block
        /// when the stand has fewer than i + 1 species.
        /// </summary>
        private List<Object> packageStandSpecies(int i, List<ComputesSpeciesSummary> cp_data)
        {
            if (i >= cp_data.Count)
            {
                //empty columns
                return packageEmptyStandSpecies();
            }
            ComputesSpeciesSummary cps = cp_data[i];
            return new List<Object>
            {
                cps.SpeciesCode,
                cps.Metrics.Age,
                cps.Metrics.Dbh?.Round(),
                cps.Metrics.SiteIndex,
                cps.Metrics.Stocking?.Round(),
                cps.Metrics.StandTpa,
                cps.Metrics.Lpa,
                cps.Metrics.Bapa,
                cps.Metrics.GrossCuFtPa,
                cps.Metrics.CuFtPa,
                cps.Metrics.GrossBdFtPa,
                cps.Metrics.BdFtPa
            };
        }

        /// <summary>
        /// Empty species block: a null name followed by zeros, one value per species header name,
        /// so every row has the same width as the header.
        /// </summary>
        private List<Object> packageEmptyStandSpecies()
        {
            List<Object> ret = new List<Object>();
            ret.Add(null);  //name
            for (int i = 0; i < (_gisHdr_Spcs.Length - 1); i++)
            {
                ret.Add((double)0);
            }
            return ret;
        }

        /// <summary>
        /// Writes to the form's path and appends ".csv" to a name that does not already end with it
        /// in any case, so "INVEN" becomes "INVEN.csv". An existing file is deleted first, so the
        /// output replaces it.
        /// </summary>
        private int writeGisData(List<string> towrite)
        {
            string filename = teGisOutputFile.Text;
            string path = Path.Combine(_path, filename);
            if (!path.ToUpper().EndsWith(".CSV")) path += ".csv";
            if (File.Exists(path)) File.Delete(path);
            // Example: with two species the header has the 6 core names, then FISPECIES0 to
            // FINBDFT0 and FISPECIES1 to FINBDFT1, 30 names in all.
            List<string> thdr = _gisHdr_Core.ToList();
            for (int i = 0; i < nmrSpecies.Value; i++)
            {
                foreach (string t in _gisHdr_Spcs)
                {
                    thdr.Add($"{t}{i}");
                }
            }
            string tgisHdr = BuildCsv.ConvertToCsv(thdr);
            towrite.Insert(0, tgisHdr);
            File.AppendAllLines(path, towrite);
            // The header line is left out of the count.
            return towrite.Count - 1;
        }

        /** Helpers **/
        //build supporting stuff
        private Matched findOrAddMatchedEntry(int gis, string key, string buffStandName, string[] row)
        {
            // The key is always present here, because matchData calls this method only after
            // ContainsKey succeeded.
            int sid;
            if (_superAceKeys.ContainsKey(key))
            {
                sid = _superAceKeys[key];
            }
            else
            { 
                sid = 0;
            }
            // Acres example: rows 4 and 9 share a key with ACRE values 10.5 and 2.25; the key
            // entry keeps gis 4 with a total of 12.75, while _matchedToGis holds 10.5 for row 4
            // and 2.25 for row 9. A null parsed value makes the total null from then on, since
            // adding null to a double? gives null.
            string acres = row[getColumnNumber("ACRE")];
            double? row_acres = acres?.parse_d();
            Matched matched;
            if (!_matchedToKeys.ContainsKey(key))
            {
                matched = new Matched() { gis = gis, sid = sid, acres = 0, buffer = buffStandName };
            }
            else
            {
                matched = _matchedToKeys[key];
            }
            _matchedToKeys[key] = matched;
            // This per-row entry replaces any earlier one for the same row index.
            Matched m2gis = new Matched() { gis = gis, sid = sid, acres = 0, buffer = buffStandName };
            _matchedToGis[m2gis.gis] = m2gis;
            matched.acres += row_acres;
            m2gis.acres += row_acres;
            return m2gis;
        }

        /// <summary>
        /// Columns are named after the mapped GIS header names in key order, followed by ACRE and
        /// FIFVKEY.
        /// </summary>
        private DataTable buildBlankTable(MatchMatrix m)
        {
            DataTable dt = new DataTable();
            if (m.township != null) dt.Columns.Add(_gisColumns[m.township.Value]);
            if (m.range != null) dt.Columns.Add(_gisColumns[m.range.Value]);
            if (m.section != null) dt.Columns.Add(_gisColumns[m.section.Value]);
            if (m.tractname != null) dt.Columns.Add(_gisColumns[m.tractname.Value]);
            if (m.standname != null) dt.Columns.Add(_gisColumns[m.standname.Value]);
            dt.Columns.Add("ACRE");
            dt.Columns.Add("FIFVKEY");
            return dt;
        }

        /// <summary>
        /// Fills a result row from a GIS row; a buffer name replaces the value from the stand name
        /// column.
        /// </summary>
        private DataRow buildRow(MatchMatrix m, DataTable dt, string[] gis, string buffer, double? acres)
        {
            DataRow dr = dt.NewRow();
            if (m.township != null) dr[_gisColumns[m.township.Value]] = gis[m.township.Value];
            if (m.range != null) dr[_gisColumns[m.range.Value]] = gis[m.range.Value];
            if (m.section != null) dr[_gisColumns[m.section.Value]] = gis[m.section.Value];
            if (m.tractname != null) dr[_gisColumns[m.tractname.Value]] = gis[m.tractname.Value];
            if (m.standname != null) dr[_gisColumns[m.standname.Value]] = buffer ?? gis[m.standname.Value];
            dr["ACRE"] = acres?.ToString("F2");
            dr["FIFVKEY"] = gis[getColumnNumber("FIFVKEY")];
            return dr;
        }

        /// <summary>
        /// Stand rows fill only the key columns; ACRE and FIFVKEY stay empty.
        /// </summary>
        private DataRow buildRow(MatchMatrix m, DataTable dt, DataStandMain stand)
        {
            DataRow dr = dt.NewRow();
            if (m.township != null) dr[_gisColumns[m.township.Value]] = stand.Township;
            if (m.range != null) dr[_gisColumns[m.range.Value]] = stand.Range;
            if (m.section != null) dr[_gisColumns[m.section.Value]] = stand.Section;
            if (m.tractname != null) dr[_gisColumns[m.tractname.Value]] = stand.TractName;
            if (m.standname != null) dr[_gisColumns[m.standname.Value]] = stand.StandName;
            return dr;
        }

        /// <summary>
        /// Builds a DataView sort string from the mapped key columns, for example
        /// "TOWNSHIP,SECTION" when only those two are mapped.
        /// </summary>
        private string buildSort(MatchMatrix m)
        {
            string ret = ((m.township != null) ? _gisColumns[m.township.Value] + "," : null)
                        + ((m.range != null) ? _gisColumns[m.range.Value] + "," : null)
                        + ((m.section != null) ? _gisColumns[m.section.Value] + "," : null)
                        + ((m.tractname != null) ? _gisColumns[m.tractname.Value] + "," : null)
                        + ((m.standname != null) ? _gisColumns[m.standname.Value] + "," : null);
            return ret.TrimEnd(',');
        }

        /// <summary>
        /// Maps each stand's key to its id, or returns null after a message when two stands build
        /// the same key.
        /// </summary>
        private Dictionary<string, int> buildSuperAceKeys(List<DataStandMain> list, MatchMatrix m)
        {
            Dictionary<string, int> ret = new Dictionary<string, int>();
            foreach (DataStandMain li in list)
            {
                string key = buildSuperAceKey(li, m);
                if (ret.ContainsKey(key))
                {
                    ErrorHandler.ShowMessage("Match combination is not unique. Cannot process");
                    return null;
                }
                ret[key] = li.Id;  //replaces
            }
            return ret;
        }

        /// <summary>
        /// Uses stand fields as stored, with no padding, and empty text for unmapped parts; for
        /// example, "005::03::" when only township and section are mapped.
        /// </summary>
        private string buildSuperAceKey(DataStandMain stand, MatchMatrix m)
        {
            return ((m.township != null) ? stand.Township : null)
                + ":"
                + ((m.range != null) ? stand.Range : null)
                + ":"
                + ((m.section != null) ? stand.Section : null)
                + ":"
                + ((m.tractname != null) ? stand.TractName : null)
                + ":"
                + ((m.standname != null) ? stand.StandName : null);
        }

        /// <summary>
        /// Pads township and range to three digits and section to two with zeros, passes the stand
        /// name through PadLeftIfNumeric with width 4, and leaves tract names unchanged.
        /// </summary>
        private string buildGisKey(string[] row, MatchMatrix m)
        {
            return ((m.township != null) ? row[m.township.Value].PadLeft(3, '0') : null)
                + ":"
                + ((m.range != null) ? row[m.range.Value].PadLeft(3, '0') : null)
                + ":"
                + ((m.section != null) ? row[m.section.Value].PadLeft(2, '0') : null)
                + ":"
                + ((m.tractname != null) ? row[m.tractname.Value] : null)
                + ":"
                + ((m.standname != null) ? _editor.PadLeftIfNumeric(row[m.standname.Value], 4) : null);
        }

        /// <summary>
        /// Same as the overload above, except the buffer name replaces the stand name whether or
        /// not a stand name column is mapped.
        /// </summary>
        private string buildGisKey(string[] row, MatchMatrix m, string buffer)
        {
            return ((m.township != null) ? row[m.township.Value].PadLeft(3, '0') : null)
                + ":"
                + ((m.range != null) ? row[m.range.Value].PadLeft(3, '0') : null)
                + ":"
                + ((m.section != null) ? row[m.section.Value].PadLeft(2, '0') : null)
                + ":"
                + ((m.tractname != null) ? row[m.tractname.Value] : null)
                + ":"
                + buffer;
        }

        //legacy
        public int getColumnNumber(string gis)
        {
            // Returns the index of the exact name in the upper-cased header, or -1 when it is
            // absent.
            return Array.IndexOf(_gisColumns, gis);
        }

        /// <summary>
        /// Finds the first match-grid entry mapped to the inventory name and returns its GIS column
        /// index, or null when none is mapped.
        /// </summary>
        public int? getMatchedColumnNumber(string inv)
        {
            List<GisData> lstMatched = bndMatches.DataSource as List<GisData>;
            if (lstMatched == null) return null;
            GisData row = lstMatched.FirstOrDefault(x => x.inv == inv);
            return (row != null) ? getColumnNumber(row.gis) : (int?)null;
        }

        /// <summary>
        /// Also disposes the handler created in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && _dbh != null)
            {
                _dbh.Dispose();
            }
            base.Dispose(disposing);
        }

        // designer controls
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlBtmLeft;
        private System.Windows.Forms.Panel pnlBtmRight;
        private System.Windows.Forms.Panel pnlTop;
        private DevExpress.XtraGrid.GridControl gcMatch;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMatch;
        private DevExpress.XtraGrid.Columns.GridColumn colMatchGis;
        private DevExpress.XtraGrid.Columns.GridColumn colMatchInv;
        private System.Windows.Forms.ListBox lbProject;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.TabControl tabData;
        private System.Windows.Forms.TabPage tpgMatched;
        private System.Windows.Forms.DataGridView dgMatched;
        private System.Windows.Forms.TabPage tpgUnmatchGis;
        private System.Windows.Forms.DataGridView dgUnmatchedGis;
        private System.Windows.Forms.TabPage tpgUnmatchInv;
        private System.Windows.Forms.DataGridView dgUnmacthedInv;
        private System.Windows.Forms.Panel pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnProcess;
        private DevExpress.XtraEditors.SimpleButton btnMatch;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rtbSummary;
        private DevExpress.XtraEditors.TextEdit teGisOutputFile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nmrSpecies;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckbGenGis;
        private System.Windows.Forms.CheckBox ckbGenInvFromUnmatch;
        private System.Windows.Forms.CheckBox ckbGenInvFromMatched;
        private DevExpress.XtraGrid.GridControl gcBuffer;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBuffer;
        private DevExpress.XtraGrid.Columns.GridColumn colBufferGis;
        private DevExpress.XtraGrid.Columns.GridColumn colBufferInv;
        private DevExpress.XtraGrid.Columns.GridColumn colBufferPrio;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repCbeBufferPrio;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repCbeMatchInv;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Both sources start bound to the GisData type; loadMatchView and loadBufferView replace
        /// them with lists that the code later reads back as List&lt;GisData&gt;.
        /// </summary>
        private System.Windows.Forms.BindingSource bndMatches;
        private System.Windows.Forms.BindingSource bndBuffers;

        /// <summary>
        /// Lays out the form: the project list, match grid and buffer grid at the top, the result
        /// tabs and buttons at the bottom left, and the options and summary at the bottom right.
        /// btnExit carries DialogResult Cancel, and the inventory and priority columns are edited
        /// through the combo boxes filled in loadInplaceEditors.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            pnlTop = new System.Windows.Forms.Panel();
            gcBuffer = new DevExpress.XtraGrid.GridControl();
            bndBuffers = new System.Windows.Forms.BindingSource(components);
            gvBuffer = new DevExpress.XtraGrid.Views.Grid.GridView();
            colBufferGis = new DevExpress.XtraGrid.Columns.GridColumn();
            colBufferInv = new DevExpress.XtraGrid.Columns.GridColumn();
            colBufferPrio = new DevExpress.XtraGrid.Columns.GridColumn();
            repCbeBufferPrio = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gcMatch = new DevExpress.XtraGrid.GridControl();
            bndMatches = new System.Windows.Forms.BindingSource(components);
            gvMatch = new DevExpress.XtraGrid.Views.Grid.GridView();
            colMatchGis = new DevExpress.XtraGrid.Columns.GridColumn();
            colMatchInv = new DevExpress.XtraGrid.Columns.GridColumn();
            repCbeMatchInv = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            lbProject = new System.Windows.Forms.ListBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            pnlBottom = new System.Windows.Forms.Panel();
            pnlBtmLeft = new System.Windows.Forms.Panel();
            pnlData = new System.Windows.Forms.Panel();
            tabData = new System.Windows.Forms.TabControl();
            tpgMatched = new System.Windows.Forms.TabPage();
            dgMatched = new System.Windows.Forms.DataGridView();
            tpgUnmatchGis = new System.Windows.Forms.TabPage();
            dgUnmatchedGis = new System.Windows.Forms.DataGridView();
            tpgUnmatchInv = new System.Windows.Forms.TabPage();
            dgUnmacthedInv = new System.Windows.Forms.DataGridView();
            pnlButtons = new System.Windows.Forms.Panel();
            btnProcess = new DevExpress.XtraEditors.SimpleButton();
            btnMatch = new DevExpress.XtraEditors.SimpleButton();
            btnExit = new DevExpress.XtraEditors.SimpleButton();
            pnlBtmRight = new System.Windows.Forms.Panel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            rtbSummary = new System.Windows.Forms.RichTextBox();
            teGisOutputFile = new DevExpress.XtraEditors.TextEdit();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            nmrSpecies = new System.Windows.Forms.NumericUpDown();
            groupBox1 = new System.Windows.Forms.GroupBox();
            ckbGenGis = new System.Windows.Forms.CheckBox();
            ckbGenInvFromUnmatch = new System.Windows.Forms.CheckBox();
            ckbGenInvFromMatched = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).BeginInit();
            pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcBuffer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bndBuffers).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvBuffer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repCbeBufferPrio).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcMatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bndMatches).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvMatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repCbeMatchInv).BeginInit();
            pnlBottom.SuspendLayout();
            pnlBtmLeft.SuspendLayout();
            pnlData.SuspendLayout();
            tabData.SuspendLayout();
            tpgMatched.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgMatched).BeginInit();
            tpgUnmatchGis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgUnmatchedGis).BeginInit();
            tpgUnmatchInv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgUnmacthedInv).BeginInit();
            pnlButtons.SuspendLayout();
            pnlBtmRight.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)teGisOutputFile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nmrSpecies).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // dxErrorProvider1
            //
            dxErrorProvider1.ContainerControl = this;
            //
            // pnlTop
            //
            pnlTop.Controls.Add(gcBuffer);
            pnlTop.Controls.Add(gcMatch);
            pnlTop.Controls.Add(lbProject);
            pnlTop.Controls.Add(label3);
            pnlTop.Controls.Add(label2);
            pnlTop.Controls.Add(label1);
            pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTop.Location = new System.Drawing.Point(0, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new System.Drawing.Size(924, 167);
            pnlTop.TabIndex = 48;
            //
            // gcBuffer
            //
            gcBuffer.DataSource = bndBuffers;
            gcBuffer.Location = new System.Drawing.Point(570, 30);
            gcBuffer.MainView = gvBuffer;
            gcBuffer.Name = "gcBuffer";
            gcBuffer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repCbeBufferPrio });
            gcBuffer.Size = new System.Drawing.Size(331, 121);
            gcBuffer.TabIndex = 2;
            gcBuffer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvBuffer });
            //
            // bndBuffers
            //
            bndBuffers.DataSource = typeof(GisData);
            //
            // gvBuffer
            //
            gvBuffer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colBufferGis, colBufferInv, colBufferPrio });
            gvBuffer.GridControl = gcBuffer;
            gvBuffer.Name = "gvBuffer";
            gvBuffer.OptionsView.ShowGroupPanel = false;
            //
            // colBufferGis
            //
            colBufferGis.AppearanceHeader.BackColor = System.Drawing.Color.Silver;
            colBufferGis.AppearanceHeader.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            colBufferGis.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            colBufferGis.AppearanceHeader.Options.UseBackColor = true;
            colBufferGis.AppearanceHeader.Options.UseFont = true;
            colBufferGis.AppearanceHeader.Options.UseForeColor = true;
            colBufferGis.AppearanceHeader.Options.UseTextOptions = true;
            colBufferGis.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colBufferGis.Caption = "GIS";
            colBufferGis.FieldName = "gis";
            colBufferGis.Name = "colBufferGis";
            colBufferGis.Visible = true;
            colBufferGis.VisibleIndex = 0;
            //
            // colBufferInv
            //
            colBufferInv.AppearanceHeader.BackColor = System.Drawing.Color.Silver;
            colBufferInv.AppearanceHeader.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            colBufferInv.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            colBufferInv.AppearanceHeader.Options.UseBackColor = true;
            colBufferInv.AppearanceHeader.Options.UseFont = true;
            colBufferInv.AppearanceHeader.Options.UseForeColor = true;
            colBufferInv.AppearanceHeader.Options.UseTextOptions = true;
            colBufferInv.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colBufferInv.Caption = "Inventory";
            colBufferInv.FieldName = "inv";
            colBufferInv.Name = "colBufferInv";
            colBufferInv.Visible = true;
            colBufferInv.VisibleIndex = 1;
            //
            // colBufferPrio
            //
            colBufferPrio.AppearanceHeader.BackColor = System.Drawing.Color.Silver;
            colBufferPrio.AppearanceHeader.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            colBufferPrio.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            colBufferPrio.AppearanceHeader.Options.UseBackColor = true;
            colBufferPrio.AppearanceHeader.Options.UseFont = true;
            colBufferPrio.AppearanceHeader.Options.UseForeColor = true;
            colBufferPrio.AppearanceHeader.Options.UseTextOptions = true;
            colBufferPrio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colBufferPrio.Caption = "Priority";
            colBufferPrio.ColumnEdit = repCbeBufferPrio;
            colBufferPrio.FieldName = "priority";
            colBufferPrio.Name = "colBufferPrio";
            colBufferPrio.Visible = true;
            colBufferPrio.VisibleIndex = 2;
            //
            // repCbeBufferPrio
            //
            repCbeBufferPrio.AutoHeight = false;
            repCbeBufferPrio.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repCbeBufferPrio.Name = "repCbeBufferPrio";
            //
            // gcMatch
            //
            gcMatch.DataSource = bndMatches;
            gcMatch.Location = new System.Drawing.Point(264, 30);
            gcMatch.MainView = gvMatch;
            gcMatch.Name = "gcMatch";
            gcMatch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repCbeMatchInv });
            gcMatch.Size = new System.Drawing.Size(285, 121);
            gcMatch.TabIndex = 2;
            gcMatch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvMatch });
            //
            // bndMatches
            //
            bndMatches.DataSource = typeof(GisData);
            //
            // gvMatch
            //
            gvMatch.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colMatchGis, colMatchInv });
            gvMatch.GridControl = gcMatch;
            gvMatch.Name = "gvMatch";
            gvMatch.OptionsView.ShowGroupPanel = false;
            //
            // colMatchGis
            //
            colMatchGis.AppearanceHeader.BackColor = System.Drawing.Color.Silver;
            colMatchGis.AppearanceHeader.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            colMatchGis.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            colMatchGis.AppearanceHeader.Options.UseBackColor = true;
            colMatchGis.AppearanceHeader.Options.UseFont = true;
            colMatchGis.AppearanceHeader.Options.UseForeColor = true;
            colMatchGis.AppearanceHeader.Options.UseTextOptions = true;
            colMatchGis.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colMatchGis.Caption = "GIS";
            colMatchGis.FieldName = "gis";
            colMatchGis.Name = "colMatchGis";
            colMatchGis.Visible = true;
            colMatchGis.VisibleIndex = 0;
            //
            // colMatchInv
            //
            colMatchInv.AppearanceHeader.BackColor = System.Drawing.Color.Silver;
            colMatchInv.AppearanceHeader.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            colMatchInv.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            colMatchInv.AppearanceHeader.Options.UseBackColor = true;
            colMatchInv.AppearanceHeader.Options.UseFont = true;
            colMatchInv.AppearanceHeader.Options.UseForeColor = true;
            colMatchInv.AppearanceHeader.Options.UseTextOptions = true;
            colMatchInv.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colMatchInv.Caption = "Inventory";
            colMatchInv.ColumnEdit = repCbeMatchInv;
            colMatchInv.FieldName = "inv";
            colMatchInv.Name = "colMatchInv";
            colMatchInv.Visible = true;
            colMatchInv.VisibleIndex = 1;
            //
            // repCbeMatchInv
            //
            repCbeMatchInv.AutoHeight = false;
            repCbeMatchInv.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repCbeMatchInv.Name = "repCbeMatchInv";
            //
            // lbProject
            //
            lbProject.FormattingEnabled = true;
            lbProject.Location = new System.Drawing.Point(16, 30);
            lbProject.Name = "lbProject";
            lbProject.Size = new System.Drawing.Size(223, 121);
            lbProject.TabIndex = 1;
            lbProject.SelectedIndexChanged += new System.EventHandler(lbProject_SelectedIndexChanged);
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(567, 9);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(44, 18);
            label3.TabIndex = 0;
            label3.Text = "Buffer";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(261, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(77, 18);
            label2.TabIndex = 0;
            label2.Text = "MatchFields";
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(15, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(88, 18);
            label1.TabIndex = 0;
            label1.Text = "Select Project";
            //
            // pnlBottom
            //
            pnlBottom.Controls.Add(pnlBtmLeft);
            pnlBottom.Controls.Add(pnlBtmRight);
            pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBottom.Location = new System.Drawing.Point(0, 167);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new System.Drawing.Size(924, 308);
            pnlBottom.TabIndex = 49;
            //
            // pnlBtmLeft
            //
            pnlBtmLeft.Controls.Add(pnlData);
            pnlBtmLeft.Controls.Add(pnlButtons);
            pnlBtmLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBtmLeft.Location = new System.Drawing.Point(0, 0);
            pnlBtmLeft.Name = "pnlBtmLeft";
            pnlBtmLeft.Size = new System.Drawing.Size(665, 308);
            pnlBtmLeft.TabIndex = 1;
            //
            // pnlData
            //
            pnlData.Controls.Add(tabData);
            pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlData.Location = new System.Drawing.Point(0, 0);
            pnlData.Name = "pnlData";
            pnlData.Size = new System.Drawing.Size(665, 259);
            pnlData.TabIndex = 1;
            //
            // tabData
            //
            tabData.Controls.Add(tpgMatched);
            tabData.Controls.Add(tpgUnmatchGis);
            tabData.Controls.Add(tpgUnmatchInv);
            tabData.Dock = System.Windows.Forms.DockStyle.Fill;
            tabData.Location = new System.Drawing.Point(0, 0);
            tabData.Name = "tabData";
            tabData.SelectedIndex = 0;
            tabData.Size = new System.Drawing.Size(665, 259);
            tabData.TabIndex = 0;
            //
            // tpgMatched
            //
            tpgMatched.Controls.Add(dgMatched);
            tpgMatched.Location = new System.Drawing.Point(4, 22);
            tpgMatched.Name = "tpgMatched";
            tpgMatched.Padding = new System.Windows.Forms.Padding(3);
            tpgMatched.Size = new System.Drawing.Size(657, 233);
            tpgMatched.TabIndex = 0;
            tpgMatched.Text = "Matched";
            tpgMatched.UseVisualStyleBackColor = true;
            //
            // dgMatched
            //
            dgMatched.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgMatched.Dock = System.Windows.Forms.DockStyle.Fill;
            dgMatched.Location = new System.Drawing.Point(3, 3);
            dgMatched.Name = "dgMatched";
            dgMatched.Size = new System.Drawing.Size(651, 227);
            dgMatched.TabIndex = 0;
            //
            // tpgUnmatchGis
            //
            tpgUnmatchGis.Controls.Add(dgUnmatchedGis);
            tpgUnmatchGis.Location = new System.Drawing.Point(4, 22);
            tpgUnmatchGis.Name = "tpgUnmatchGis";
            tpgUnmatchGis.Padding = new System.Windows.Forms.Padding(3);
            tpgUnmatchGis.Size = new System.Drawing.Size(657, 233);
            tpgUnmatchGis.TabIndex = 1;
            tpgUnmatchGis.Text = "Unmatched-GIS";
            tpgUnmatchGis.UseVisualStyleBackColor = true;
            //
            // dgUnmatchedGis
            //
            dgUnmatchedGis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgUnmatchedGis.Dock = System.Windows.Forms.DockStyle.Fill;
            dgUnmatchedGis.Location = new System.Drawing.Point(3, 3);
            dgUnmatchedGis.Name = "dgUnmatchedGis";
            dgUnmatchedGis.Size = new System.Drawing.Size(651, 227);
            dgUnmatchedGis.TabIndex = 1;
            //
            // tpgUnmatchInv
            //
            tpgUnmatchInv.Controls.Add(dgUnmacthedInv);
            tpgUnmatchInv.Location = new System.Drawing.Point(4, 22);
            tpgUnmatchInv.Name = "tpgUnmatchInv";
            tpgUnmatchInv.Size = new System.Drawing.Size(657, 233);
            tpgUnmatchInv.TabIndex = 2;
            tpgUnmatchInv.Text = "Unmatched-Inv";
            tpgUnmatchInv.UseVisualStyleBackColor = true;
            //
            // dgUnmacthedInv
            //
            dgUnmacthedInv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgUnmacthedInv.Dock = System.Windows.Forms.DockStyle.Fill;
            dgUnmacthedInv.Location = new System.Drawing.Point(0, 0);
            dgUnmacthedInv.Name = "dgUnmacthedInv";
            dgUnmacthedInv.Size = new System.Drawing.Size(657, 233);
            dgUnmacthedInv.TabIndex = 1;
            //
            // pnlButtons
            //
            pnlButtons.Controls.Add(btnProcess);
            pnlButtons.Controls.Add(btnMatch);
            pnlButtons.Controls.Add(btnExit);
            pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlButtons.Location = new System.Drawing.Point(0, 259);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(665, 49);
            pnlButtons.TabIndex = 0;
            //
            // btnProcess
            //
            btnProcess.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnProcess.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            btnProcess.Appearance.BorderColor = System.Drawing.Color.Blue;
            btnProcess.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            btnProcess.Appearance.Options.UseBackColor = true;
            btnProcess.Appearance.Options.UseBorderColor = true;
            btnProcess.Location = new System.Drawing.Point(548, 14);
            btnProcess.Name = "btnProcess";
            btnProcess.Size = new System.Drawing.Size(98, 23);
            btnProcess.TabIndex = 0;
            btnProcess.Text = "Process";
            btnProcess.Click += new System.EventHandler(btnProcess_Click);
            //
            // btnMatch
            //
            btnMatch.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnMatch.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            btnMatch.Appearance.BorderColor = System.Drawing.Color.Blue;
            btnMatch.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            btnMatch.Appearance.Options.UseBackColor = true;
            btnMatch.Appearance.Options.UseBorderColor = true;
            btnMatch.Location = new System.Drawing.Point(274, 13);
            btnMatch.Name = "btnMatch";
            btnMatch.Size = new System.Drawing.Size(113, 23);
            btnMatch.TabIndex = 0;
            btnMatch.Text = "Match To Data";
            btnMatch.Click += new System.EventHandler(btnMatch_Click);
            //
            // btnExit
            //
            btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnExit.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            btnExit.Appearance.BorderColor = System.Drawing.Color.Blue;
            btnExit.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            btnExit.Appearance.Options.UseBackColor = true;
            btnExit.Appearance.Options.UseBorderColor = true;
            btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnExit.Location = new System.Drawing.Point(16, 13);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(98, 23);
            btnExit.TabIndex = 0;
            btnExit.Text = "Exit";
            //
            // pnlBtmRight
            //
            pnlBtmRight.Controls.Add(groupBox2);
            pnlBtmRight.Controls.Add(teGisOutputFile);
            pnlBtmRight.Controls.Add(label5);
            pnlBtmRight.Controls.Add(label4);
            pnlBtmRight.Controls.Add(nmrSpecies);
            pnlBtmRight.Controls.Add(groupBox1);
            pnlBtmRight.Dock = System.Windows.Forms.DockStyle.Right;
            pnlBtmRight.Location = new System.Drawing.Point(665, 0);
            pnlBtmRight.Name = "pnlBtmRight";
            pnlBtmRight.Size = new System.Drawing.Size(259, 308);
            pnlBtmRight.TabIndex = 0;
            //
            // groupBox2
            //
            groupBox2.Controls.Add(rtbSummary);
            groupBox2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            groupBox2.Location = new System.Drawing.Point(20, 173);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(216, 127);
            groupBox2.TabIndex = 5;
            groupBox2.TabStop = false;
            groupBox2.Text = "Summary";
            //
            // rtbSummary
            //
            rtbSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            rtbSummary.Location = new System.Drawing.Point(3, 16);
            rtbSummary.Name = "rtbSummary";
            rtbSummary.ReadOnly = true;
            rtbSummary.Size = new System.Drawing.Size(210, 108);
            rtbSummary.TabIndex = 0;
            rtbSummary.Text = "";
            //
            // teGisOutputFile
            //
            teGisOutputFile.EditValue = "INVEN";
            teGisOutputFile.Location = new System.Drawing.Point(115, 147);
            teGisOutputFile.Name = "teGisOutputFile";
            teGisOutputFile.Size = new System.Drawing.Size(121, 20);
            teGisOutputFile.TabIndex = 4;
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(25, 151);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(84, 13);
            label5.TabIndex = 3;
            label5.Text = "GIS Output File:";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(101, 121);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(72, 13);
            label4.TabIndex = 2;
            label4.Text = "No of Species";
            //
            // nmrSpecies
            //
            nmrSpecies.Location = new System.Drawing.Point(187, 117);
            nmrSpecies.Name = "numericUpDown1";
            nmrSpecies.Size = new System.Drawing.Size(49, 21);
            nmrSpecies.TabIndex = 1;
            nmrSpecies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // groupBox1
            //
            groupBox1.Controls.Add(ckbGenGis);
            groupBox1.Controls.Add(ckbGenInvFromUnmatch);
            groupBox1.Controls.Add(ckbGenInvFromMatched);
            groupBox1.Location = new System.Drawing.Point(20, 16);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(216, 91);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            //
            // ckbGenGis
            //
            ckbGenGis.AutoSize = true;
            ckbGenGis.Location = new System.Drawing.Point(0, 66);
            ckbGenGis.Name = "cbGenGis";
            ckbGenGis.Size = new System.Drawing.Size(169, 17);
            ckbGenGis.TabIndex = 0;
            ckbGenGis.Text = "Update GIS from Matched Inv";
            ckbGenGis.UseVisualStyleBackColor = true;
            //
            // ckbGenInvFromUnmatch
            //
            ckbGenInvFromUnmatch.AutoSize = true;
            ckbGenInvFromUnmatch.Location = new System.Drawing.Point(0, 43);
            ckbGenInvFromUnmatch.Name = "cbGenInvFromUnmatch";
            ckbGenInvFromUnmatch.Size = new System.Drawing.Size(180, 17);
            ckbGenInvFromUnmatch.TabIndex = 0;
            ckbGenInvFromUnmatch.Text = "Create Inv from Unmatched GIS";
            ckbGenInvFromUnmatch.UseVisualStyleBackColor = true;
            //
            // ckbGenInvFromMatched
            //
            ckbGenInvFromMatched.AutoSize = true;
            ckbGenInvFromMatched.Location = new System.Drawing.Point(0, 20);
            ckbGenInvFromMatched.Name = "cbGenInvFromMatched";
            ckbGenInvFromMatched.Size = new System.Drawing.Size(169, 17);
            ckbGenInvFromMatched.TabIndex = 0;
            ckbGenInvFromMatched.Text = "Update Inv from Matched GIS";
            ckbGenInvFromMatched.UseVisualStyleBackColor = true;
            //
            // GisForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(924, 475);
            Controls.Add(pnlBottom);
            Controls.Add(pnlTop);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GisForm";
            Text = "SuperACE-2024/GIS Link";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(GisForm_FormClosing);
            Load += new System.EventHandler(GisForm_Load);
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).EndInit();
            pnlTop.ResumeLayout(false);
            pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gcBuffer).EndInit();
            ((System.ComponentModel.ISupportInitialize)bndBuffers).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvBuffer).EndInit();
            ((System.ComponentModel.ISupportInitialize)repCbeBufferPrio).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcMatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)bndMatches).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvMatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)repCbeMatchInv).EndInit();
            pnlBottom.ResumeLayout(false);
            pnlBtmLeft.ResumeLayout(false);
            pnlData.ResumeLayout(false);
            tabData.ResumeLayout(false);
            tpgMatched.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgMatched).EndInit();
            tpgUnmatchGis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgUnmatchedGis).EndInit();
            tpgUnmatchInv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgUnmacthedInv).EndInit();
            pnlButtons.ResumeLayout(false);
            pnlBtmRight.ResumeLayout(false);
            pnlBtmRight.PerformLayout();
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)teGisOutputFile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nmrSpecies).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// One match: the GIS body-row index, the stand id, the buffer stand name or null, and the
        /// acres.
        /// </summary>
        private class Matched
        {
            public int gis;
            public int sid;
            public string buffer;
            public double? acres;
        }

        /// <summary>
        /// GIS column index for each key part, or null when that part is unmapped.
        /// </summary>
        private class MatchMatrix
        {
            // gis-names
            public int? township;
            public int? range;
            public int? section;
            public int? tractname;
            public int? standname;

            /// <summary>
            /// Returns false only when the key part already has a column; any other name, including
            /// null, is ignored and returns true.
            /// </summary>
            public bool set(string key, int index)
            {
                switch (key)
                {
                    case "Township":
                        if (township != null) return false;
                        township = index;
                        break;
                    case "Range":
                        if (range != null) return false;
                        range = index;
                        break;
                    case "Section":
                        if (section != null) return false;
                        section = index;
                        break;
                    case "TractName":
                        if (tractname != null) return false;
                        tractname = index;
                        break;
                    case "StandName":
                        if (standname != null) return false;
                        standname = index;
                        break;

                    default: return true; //ignore
                }
                return true;
            }
        }
    }
}
