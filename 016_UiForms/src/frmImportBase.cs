using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DTOs;

namespace UiForms
{
    /// <summary>
    /// Base of the import dialogs: the destination folder (an existing one or a new name) and the
    /// project name, kept unique among the existing projects. Result is the project import
    /// session id; _ProjectPath is the folder the source was taken from.
    /// </summary>
    public abstract class frmImportBase : frmTransferBase
    {
        public int? Result { get; protected set; }
        public string _ProjectPath { get; protected set; }

        protected readonly int _companyId;
        protected readonly int? _currentFolderId;
        protected readonly TransferOptions _options;
        private readonly IList<string> _projects;
        protected readonly ComboBox cbFolder = new ComboBox();
        protected readonly TextBox tbProject = new TextBox();

        protected frmImportBase(string title, int CompanyId, int? CurrentFolderId, string CurrentFolderName, IList<string> folders, IList<string> projects, TransferOptions options, string projectpath)
            : base(title, "Import")
        {
            _companyId = CompanyId;
            _currentFolderId = CurrentFolderId;
            _options = options;
            _projects = (projects ?? new List<string>()).toUpper();
            _ProjectPath = projectpath;
            if (folders != null)
                foreach (var f in folders) cbFolder.Items.Add(f);
            cbFolder.Text = CurrentFolderName;
        }

        /// <summary>
        /// Adds the folder and project rows and lays the form out; false when there is nothing to
        /// import into.
        /// </summary>
        public virtual bool Init()
        {
            addRow("Into folder", cbFolder);
            addRow("Project name", tbProject);
            finishLayout();
            return true;
        }

        /// <summary>
        /// Proposes a project name from a source name, made unique among the existing projects.
        /// </summary>
        protected void proposeProject(string name)
        {
            if (!string.IsNullOrEmpty(name)) tbProject.Text = Helper.genUniqueName(_projects, name);
        }

        protected string FolderName => cbFolder.Text.Trim();
        protected string ProjectName => tbProject.Text.Trim();

        /// <summary>
        /// Runs the import and keeps the project session id; the import counts as done when a
        /// session came back.
        /// </summary>
        protected async Task<bool> finishImport(Func<Task<Tuple<int?, int?>>> import)
        {
            if (FolderName.Length == 0 || ProjectName.Length == 0)
            {
                rtbStatus.Text = "Enter a folder and a project name.";
                return false;
            }
            var rtn = await import();
            Result = rtn?.Item1;
            rtbStatus.AppendText(Result == null ? "\nImport failed." : $"\nImported project {ProjectName}; {rtn.Item2} rows.");
            return Result != null;
        }
    }
}
