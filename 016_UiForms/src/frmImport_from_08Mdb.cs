/*
 * Three file rows pick the project data, flips and optional defaults files, each browsing from
 * _ProjectPath, and the data file's name proposes the project name. transfer checks that the data
 * and flips files exist, switches the '08 connector to SQLite and points the Client, Flip and
 * Default connections at the chosen files, all before finishImport runs the combined import. Only
 * a successful import writes the data file's folder and the two other file names back, so the
 * caller can offer them next time.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;
using BllImport;
using Common;
using DbAccess;
using DbDrivers;
using DTOs;

namespace UiForms
{
    /// <summary>
    /// Imports an '08 project with its lexicon from SQLite copies of its MS Access files: the project
    /// data file, the flips file and the defaults file. The chosen names come back in _ProjectPath (the data
    /// file's folder), _Flips_filename and _Defaults_filename.
    /// </summary>
    public class frmImport_from_08Mdb : frmImportBase
    {
        /// <summary>
        /// This filter is shared by all three browse rows. Its first entry limits the list to .db
        /// files.
        /// </summary>
        private const string MDB_FILTER = "'08 SQLite copies (*.db)|*.db|All files (*.*)|*.*";
        public string _Flips_filename { get; private set; }
        public string _Defaults_filename { get; private set; }

        /// <summary>
        /// These rows are created in Init, and transfer reads them, so Init must run before the
        /// form is used.
        /// </summary>
        private TextBox tbData, tbFlips, tbDefaults;

        public frmImport_from_08Mdb(int CompanyId, int? CurrentFolderId, string CurrentFolderName, IList<string> folders, IList<string> projects, TransferOptions options, string projectpath, string flipsfile, string defaultsfile)
            : base("Import '08 Project", CompanyId, CurrentFolderId, CurrentFolderName, folders, projects, options, projectpath)
        {
            _Flips_filename = flipsfile;
            _Defaults_filename = defaultsfile;
        }

        public override bool Init()
        {
            tbData = addFileRow("Project data", MDB_FILTER, () => _ProjectPath);
            tbFlips = addFileRow("Flips file", MDB_FILTER, () => _ProjectPath);
            tbDefaults = addFileRow("Defaults file", MDB_FILTER, () => _ProjectPath);
            // The rows are preset with the names passed to the constructor, so earlier choices
            // reappear.
            tbFlips.Text = _Flips_filename;
            tbDefaults.Text = _Defaults_filename;
            // Every edit of the data path proposes a name again. proposeProject skips empty names,
            // so clearing the path keeps the last proposal.
            tbData.TextChanged += (s, e) => proposeProject(Path.GetFileNameWithoutExtension(tbData.Text));
            return base.Init();
        }

        protected override async Task<bool> transfer()
        {
            // Only the data and flips files must exist. The defaults file is optional and is not
            // checked.
            if (!File.Exists(tbData.Text) || !File.Exists(tbFlips.Text))
            {
                rtbStatus.Text = "Could not find the project data or flips file.";
                return false;
            }
            // A blank or whitespace-only defaults path becomes null, and that null is given to
            // both the Default connection and the import.
            var defaults = tbDefaults.Text.Trim().Length > 0 ? tbDefaults.Text.Trim() : null;
            ConnectorFactory._connectors.Oh8Mechanism = DbMechanism.EF6_SQLITE;
            DbHandler.SetDbConnection(WhichDb.Client, null, tbData.Text);
            DbHandler.SetDbConnection(WhichDb.Flip, null, tbFlips.Text);
            DbHandler.SetDbConnection(WhichDb.Default, null, defaults);
            var ok = await finishImport(() => new vmImport().ImportProjectAndLexicon(_companyId, _options, FolderName, ProjectName,
                tbData.Text, tbFlips.Text, defaults, rtbStatus, ImportFrom.SA_2008));
            // When the import fails, the path and file names keep their earlier values.
            if (ok)
            {
                _ProjectPath = Path.GetDirectoryName(tbData.Text);
                _Flips_filename = tbFlips.Text;
                _Defaults_filename = defaults;
            }
            return ok;
        }
    }
}
