/*
 * Shows the choices in a CheckedListBox where one click toggles a tick. Both public constructors
 * lead into the private one, which adds OK at place 1 and Cancel at place 0. The result properties
 * read the ticks only when DialogResult is OK, so they are null after Cancel or closing the
 * window.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace UiForms
{
    /// <summary>
    /// Ticks any number of items of a list. The results hold the ticked items after OK and are
    /// null otherwise.
    /// </summary>
    public class frmListMultiSelector : frmListBase
    {
        /// <summary>
        /// Kept protected so subclasses can hang extra work on OK, as frmGrowthMultiSelector does
        /// with the grow-to date.
        /// </summary>
        protected readonly Button btnOk;

        private IEnumerable<object> Checked => DialogResult == DialogResult.OK ? ((CheckedListBox)lbList).CheckedItems.Cast<object>() : null;
        /// <summary>
        /// String items come back as they are and IdName items as their Name; an item of any other
        /// type gives null.
        /// </summary>
        public List<string> ResultNames => Checked?.Select(x => x as string ?? (x as IdName)?.Name).ToList();
        /// <summary>
        /// String items are dropped, so this is empty for a list built from strings.
        /// </summary>
        public List<IdName> ResultIdns => Checked?.OfType<IdName>().ToList();

        public frmListMultiSelector(string title, string message, IList<string> choices, string btnOkText, string btnCancelText)
            : this(title, message, (IEnumerable)choices, btnOkText, btnCancelText) { }

        /// <summary>
        /// The pairs whose ids are in chosenIds start ticked.
        /// </summary>
        public frmListMultiSelector(string title, string message, IList<IdName> choices, IList<int> chosenIds, string btnOkText, string btnCancelText)
            : this(title, message, (IEnumerable)choices, btnOkText, btnCancelText)
        {
            var list = (CheckedListBox)lbList;
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, chosenIds?.Contains(((IdName)list.Items[i]).Id) == true);
        }

        private frmListMultiSelector(string title, string message, IEnumerable choices, string btnOkText, string btnCancelText)
            : base(title, message, choices, new CheckedListBox { CheckOnClick = true })
        {
            btnOk = AddButton(btnOkText, DialogResult.OK, 1);
            // Escape cancels. No AcceptButton is set, so Enter is not bound to OK.
            CancelButton = AddButton(btnCancelText, DialogResult.Cancel, 0);
        }
    }
}
