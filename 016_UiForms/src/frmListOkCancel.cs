/*
 * Shows the items in a ListBox with selection turned off, so the list can only be read. Both
 * public constructors cast their list to IEnumerable and share the private one. Enter answers OK
 * and Escape answers Cancel.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace UiForms
{
    /// <summary>
    /// Shows a list for the user to confirm; the answer is the DialogResult.
    /// </summary>
    public class frmListOkCancel : frmListBase
    {
        public frmListOkCancel(string title, string message, IList<IdName> choices) : this(title, message, (IEnumerable)choices) { }

        public frmListOkCancel(string title, string message, IList<string> choices) : this(title, message, (IEnumerable)choices) { }

        private frmListOkCancel(string title, string message, IEnumerable choices) : base(title, message, choices, new ListBox { SelectionMode = SelectionMode.None })
        {
            // OK sits at place 1, just left of Cancel at place 0.
            AcceptButton = AddButton("OK", DialogResult.OK, 1);
            CancelButton = AddButton("Cancel", DialogResult.Cancel, 0);
        }
    }
}
