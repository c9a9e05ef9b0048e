using System;
using System.Windows.Forms;

namespace UiForms
{
    /// <summary>
    /// Asks for the grow-to month and year; years run from min to max. OK sets ResultGrowTo to the
    /// first day of that month.
    /// </summary>
    public class frmGrowth : Form
    {
        public DateTime ResultGrowTo { get; private set; }

        public frmGrowth(int min, int max, int init)
        {
            Text = "Grow To";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(344, 70);
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 176, Top = 34 };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 257, Top = 34 };
            Controls.AddRange(new Control[] { btnOk, btnCancel });
            AddGrowTo(this, btnOk, 8, min, max, init, d => ResultGrowTo = d);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Adds month and year pickers at the given top; the year starts at init, or at this year
        /// when init is 0, kept within min..max. Clicking ok hands the chosen date to setResult.
        /// </summary>
        internal static void AddGrowTo(Control parent, Button ok, int top, int min, int max, int init, Action<DateTime> setResult)
        {
            var now = DateTime.Now;
            var nudMonth = new NumericUpDown { Minimum = 1, Maximum = 12, Value = now.Month, Left = 70, Top = top, Width = 45 };
            var nudYear = new NumericUpDown { Minimum = min, Maximum = max, Left = 120, Top = top, Width = 55 };
            nudYear.Value = Math.Min(Math.Max(init != 0 ? init : now.Year, min), max);
            parent.Controls.AddRange(new Control[] { new Label { Text = "Grow to", Left = 12, Top = top + 2, Width = 55 }, nudMonth, nudYear });
            ok.Click += (s, e) => setResult(new DateTime((int)nudYear.Value, (int)nudMonth.Value, 1));
        }
    }
}
