using System.Linq;
using System.Windows.Forms;
using Common;
using DbAccess;
using Db_Two2;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace IxteTro
{
    /// <summary>
    /// The additional tree measurements (ATM rows) of a stand, one grid with the fields the ATM
    /// report prints. An ATM row hangs off the stand and is tied to a tree only by its plot
    /// number and tree number.
    /// </summary>
    public class AdditionalTreeMeasurementForm : XtraForm, ICloser
    {
        private readonly DbHandler _dbh = new DbHandler(WhichDb.SuperAce22);
        private readonly FormHelper _formHelper;
        public bool AnyChanges { get; set; }
        public bool Save() => _formHelper.Save();
        public bool HandleError(string message) => _formHelper.HandleError(message);

        /// <param name="fromTree">The one caller, the tree page, passes true: new rows then take
        /// the given tree's plot, tree number and species.</param>
        public AdditionalTreeMeasurementForm(bool fromTree, DataProjectMain db_project, DataStandMain db_stand, DataTreeMain db_tree)
        {
            _formHelper = new FormHelper(_dbh, this, this);
            var db = _dbh._One8Handler;
            var c = new TableFormControls(this, "Additional Tree Measurements", "PlotNumber", "TreeNumber", "SpcsAbrv", "SiteTree",
                "Dbh", "TotalHeight", "BhAge", "TotalAge", "CrownPosition", "CrownRatio", "DbhInc", "HeightInc", "BT1", "BT2",
                "BearingAzimuth", "Distance");
            // ATM rows belong to no alternate table.
            foreach (var item in new BarItem[] { c.btnSaveAs, c.btnDeleteTable, c.btnSetAsDefault, c.btnPrint })
                item.Visibility = BarItemVisibility.Never;
            c.pnlTop.Visible = false;
            c.binding.DataSource = db.ATMs.GetMany(x => x.DataStandMainId == db_stand.Id)
                .OrderBy(x => x.PlotNumber).ThenBy(x => x.TreeNumber).ToList();

            c.btnAddRow.ItemClick += (s, e) =>
            {
                var atm = new DataTreeAdditional { DataStandMainId = db_stand.Id };
                if (fromTree && db_tree != null)
                {
                    atm.PlotNumber = db.Plots.GetOne(db_tree.DataPlotMainId)?.PlotNumber;
                    atm.TreeNumber = db_tree.TreeNumber;
                    atm.SpcsAbrv = db_tree.SpcsAbrv;
                }
                db.ATMs.Add(atm);
                c.binding.Add(atm);
                AnyChanges = true;
            };
            c.btnDeleteRow.ItemClick += (s, e) =>
            {
                if (!(c.view.GetFocusedRow() is DataTreeAdditional atm)
                    || XtraMessageBox.Show("Delete the Select Row(s)?", "Confirmation", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                db.ATMs.Remove(atm);
                c.binding.Remove(atm);
                AnyChanges = true;
            };
            c.view.CellValueChanged += (s, e) => AnyChanges = true;
            c.btnSave.ItemClick += (s, e) => Save();
            FormClosing += (s, e) => Save();
            Load += (s, e) => c.lblStatus.Caption = string.Format("{0} Records Loaded", c.binding.Count);
        }
    }
}
