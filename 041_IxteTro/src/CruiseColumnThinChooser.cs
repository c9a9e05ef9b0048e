using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;

namespace IxteTro
{
    /// <summary>
    /// Lets the user tick which cruise columns show and edit each one's default value and drag-down.
    /// The caller's list is left as it is: Results holds copies with the edits; a setting left as
    /// shown keeps its value, an unset one included (an unset Visible shows ticked).
    /// </summary>
    public class CruiseColumnThinChooser : XtraForm
    {
        private List<UserColumnSpecs> _specs;
        private DataGridView dgvColumns = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };

        public IEnumerable<UserColumnSpecs> Results =>
            _specs.Select((x, i) => new UserColumnSpecs
            {
                Fieldname = x.Fieldname, Caption = x.Caption, Required = x.Required,
                Visible = keep(x.Visible, x.Visible != false, dgvColumns[1, i].Value),
                DefaultValue = dgvColumns[2, i].Value as string,
                DragDown = keep(x.DragDown, x.DragDown == true, dgvColumns[3, i].Value),
            });

        static bool? keep(bool? setting, bool shown, object ticked) => Equals(ticked, shown) ? setting : Equals(ticked, true);

        public CruiseColumnThinChooser(List<UserColumnSpecs> columnSpecs)
        {
            _specs = columnSpecs;
            dgvColumns.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Column", ReadOnly = true });
            dgvColumns.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Show" });
            dgvColumns.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Default Value" });
            dgvColumns.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Drag Down" });
            foreach (var x in columnSpecs)
                dgvColumns.Rows.Add(x.Caption ?? x.Fieldname, x.Visible != false, x.DefaultValue, x.DragDown == true);
            var btnOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var pnlButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 30 };
            pnlButtons.Controls.AddRange(new Control[] { btnOk, btnCancel });
            Controls.Add(dgvColumns);
            Controls.Add(pnlButtons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Text = "Columns";
            ClientSize = new System.Drawing.Size(360, 480);
        }
    }
}
