/*
 * Base form showing two grids side by side, which marks the focused grid by painting its column
 * headers green and restoring the other grid's headers to the colour read at setup. The
 * constructor opens a database handler and wraps it in a FormHelper that does the saving and error
 * handling. It then loads the project and folder records for the project id, and the stand record
 * when a stand is given. A derived form must call Init with its panels, views and grid controls
 * before focus tracking works. After that, every GotFocus on either grid control recomputes which
 * side is selected and repaints both header rows.
 */
using BllCompute;
using BllEdit;
using Common;
using DbAccess;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxteTro
{
    public class DualFormsBase : XtraRenneLiaForm, ICloser
    {
        private FormHelper _formHelper;
        protected bool _anychanges;
        protected DbHandler _dbh;
        public virtual bool AnyChanges
        {
            get => _anychanges;
            // Assigning either value sets Flags.Changed to true, so assigning false here does not
            // clear the shared changed flag.
            set { _anychanges = value; Flags.Changed = true; }
        }
        public bool Save() => _formHelper.Save();
        public bool HandleError(string message) => _formHelper.HandleError(message);

        public override int? _Id => _id;
        protected int _id { get; set; }
        protected ObneBex.One8Handler _dbforms { get => _dbh._One8Handler; }
        protected Editor _edtr = new Editor();

        private Panel _pnlLeft, _pnlRight;
        private GridView _gvLeft, _gvRight;
        private GridControl _gcLeft, _gcRight;

        private readonly Color COLOR_GREEN = Color.FromArgb(192, 255, 192);
        private Color DEFAULT_COLOR;

        protected bool isLeftPanelSelected = true;

        public DualFormsBase()
        {
        }

        public DualFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
               : base(project, stand, ProjectFlags)
        {
            // _id has to be set first, because the three editor lookups below all read the project
            // by it.
            _id = cpProject.DbData().Id;
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _formHelper = new FormHelper(_dbh, this, this);
            dbProject = _edtr.GetProject(_dbforms, _id);
            folder = _edtr.GetFolderForProject(_dbforms, _id);
            // The stand is optional, and dbStand is only loaded when a compute stand was supplied.
            if (cpStand != null)
                dbStand = _edtr.GetStand(_dbforms, cpStand._DbData.Id);
        }

        private void changeHeaderColor(GridView gv, Color color)
        {
            foreach (GridColumn col in gv.Columns)
                col.AppearanceHeader.BackColor = color;
        }

        private void resetFocusMarker()
        {
            if (isLeftPanelSelected)
            {
                changeHeaderColor(_gvLeft, COLOR_GREEN);
                changeHeaderColor(_gvRight, DEFAULT_COLOR);
            }
            else
            {
                changeHeaderColor(_gvRight, COLOR_GREEN);
                changeHeaderColor(_gvLeft, DEFAULT_COLOR);
            }
        }

        protected void Init(Panel pnlLeft, Panel pnlRight,
            GridView gvLeft, GridView gvRight, GridControl gcleft, GridControl gcRight)
        {
            _pnlLeft = pnlLeft;
            _pnlRight = pnlRight;
            _gvLeft = gvLeft;
            _gvRight = gvRight;
            _gcLeft = gcleft;
            _gcRight = gcRight;

            _gcLeft.GotFocus += new EventHandler(ctrl_GotFocus);
            _gcRight.GotFocus += new EventHandler(ctrl_GotFocus);


            // UseBackColor is switched on for every header so that the BackColor values assigned
            // in changeHeaderColor actually take effect.
            foreach (GridColumn col in _gvLeft.Columns)
                col.AppearanceHeader.Options.UseBackColor = true;

            foreach (GridColumn col in _gvRight.Columns)
                col.AppearanceHeader.Options.UseBackColor = true;
            // The default colour is read from the right grid's first column, so that view needs at
            // least one column when Init runs.
            DEFAULT_COLOR = _gvRight.Columns[0].AppearanceHeader.BackColor;

            isLeftPanelSelected = true;
            resetFocusMarker();            
        }

        private void ctrl_GotFocus(object sender, EventArgs e)
        {
            
            // The side is decided by whether the left panel contains focus, not by which control
            // raised the event.
            isLeftPanelSelected = _pnlLeft.ContainsFocus;
            resetFocusMarker();
        }
    }
}
