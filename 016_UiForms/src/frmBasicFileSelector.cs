/*
 * Dialog that returns a folder and a full file name. Browse fills both boxes from a save-file
 * dialog. OK checks the name, adds the suffix and optionally confirms an overwrite; only then does
 * it set _Path and Result and close with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace UiForms
{
    /// <summary>
    /// Asks for a folder (typed or browsed) and a file name. OK sets _Path to the folder and Result
    /// to the full file name, with the suffix added when the name lacks it; with askOverwrite, an
    /// existing file must be confirmed first.
    /// </summary>
    public class frmBasicFileSelector : Form
    {
        private readonly TextBox tbPath = new TextBox { Left = 12, Top = 40, Width = 239 };
        private readonly TextBox tbFilename = new TextBox { Left = 12, Top = 70, Width = 320 };
        private readonly bool _askOverwrite;
        private readonly string _filter, _suffix;

        public string Result { get; private set; }
        public string _Path { get; private set; }

        public frmBasicFileSelector(string title, string message, string path, bool askOverwrite, string initialFilename, string filter, string suffix)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(344, 140);
            _askOverwrite = askOverwrite;
            _filter = filter;
            _suffix = suffix;
            tbPath.Text = path;
            tbFilename.Text = initialFilename;
            var lblMessage = new Label { Text = message, Left = 12, Top = 12, Width = 320 };
            var btnBrowse = new Button { Text = "Browse...", Left = 257, Top = 39 };
            // OK has no DialogResult of its own, so the form stays open until btnOk_Click decides
            // to close it.
            var btnOk = new Button { Text = "OK", Left = 176, Top = 104 };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 257, Top = 104 };
            btnBrowse.Click += btnBrowse_Click;
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { lblMessage, tbPath, btnBrowse, tbFilename, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The save dialog's own overwrite prompt is off because btnOk_Click makes that check,
            // and only when askOverwrite is set. A cancelled browse leaves both boxes as they
            // were.
            using (var dlg = new SaveFileDialog { Filter = _filter, InitialDirectory = tbPath.Text, FileName = tbFilename.Text, OverwritePrompt = false })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                tbPath.Text = Path.GetDirectoryName(dlg.FileName);
                tbFilename.Text = Path.GetFileName(dlg.FileName);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var name = tbFilename.Text.Trim();
            // An empty or blank name leaves the dialog open with nothing set.
            if (name.Length == 0) return;
            // The suffix test ignores case: with ".csv", "plots" becomes "plots.csv" and
            // "PLOTS.CSV" stays as is.
            if (_suffix != null && !name.EndsWith(_suffix, StringComparison.OrdinalIgnoreCase))
                name += _suffix;
            var full = Path.Combine(tbPath.Text.Trim(), name);
            // Declining the overwrite keeps the dialog open for another name, with Result and
            // _Path still unset.
            if (_askOverwrite && File.Exists(full)
                && MessageBox.Show(full + " exists. Overwrite?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Both are set only here, so after Cancel they keep their null defaults.
            _Path = tbPath.Text.Trim();
            Result = full;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
