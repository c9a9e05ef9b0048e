using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;

namespace IxteTro
{
    /// <summary>
    /// Lets the user tick which cruise columns show. The caller's list is left as it is: Results
    /// holds copies whose Visible follows the ticks.
    /// </summary>
    public class CruiseColumnThinChooser : XtraForm
    {
        private List<UserColumnSpecs> _specs;
        private CheckedListBoxControl clbColumns = new CheckedListBoxControl { Dock = DockStyle.Fill };

        public IEnumerable<UserColumnSpecs> Results =>
            _specs.Select((x, i) => new UserColumnSpecs
            {
                Fieldname = x.Fieldname, Caption = x.Caption, DefaultValue = x.DefaultValue, DragDown = x.DragDown, Required = x.Required,
                Visible = clbColumns.Items[i].CheckState == CheckState.Checked,
            });

        public CruiseColumnThinChooser(List<UserColumnSpecs> columnSpecs)
        {
            _specs = columnSpecs;
            foreach (var x in columnSpecs)
                clbColumns.Items.Add(x.Caption ?? x.Fieldname, x.Visible == true ? CheckState.Checked : CheckState.Unchecked, true);
            var btnOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var pnlButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 30 };
            pnlButtons.Controls.AddRange(new Control[] { btnOk, btnCancel });
            Controls.Add(clbColumns);
            Controls.Add(pnlButtons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Text = "Columns";
            ClientSize = new System.Drawing.Size(260, 420);
        }
    }
}
