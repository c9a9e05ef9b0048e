/*
 * Asks for a new name and copies the given project under it through Crudder.CopyProject. The
 * constructor builds the small form in code and keeps the project and the caller's Flags. Copy
 * checks that the name is non-empty and unused within the company, copies, and reports success
 * through Flags and DialogResult.OK. Cancel sets Flags.Cancelled and closes with
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BllCrud;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.XtraEditors;

namespace IxteTro
{
    /// <summary>
    /// Copies the project, with its tables and every stand, to a new project under the name typed.
    /// </summary>
    public class ProjectMaintainForm : EmptyFormsBase
    {
        private DataProjectMain _source;
        private Flags _ChangeTracker;
        private TextEdit tbNewName = new TextEdit { Location = new Point(130, 40), Size = new Size(220, 20), Properties = { CharacterCasing = CharacterCasing.Upper } };

        public override int? _Id { get => _source?.Id; }
        public override DataProjectMain dbProject { get => _source; }
        public override Flags Flags { get => _ChangeTracker; }

        public ProjectMaintainForm(DataProjectMain project, Flags flags)
        {
            // The form opens its own database handler on the SuperAce22 database.
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _source = project;
            _ChangeTracker = flags;

            Text = "Project Maintenance";
            ClientSize = new Size(370, 110);
            var btnCopy = new SimpleButton { Text = "Copy", Location = new Point(130, 75) };
            var btnCancel = new SimpleButton { Text = "Cancel", Location = new Point(230, 75) };
            btnCopy.Click += btnCopy_Click;
            btnCancel.Click += (s, e) => { _ChangeTracker.Cancelled = true; DialogResult = DialogResult.Cancel; Close(); };
            Controls.AddRange(new Control[] {
                new LabelControl { Text = "Original Project", Location = new Point(10, 13) },
                new LabelControl { Text = project?.ProjectName, Location = new Point(130, 13) },
                new LabelControl { Text = "Copy To", Location = new Point(10, 43) },
                tbNewName, btnCopy, btnCancel });
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Surrounding blanks are dropped, so blank-only input counts as empty and stops here.
            var name = tbNewName.Text?.Trim();
            if (string.IsNullOrEmpty(name))
            {
                HandleError("Enter a name for the new project.");
                return;
            }
            // Names are unique within the company, ignoring case.
            if (_dbforms.DataProjects.ReadAll().Any(x => x.CompanyMainId == _source.CompanyMainId && string.Equals(x.ProjectName, name, StringComparison.OrdinalIgnoreCase)))
            {
                HandleError("Already have project with name: " + name);
                return;
            }
            // The source is read again through _dbforms, the same context passed to CopyProject.
            var src = _dbforms.DataProjects.GetOne(_source.Id);
            DevExCommon.SplashScreenHandler.Show("Copying ...");
            var copy = new Crudder().CopyProject(_dbforms, src, name);
            DevExCommon.SplashScreenHandler.Hide();
            // A null result from CopyProject means the copy failed.
            if (copy == null)
            {
                HandleError("Could not copy project " + _source.ProjectName);
                return;
            }
            // Changed tells the caller that a project was added.
            _ChangeTracker.Cancelled = false;
            _ChangeTracker.Changed = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
