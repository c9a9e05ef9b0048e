using System.Collections;
using System.Windows.Forms;

namespace UiForms
{
    /// <summary>
    /// Base of the list dialogs: a message over a list, with the buttons in a row under it from
    /// the right. Id/name items show their Name.
    /// </summary>
    public class frmListBase : Form
    {
        protected readonly ListBox lbList;

        protected frmListBase(string title, string message, IEnumerable items, ListBox list)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(344, 300);
            var lblMessage = new Label { Text = message, Left = 12, Top = 8, Width = 320, Height = 30 };
            lbList = list;
            lbList.SetBounds(12, 40, 320, 214);
            lbList.DisplayMember = "Name";
            if (items != null)
                foreach (var item in items) lbList.Items.Add(item);
            Controls.AddRange(new Control[] { lblMessage, lbList });
        }

        /// <summary>
        /// Adds a button at the given place counted from the right (0 = rightmost).
        /// </summary>
        protected Button AddButton(string text, DialogResult result, int place)
        {
            var btn = new Button { Text = text, DialogResult = result, Left = 257 - 81 * place, Top = 264 };
            Controls.Add(btn);
            return btn;
        }
    }
}
