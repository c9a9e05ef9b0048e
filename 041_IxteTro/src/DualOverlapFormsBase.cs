/*
 * Base form holding two grids in the same area, both docked to fill, with a radio button choosing
 * which one is visible. The constructor sets up the database handler, the FormHelper and the
 * project, folder and optional stand records for the project id. The derived form must call Init
 * with both views, both grid controls and the switcher. Init shows the first grid and subscribes
 * to the radio button, so that each change of its Checked state swaps the visible grid.
 */
using BllCompute;
using BllEdit;
using Common;
using DbAccess;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;

namespace IxteTro
{
    public class DualOverlapFormsBase : XtraRenneLiaForm, ICloser
    {
        private FormHelper _formHelper;
        protected bool _anychanges;
        protected DbHandler _dbh;
        public virtual bool AnyChanges
        {
            get => _anychanges;
            set { _anychanges = value; Flags.Changed = true; }
        }
        public bool Save() => _formHelper.Save();
        public bool HandleError(string message) => _formHelper.HandleError(message);
        
        public override int? _Id => _id;
        protected int _id { get; set; }
        protected ObneBex.One8Handler _dbforms { get => _dbh._One8Handler; }
        protected Editor _edtr = new Editor();

        private GridView _gvOne, _gvTwo;
        private GridControl _gcOne, _gcTwo;
        private RadioButton _rbSwitcher;

        public DualOverlapFormsBase() { }

        public DualOverlapFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
               : base(project, stand, ProjectFlags)
        {
            _id = cpProject.DbData().Id;
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _formHelper = new FormHelper(_dbh, this, this);
            dbProject = _edtr.GetProject(_dbforms, _id);
            folder = _edtr.GetFolderForProject(_dbforms, _id);
            if (cpStand != null)
                dbStand = _edtr.GetStand(_dbforms, cpStand._DbData.Id);
        }

        protected void Init(
            GridView gvOne, GridView gvTwo, GridControl gcOne, GridControl gcTwo, RadioButton rbSwitcher)
        {
            _gvOne = gvOne;
            _gvTwo = gvTwo;
            _gcOne = gcOne;
            _gcTwo = gcTwo;
            _rbSwitcher = rbSwitcher;

            // The first grid is shown at setup whatever the switcher's current state is.
            // Visibility follows the radio button only from its next CheckedChanged.
            _gcTwo.Visible = false;
            _gcOne.Visible = true;

            _gcOne.Dock = DockStyle.Fill;
            _gcTwo.Dock = DockStyle.Fill;

            _rbSwitcher.CheckedChanged += new EventHandler(rb_CheckedChanged);
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means grid one is shown and unchecked means grid two.
            if (_rbSwitcher.Checked)
            {
                _gcTwo.Visible = false;
                _gcOne.Visible = true;
            }
            else
            {
                _gcOne.Visible = false;
                _gcTwo.Visible = true;
            }
        }
    }
}
