using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;

namespace UiForms
{
    /// <summary>
    /// Base of the import and export dialogs: rows of labelled inputs, a status box and a run
    /// button. The run button calls transfer(); when it reports success the dialog closes with OK.
    /// An exception is shown in the status box and the dialog stays open.
    /// </summary>
    public abstract class frmTransferBase : Form
    {
        protected readonly RichTextBox rtbStatus = new RichTextBox { ReadOnly = true };
        protected readonly Button btnRun;
        private int _top = 12;

        protected frmTransferBase(string title, string runText)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            btnRun = new Button { Text = runText };
            btnRun.Click += btnRun_Click;
        }

        protected T addRow<T>(string label, T ctl) where T : Control
        {
            Controls.Add(new Label { Text = label, Left = 12, Top = _top + 3, Width = 110 });
            ctl.SetBounds(125, _top, 207, 22);
            Controls.Add(ctl);
            _top += 28;
            return ctl;
        }

        /// <summary>
        /// A file row: the box takes a typed name; Browse picks an existing file, starting in the
        /// box's folder or else in startDir().
        /// </summary>
        protected TextBox addFileRow(string label, string filter, Func<string> startDir)
        {
            var tb = addRow(label, new TextBox());
            tb.Width = 170;
            var btn = new Button { Text = "...", Left = 300, Top = tb.Top - 1, Width = 32 };
            btn.Click += (s, e) =>
            {
                var dir = File.Exists(tb.Text) ? Path.GetDirectoryName(tb.Text) : startDir();
                using (var dlg = new OpenFileDialog { Filter = filter, InitialDirectory = dir })
                    if (dlg.ShowDialog(this) == DialogResult.OK) tb.Text = dlg.FileName;
            };
            Controls.Add(btn);
            return tb;
        }

        /// <summary>
        /// Places the status box and the run and close buttons under the rows.
        /// </summary>
        protected void finishLayout()
        {
            rtbStatus.SetBounds(12, _top, 320, 90);
            btnRun.SetBounds(176, _top + 100, 75, 23);
            var btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Left = 257, Top = _top + 100 };
            Controls.AddRange(new Control[] { rtbStatus, btnRun, btnClose });
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(344, _top + 135);
        }

        protected abstract Task<bool> transfer();

        private async void btnRun_Click(object sender, EventArgs e)
        {
            btnRun.Enabled = false;
            rtbStatus.Clear();
            bool ok = false;
            try
            {
                ok = await transfer();
            }
            catch (Exception ex)
            {
                rtbStatus.Text = ErrorHandler.BuildErrorMessage(ex, "Failed transfer.");
            }
            btnRun.Enabled = true;
            if (!ok) return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
