using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace UiForms
{
    /// <summary>
    /// A selector whose accept button reads "Select"; ResultIdn is the chosen pair, null on cancel.
    /// </summary>
    public class frmListSelectCancel : frmBasicSelector
    {
        public IdName ResultIdn => DialogResult == DialogResult.OK ? lbList.SelectedItem as IdName : null;

        public frmListSelectCancel(string title, string message, IList<IdName> choices) : base(title, message, choices)
        {
            btnOk.Text = "Select";
        }

        public frmListSelectCancel(string title, string message, IList<string> choices) : base(title, message, choices)
        {
            btnOk.Text = "Select";
        }
    }
}
