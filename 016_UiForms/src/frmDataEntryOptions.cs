/*
 * Modal editor for an OptionsUi. The constructor only builds the controls and fills the cursor
 * list. Init must be called before showing, to copy the current options into the controls.
 * btnOk_Click copies them back into the same Options before closing with OK. Cancel closes without
 * writing anything.
 */
using System;
using System.Windows.Forms;
using Common;

namespace UiForms
{
    /// <summary>
    /// Edits the data-entry options. Init copies Options into the controls; OK writes them back.
    /// </summary>
    public class frmDataEntryOptions : Form
    {
        /// <summary>
        /// Init reads this object and OK writes to it; replacing it between those calls makes OK
        /// write into the new one.
        /// </summary>
        public OptionsUi Options { get; set; }

        /// <summary>
        /// Both radio buttons sit directly on the form, so checking one unchecks the other; only
        /// the field choice is saved.
        /// </summary>
        private readonly RadioButton rbFieldEntry = new RadioButton { Text = "Field data entry", Left = 12, Top = 12, Width = 150 };
        private readonly RadioButton rbDeskEntry = new RadioButton { Text = "Desk data entry", Left = 170, Top = 12, Width = 150 };
        private readonly CheckBox ckbOnePlot = new CheckBox { Text = "One plot at a time", Left = 12, Top = 40, Width = 320 };
        private readonly CheckBox ckbPlotDateToday = new CheckBox { Text = "New plot date is today", Left = 12, Top = 64, Width = 320 };
        private readonly CheckBox ckbOnErrorRemain = new CheckBox { Text = "Stay on a row with errors", Left = 12, Top = 88, Width = 320 };
        private readonly CheckBox ckbCheckEmptyPlots = new CheckBox { Text = "Check for empty plots on exit", Left = 12, Top = 112, Width = 320 };
        private readonly ComboBox cbCursorStart = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 170, Top = 140, Width = 162 };
        private readonly TextBox tbTreeErrorFilter = new TextBox { Left = 170, Top = 168, Width = 162 };
        /// <summary>
        /// The spinners keep their default range of 0 to 100, so Init needs both split values
        /// inside it.
        /// </summary>
        private readonly NumericUpDown nudTreeErrorSplit = new NumericUpDown { Left = 170, Top = 196, Width = 60 };
        private readonly NumericUpDown nudEditorErrorSplit = new NumericUpDown { Left = 170, Top = 224, Width = 60 };

        public frmDataEntryOptions(OptionsUi options)
        {
            Options = options;
            Text = "Data Entry Options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(344, 290);
            // The drop-down lists every TreeInputStartColumn value as a boxed enum, so Init can
            // select the stored value and OK can cast it back.
            cbCursorStart.Items.AddRange(Array.ConvertAll((TreeInputStartColumn[])Enum.GetValues(typeof(TreeInputStartColumn)), x => (object)x));
            var btnOk = new Button { Text = "OK", Left = 176, Top = 254 };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 257, Top = 254 };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { rbFieldEntry, rbDeskEntry, ckbOnePlot, ckbPlotDateToday, ckbOnErrorRemain, ckbCheckEmptyPlots,
                new Label { Text = "Cursor starts at", Left = 12, Top = 143, Width = 150 }, cbCursorStart,
                new Label { Text = "Tree error filter (csv)", Left = 12, Top = 171, Width = 150 }, tbTreeErrorFilter,
                new Label { Text = "Tree error split %", Left = 12, Top = 199, Width = 150 }, nudTreeErrorSplit,
                new Label { Text = "Editor error split %", Left = 12, Top = 227, Width = 150 }, nudEditorErrorSplit,
                btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Always returns true. Without this call the controls keep their defaults, and OK would
        /// save those instead.
        /// </summary>
        public bool Init()
        {
            rbFieldEntry.Checked = Options.FieldDataEntry;
            rbDeskEntry.Checked = !Options.FieldDataEntry;
            ckbOnePlot.Checked = Options.OnePlotAtTime;
            ckbPlotDateToday.Checked = Options.NewPlotDateIsToday;
            ckbOnErrorRemain.Checked = Options.OnErrorRemain;
            ckbCheckEmptyPlots.Checked = Options.CheckEmptyPlotsOnExit;
            cbCursorStart.SelectedItem = Options.CursorStart;
            tbTreeErrorFilter.Text = Options.TreeErrorFilterCsv;
            nudTreeErrorSplit.Value = Options.TreeErrorSplit;
            nudEditorErrorSplit.Value = Options.EditorErrorSplit;
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Desk entry needs no field of its own, being the inverse of FieldDataEntry.
            Options.FieldDataEntry = rbFieldEntry.Checked;
            Options.OnePlotAtTime = ckbOnePlot.Checked;
            Options.NewPlotDateIsToday = ckbPlotDateToday.Checked;
            Options.OnErrorRemain = ckbOnErrorRemain.Checked;
            Options.CheckEmptyPlotsOnExit = ckbCheckEmptyPlots.Checked;
            Options.CursorStart = (TreeInputStartColumn)cbCursorStart.SelectedItem;
            Options.TreeErrorFilterCsv = tbTreeErrorFilter.Text;
            // The spinner values are decimals cast to int; with the default of zero decimal places
            // they are already whole.
            Options.TreeErrorSplit = (int)nudTreeErrorSplit.Value;
            Options.EditorErrorSplit = (int)nudEditorErrorSplit.Value;

            // OK has no DialogResult of its own, so the form closes only here, after every option
            // is written.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
