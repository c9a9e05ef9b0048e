using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using BllImport;
using Common;
using DbAccess;
using DTOs;
using MTP;

namespace UiForms
{
    /// <summary>
    /// Imports a project from the MobileAce files on a connected Android device: the chosen file
    /// is copied into projectpath and imported with its lexicon as a 2020-format CSV. Init fails
    /// (with the message shown) when no device or no file is found.
    /// </summary>
    public class frmImport_from_MobileAce : frmImportBase
    {
        private readonly ComboBox cbFile = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public frmImport_from_MobileAce(int CompanyId, int? CurrentFolderId, string CurrentFolderName, IList<string> folders, IList<string> projects, TransferOptions options, string projectpath)
            : base("Import MobileAce Project", CompanyId, CurrentFolderId, CurrentFolderName, folders, projects, options, projectpath) { }

        public override bool Init()
        {
            var (ok, msg, files) = new vmImport().GetMobileFilesToImport();
            if (!ok)
            {
                MessageBox.Show(msg, "Error");
                return false;
            }
            // The device lists full paths; only the file name is copied from its app folder.
            foreach (var f in files) cbFile.Items.Add(f.Substring(f.LastIndexOfAny(new[] { '\\', '/' }) + 1));
            addRow("Device file", cbFile).SelectedIndexChanged += (s, e) => proposeProject(Path.GetFileNameWithoutExtension((string)cbFile.SelectedItem));
            var rtn = base.Init();
            cbFile.SelectedIndex = 0;
            return rtn;
        }

        protected override async Task<bool> transfer()
        {
            var name = (string)cbFile.SelectedItem;
            await Task.Run(() => new AndroidMediaDevice().ImportFile(_ProjectPath, name));
            DbHandler.SetDbConnection(WhichDb.SuperAce2020, null, Path.Combine(_ProjectPath, name));
            return await finishImport(() => new vmImport().ImportProjectAndLexicon(_companyId, _options, FolderName, ProjectName,
                Path.Combine(_ProjectPath, name), null, null, rtbStatus, ImportFrom.SA_2020));
        }
    }
}
