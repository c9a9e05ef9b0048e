/*
 * Fixed-size prompt with a message and two buttons whose captions the caller may choose.
 */
using System.Windows.Forms;

namespace UiForms
{
    /// <summary>
    /// Asks a question with two answers; the answer is the DialogResult (OK for the first button).
    /// </summary>
    public class frmBasicOkCancel : Form
    {
        /// <summary>
        /// The two-argument form only supplies the standard captions; all layout lives in the other
        /// constructor.
        /// </summary>
        public frmBasicOkCancel(string title, string message) : this(title, message, "OK", "Cancel") { }

        public frmBasicOkCancel(string title, string message, string okBtnText, string cancelBtnText)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(344, 130);
            // The label is tall enough for several lines of wrapped message text.
            var lblMessage = new Label { Text = message, Left = 12, Top = 12, Width = 320, Height = 76 };
            // Each button closes the form with its DialogResult, and Enter or Escape pick OK or
            // Cancel.
            var btnOk = new Button { Text = okBtnText, DialogResult = DialogResult.OK, Left = 176, Top = 94 };
            var btnCancel = new Button { Text = cancelBtnText, DialogResult = DialogResult.Cancel, Left = 257, Top = 94 };
            Controls.AddRange(new Control[] { lblMessage, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
