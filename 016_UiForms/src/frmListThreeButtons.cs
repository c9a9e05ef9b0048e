using System.Collections.Generic;
using System.Windows.Forms;

namespace UiForms
{
    /// <summary>
    /// Shows a list with three answers. Result is 1, 2 or 3 for the first, second or third
    /// button, and stays 0 when the window is closed otherwise.
    /// </summary>
    public class frmListThreeButtons : frmListBase
    {
        public int Result { get; private set; }

        public frmListThreeButtons(string title, string message, IList<string> list, string option_0, string option_1, string option_2)
            : base(title, message, list, new ListBox { SelectionMode = SelectionMode.None })
        {
            var options = new[] { option_0, option_1, option_2 };
            for (int i = 0; i < 3; i++)
            {
                int n = i + 1;
                AddButton(options[i], DialogResult.None, 2 - i).Click += (s, e) => { Result = n; Close(); };
            }
        }
    }
}
