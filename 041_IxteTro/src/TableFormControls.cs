/*
 * Builds the controls of a one-grid table form and exposes them as read-only fields for callers to
 * use. The constructor creates a bar manager with three bars and a top and a bottom dock control,
 * the table-name panel, and a grid view with one column per given field name. It then adds these
 * to the form, sets the form's title and size, and ends the bar manager's initialization. The grid
 * reads its rows from the binding field, so callers fill that BindingSource rather than replacing
 * the grid's data source.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace IxteTro
{
    /// <summary>
    /// The designer part of a one-grid table form: the main bar (Save, Save To New Table, Delete
    /// Table, Set As Default, Print), the row bar (Add Row, Delete Row), the table-name picker above
    /// the grid, the grid with one column per field name, and the status bar. A field name prefixed
    /// with '#' makes an unbound column.
    /// </summary>
    public class TableFormControls
    {
        public readonly BarManager barManager;
        public readonly BarButtonItem btnSave = new BarButtonItem { Caption = "Save" };
        public readonly BarButtonItem btnSaveAs = new BarButtonItem { Caption = "Save To New Table" };
        public readonly BarButtonItem btnDeleteTable = new BarButtonItem { Caption = "Delete Table" };
        public readonly BarButtonItem btnSetAsDefault = new BarButtonItem { Caption = "Set As Default" };
        public readonly BarLargeButtonItem btnPrint = new BarLargeButtonItem { Caption = "Print" };
        public readonly BarButtonItem btnAddRow = new BarButtonItem { Caption = "Add Row" };
        public readonly BarButtonItem btnDeleteRow = new BarButtonItem { Caption = "Delete Row" };
        public readonly BarStaticItem lblStatus = new BarStaticItem();
        public readonly PanelControl pnlTop = new PanelControl { Dock = DockStyle.Top, Height = 36 };
        public readonly ComboBoxEdit cbTableName = new ComboBoxEdit { Location = new Point(78, 8), Size = new Size(209, 20) };
        public readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        public readonly GridView view = new GridView();
        public readonly BindingSource binding;

        public TableFormControls(Form form, string title, params string[] fields)
        {
            barManager = new BarManager();
            binding = new BindingSource();
            var main = new Bar { BarName = "Main menu", Text = "Main menu" };
            // The true argument starts a new link group, so a separator is drawn before Save To
            // New Table, Delete Table and Set As Default.
            main.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(btnSave), new LinkPersistInfo(btnSaveAs, true), new LinkPersistInfo(btnDeleteTable, true), new LinkPersistInfo(btnSetAsDefault, true), new LinkPersistInfo(btnPrint) });
            // DockRow 1 places the row bar on the second row, under the main menu.
            var rows = new Bar { BarName = "Tools", Text = "Tools", DockRow = 1 };
            rows.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(btnAddRow), new LinkPersistInfo(btnDeleteRow) });
            var status = new Bar { BarName = "Status bar", Text = "Status bar", DockStyle = BarDockStyle.Bottom, CanDockStyle = BarCanDockStyle.Bottom };
            status.LinksPersistInfo.Add(new LinkPersistInfo(lblStatus));
            barManager.Bars.AddRange(new[] { main, rows, status });
            barManager.Items.AddRange(new BarItem[] { btnSave, btnSaveAs, btnDeleteTable, btnSetAsDefault, btnPrint, btnAddRow, btnDeleteRow, lblStatus });
            barManager.MainMenu = main;
            // These assignments tell the manager which bars act as its main menu and its status
            // bar.
            barManager.StatusBar = status;
            barManager.Form = form;
            var top = new BarDockControl { Dock = DockStyle.Top, Manager = barManager };
            var bottom = new BarDockControl { Dock = DockStyle.Bottom, Manager = barManager };
            // The top dock control holds the main bar and the row bar; the bottom one holds the
            // status bar.
            barManager.DockControls.AddRange(new[] { top, bottom });

            pnlTop.Controls.Add(new LabelControl { Text = "Table Name", Location = new Point(8, 11) });
            pnlTop.Controls.Add(cbTableName);

            // Example: "rule.SawUtil" gives field rule.SawUtil and caption SawUtil, and
            // "#LthClass1" gives an unbound decimal field and caption LthClass1. A name with no
            // dot keeps its whole text as caption, because LastIndexOf returns -1.
            view.Columns.AddRange(fields.Select((f, i) => new GridColumn
            {
                FieldName = f.TrimStart('#'),
                Caption = f.Substring(f.LastIndexOf('.') + 1).TrimStart('#'),
                UnboundType = f.StartsWith("#") ? DevExpress.Data.UnboundColumnType.Decimal : DevExpress.Data.UnboundColumnType.Bound,
                VisibleIndex = i,
            }).ToArray());
            // Columns keep their own widths, and the grid scrolls sideways instead of squeezing
            // every column into view.
            view.OptionsView.ColumnAutoWidth = false;
            grid.MainView = view;
            grid.DataSource = binding;

            form.Text = title;
            form.ClientSize = new Size(900, 520);
            // The grid is added first because the last control added docks outermost: the bars
            // take the edges, the panel sits under the top bar, and the grid fills the rest.
            form.Controls.Add(grid);
            form.Controls.Add(pnlTop);
            form.Controls.Add(top);
            form.Controls.Add(bottom);
            // Initialization ends only after the form holds the grid, the panel and both dock
            // controls.
            barManager.EndInit();
        }
    }
}
