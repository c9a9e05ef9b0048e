/*
 * One-line text prompt; the caller reads Result once ShowDialog has returned OK.
 */
using System.Windows.Forms;

namespace UiForms
{
    /// <summary>
    /// Asks for one line of text. OK closes with DialogResult.OK and Result holding the trimmed text.
    /// </summary>
    public class frmBasicInput : Form
    {
        private readonly TextBox tbInput = new TextBox { Left = 12, Top = 40, Width = 320 };

        /// <summary>
        /// Reads the box live, so it holds the text even after Cancel; check the DialogResult
        /// first.
        /// </summary>
        public string Result => tbInput.Text.Trim();

        public frmBasicInput(string title, string message)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(344, 110);
            var lblMessage = new Label { Text = message, Left = 12, Top = 12, Width = 320 };
            // A button's DialogResult closes the form on click, and AcceptButton and CancelButton
            // map Enter and Escape to these buttons.
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 176, Top = 74 };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 257, Top = 74 };
            Controls.AddRange(new Control[] { lblMessage, tbInput, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
