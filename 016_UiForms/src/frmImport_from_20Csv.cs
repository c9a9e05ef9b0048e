/*
 * Picks one CSV file and proposes the project name from its file name. On transfer it checks that
 * the file exists, points the SuperAce2020 connection at it and runs the project-and-lexicon
 * import through finishImport, with no flips or defaults file. The file's folder is kept in
 * _ProjectPath only when the import succeeds.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using BllImport;
using Common;
using DbAccess;
using DTOs;

namespace UiForms
{
    /// <summary>
    /// Imports a project with its lexicon from one 2020-format CSV file. _ProjectPath comes back
    /// as the file's folder.
    /// </summary>
    public class frmImport_from_20Csv : frmImportBase
    {
        /// <summary>
        /// This row is created in Init and read by transfer.
        /// </summary>
        private TextBox tbFile;

        public frmImport_from_20Csv(int CompanyId, int? CurrentFolderId, string CurrentFolderName, IList<string> folders, IList<string> projects, TransferOptions options, string projectpath)
            : base("Import 2020 Project", CompanyId, CurrentFolderId, CurrentFolderName, folders, projects, options, projectpath) { }

        public override bool Init()
        {
            // The lambda reads _ProjectPath when the browse runs, so the current value is used
            // rather than the value at Init time.
            tbFile = addFileRow("Csv file", "Csv files (*.csv)|*.csv|All files (*.*)|*.*", () => _ProjectPath);
            tbFile.TextChanged += (s, e) => proposeProject(Path.GetFileNameWithoutExtension(tbFile.Text));
            return base.Init();
        }

        protected override async Task<bool> transfer()
        {
            if (!File.Exists(tbFile.Text))
            {
                rtbStatus.Text = "Could not find data file to process";
                return false;
            }
            DbHandler.SetDbConnection(WhichDb.SuperAce2020, null, tbFile.Text);
            var ok = await finishImport(() => new vmImport().ImportProjectAndLexicon(_companyId, _options, FolderName, ProjectName,
                tbFile.Text, null, null, rtbStatus, ImportFrom.SA_2020));
            // When the import fails, _ProjectPath keeps its earlier folder.
            if (ok) _ProjectPath = Path.GetDirectoryName(tbFile.Text);
            return ok;
        }
    }
}
