/*
 * List picker over IdName items or plain strings, built on frmListBase's list box and button
 * helper.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace UiForms
{
    /// <summary>
    /// Picks one item of a list. The results hold the selected item only after OK; otherwise
    /// they are null.
    /// </summary>
    public class frmBasicSelector : frmListBase
    {
        protected readonly Button btnOk;

        /// <summary>
        /// Results read the list live, but only after an OK close. An IdName gives its Id and Name;
        /// a string gives a null ResultId and the string itself.
        /// </summary>
        private object Chosen => DialogResult == DialogResult.OK ? lbList.SelectedItem : null;
        public int? ResultId => (Chosen as IdName)?.Id;
        public string ResultName => Chosen is IdName idn ? idn.Name : (string)Chosen;

        public frmBasicSelector(string title, string message, IList<IdName> choices) : this(title, message, (System.Collections.IEnumerable)choices) { }

        public frmBasicSelector(string title, string message, IList<string> choices) : this(title, message, (System.Collections.IEnumerable)choices) { }

        /// <summary>
        /// Both public constructors funnel through the non-generic IEnumerable, so the base fills
        /// the list from either kind.
        /// </summary>
        private frmBasicSelector(string title, string message, System.Collections.IEnumerable choices) : base(title, message, choices, new ListBox())
        {
            btnOk = AddButton("OK", DialogResult.OK, 1);
            CancelButton = AddButton("Cancel", DialogResult.Cancel, 0);
            AcceptButton = btnOk;
            // Preselecting the first item makes OK valid without a click.
            if (lbList.Items.Count > 0) lbList.SelectedIndex = 0;
            lbList.DoubleClick += (s, e) => btnOk.PerformClick();
        }
    }
}
