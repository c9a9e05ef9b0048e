/*
 * Lays out a column of labelled controls, copies an OptionsReport into them in Init, and writes
 * them back into Options when OK is clicked. Each call to add moves _top down a row, so the
 * buttons and the client height follow the last row added. Init must run before the form is shown,
 * because it fills the unit and sort choices and sets every control. The OK handler turns a cost
 * year of 0 into null and keeps the stored unit when none is chosen. Cancel leaves Options
 * untouched.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BllCompute;
using Common;
using Db_Two2;

namespace UiForms
{
    /// <summary>
    /// Edits the report options. The pole and piling unit choices are the project's unit types
    /// that map to a UnitType. A cost year of 0 means none (null).
    /// </summary>
    public class frmReportOptions : Form
    {
        /// <summary>
        /// OK changes this object in place, so any caller holding the same reference sees the new
        /// values.
        /// </summary>
        public OptionsReport Options { get; set; }

        /// <summary>
        /// Supplies the unit choices. When it is null, both unit lists stay empty.
        /// </summary>
        private readonly ComputeProject _project;
        /// <summary>
        /// Top of the next row, moved down 28 by each add. The 15 rows end at 12 + 15 × 28 = 432,
        /// which puts the buttons at 432 and the client height at 468.
        /// </summary>
        private int _top = 12;
        private readonly CheckBox ckbEpilog, ckbProjectCosts, ckbPnpRejectsAsLogs, ckbReportPnpAsLogs, ckbCombine;
        private readonly NumericUpDown nudCostStart, nudCostEnd, nudSDs, nudCL, nudSE1, nudSE2, nudSE3;
        private readonly ComboBox cbPoleUnits, cbPilingUnits, cbHomeSort;

        public frmReportOptions(OptionsReport options, ComputeProject project)
        {
            Options = options;
            _project = project;
            Text = "Report Options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            // The order of these calls is the order of the rows on screen.
            ckbEpilog = add<CheckBox>("Print epilog / addendum");
            ckbProjectCosts = add<CheckBox>("Add project costs");
            nudCostStart = add<NumericUpDown>("Project cost start year");
            nudCostEnd = add<NumericUpDown>("Project cost end year");
            nudSDs = add<NumericUpDown>("Standard deviations");
            nudCL = add<NumericUpDown>("Confidence level %");
            nudSE1 = add<NumericUpDown>("Sampling error 1 %");
            nudSE2 = add<NumericUpDown>("Sampling error 2 %");
            nudSE3 = add<NumericUpDown>("Sampling error 3 %");
            cbPoleUnits = add<ComboBox>("Pole units");
            cbPilingUnits = add<ComboBox>("Piling units");
            ckbPnpRejectsAsLogs = add<CheckBox>("Run pole/piling rejects as logs");
            ckbReportPnpAsLogs = add<CheckBox>("Report poles and pilings as logs");
            ckbCombine = add<CheckBox>("Combine selected stands");
            cbHomeSort = add<ComboBox>("Home screen sort");
            // Only the year boxes are raised to 3000. The other boxes keep the NumericUpDown
            // default range of 0 to 100.
            nudCostStart.Maximum = nudCostEnd.Maximum = 3000;
            // Two decimals let fractional values such as 1.96 be entered in these boxes.
            foreach (var nud in new[] { nudSDs, nudCL, nudSE1, nudSE2, nudSE3 }) nud.DecimalPlaces = 2;
            // The extra 36 leaves room for the button row at _top.
            ClientSize = new System.Drawing.Size(344, _top + 36);
            var btnOk = new Button { Text = "OK", Left = 176, Top = _top };
            // OK has no DialogResult of its own. Its handler writes Options first and only then
            // sets the result.
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 257, Top = _top };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private T add<T>(string text) where T : Control, new()
        {
            var ctl = new T();
            // A checkbox spans the full width and carries its own text. Every other control gets a
            // label at 12 and sits at 190.
            if (ctl is CheckBox) ctl.SetBounds(12, _top, 320, 22);
            else
            {
                // The label is moved down by 3 so its text lines up with the control beside it.
                Controls.Add(new Label { Text = text, Left = 12, Top = _top + 3, Width = 170 });
                ctl.SetBounds(190, _top, 142, 22);
            }
            if (ctl is CheckBox) ctl.Text = text;
            // DropDownList allows no typing, so SelectedItem is always a listed item or null.
            if (ctl is ComboBox cb) cb.DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(ctl);
            _top += 28;
            return ctl;
        }

        /// <summary>
        /// Call this after construction and before showing the form; it fills the choices, copies
        /// Options into the controls and returns true.
        /// </summary>
        public bool Init()
        {
            // Only units that have an EnumValue are kept, which makes the Value read in
            // btnOk_Click safe to cast to UnitType.
            var units = _project?.StaticUnits?.Where(x => x.EnumValue.HasValue).ToArray() ?? new StaticsUnitType[0];
            foreach (var cb in new[] { cbPoleUnits, cbPilingUnits })
            {
                cb.DisplayMember = "Name";
                cb.Items.AddRange(units);
            }
            // When no unit matches, FirstOrDefault gives null and the box shows no selection, so
            // OK then keeps the stored unit.
            cbPoleUnits.SelectedItem = units.FirstOrDefault(x => x.EnumValue == (int)Options.Pole_Units);
            cbPilingUnits.SelectedItem = units.FirstOrDefault(x => x.EnumValue == (int)Options.Piling_Units);
            // The enum values are added boxed, and the boxed HomeScreenSort selects the matching
            // item by value.
            cbHomeSort.Items.AddRange(Enum.GetValues(typeof(HomeScreenSortOption)).Cast<object>().ToArray());
            cbHomeSort.SelectedItem = Options.HomeScreenSort;

            ckbEpilog.Checked = Options.PrintEpilog;
            ckbProjectCosts.Checked = Options.AddProjectCosts;
            // A null year is shown as 0, the value that OK turns back into null.
            nudCostStart.Value = Options.ProjectCostStartYear ?? 0;
            nudCostEnd.Value = Options.ProjectCostEndYear ?? 0;
            // These float options become decimals for the boxes and are turned back into floats on
            // OK.
            nudSDs.Value = (decimal)Options.nStandardDeviations;
            nudCL.Value = (decimal)Options.CL;
            nudSE1.Value = (decimal)Options.ME_percent_1;
            nudSE2.Value = (decimal)Options.ME_percent_2;
            nudSE3.Value = (decimal)Options.ME_percent_3;
            ckbPnpRejectsAsLogs.Checked = Options.RunPnpRejectsAsLogs;
            ckbReportPnpAsLogs.Checked = Options.ReportPnpAsLogs;
            ckbCombine.Checked = Options.CombineMultiSelect;
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Options.PrintEpilog = ckbEpilog.Checked;
            Options.AddProjectCosts = ckbProjectCosts.Checked;
            // For example, 2025 is stored as 2025, while 0 is stored as null.
            Options.ProjectCostStartYear = nudCostStart.Value == 0 ? (int?)null : (int)nudCostStart.Value;
            Options.ProjectCostEndYear = nudCostEnd.Value == 0 ? (int?)null : (int)nudCostEnd.Value;
            Options.nStandardDeviations = (float)nudSDs.Value;
            Options.CL = (float)nudCL.Value;
            Options.ME_percent_1 = (float)nudSE1.Value;
            Options.ME_percent_2 = (float)nudSE2.Value;
            Options.ME_percent_3 = (float)nudSE3.Value;
            // With no unit chosen the stored unit stays.
            if (cbPoleUnits.SelectedItem is StaticsUnitType pole) Options.Pole_Units = (UnitType)pole.EnumValue.Value;
            if (cbPilingUnits.SelectedItem is StaticsUnitType piling) Options.Piling_Units = (UnitType)piling.EnumValue.Value;
            Options.RunPnpRejectsAsLogs = ckbPnpRejectsAsLogs.Checked;
            Options.ReportPnpAsLogs = ckbReportPnpAsLogs.Checked;
            Options.CombineMultiSelect = ckbCombine.Checked;
            Options.HomeScreenSort = (HomeScreenSortOption)cbHomeSort.SelectedItem;

            // Setting DialogResult ends the modal loop, and Close also covers the case where the
            // form was shown modeless.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
