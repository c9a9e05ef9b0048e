using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

using Common;
using Db_Two2;
using BllEdit;
using DbAccess;
using BllRead;

namespace IxteTro
{
    public partial class PlotAddForm : EmptyFormsBase
    {
        // class local objects and variables
        BllReader _reader = new BllReader();
        Editor _editor = new Editor();
        ValidatePlot _validator = new ValidatePlot();

        // holds the id of the item being displayed
        private int _plotid;
        private DataPlotMain _dbplot;
        private bool _amLoading = true;
        // flags for use by caller to determine if the item changed or was cancelled
        private Flags _ChangeTracker;


        // methods, properties and attributes
        #region Properties

        public override int? _Id { get => _plotid; }

        public override DataPlotMain dbPlot { get => _dbplot; }

        public override Flags Flags { get => _ChangeTracker; }

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor skips InitializeComponent and leaves the flags null. The Save and
        /// Cancel handlers rely on the other constructor.
        /// </summary>
        public PlotAddForm()
        {

        }

        public PlotAddForm(int PlotId, Flags flags)
        {
            InitializeComponent();

            // This handler is released in Dispose.
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _plotid = PlotId;
            // The caller keeps this Flags object and reads Changed and Cancelled from it after the
            // dialog closes.
            _ChangeTracker = flags;
        }
        #endregion


        #region Control Handlers

        private void PlotAddForm_Load(object sender, EventArgs e)
        {
            _dbplot = _dbforms.Plots.GetOne(_plotid);
            // With no matching plot, the form stays unbound, tags stay unset and _amLoading stays
            // true.
            if (_dbplot == null) return;

            // now show stand details
            this.lblStand.Text = _dbplot.DataStandMain.StandName;

            setTags();

            // Bind only after tags are set and the plot is loaded, so the editors show this plot's
            // values.
            plotBindingSource.DataSource = _dbplot;

            _amLoading = false;
        }


        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // save changes to plot
            if (_dbplot == null) return;

            // Push any pending edit from the bound controls into _dbplot before validation reads
            // it and before the save.
            plotBindingSource.EndEdit();

            // validate top level of dbplot object
            if (!CheckProperties()) return;

            // now save to database
            try
            {
                _dbforms.Save();
                _ChangeTracker.Cancelled = false;
                _ChangeTracker.Changed = true;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The inner exception usually carries the database message. Only one level is
                // unwrapped.
                MessageBox.Show("Save operation failed! Exception message: \n\r" + (ex.InnerException ?? ex).Message
                    , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // cancel
            _ChangeTracker.Cancelled = true;
            _ChangeTracker.Changed = false;
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion


        #region methods

        // check the editable fields that a user might change for issues
        private bool CheckProperties()
        {
            bool OK = true;

            // Every field is checked, even after one fails, so each invalid editor gets its own
            // error mark. The ?: form keeps OK false once any check fails.
            OK = isInvalid(tbPlot, "PlotNumber") ? false : OK;
            OK = isInvalid(dtPlotDate, "PlotDate") ? false : OK;
            OK = isInvalid(tbCruisers, "Cruisers") ? false : OK;
            OK = isInvalid(tbXcoord, "X") ? false : OK;
            OK = isInvalid(tbYcoord, "Y") ? false : OK;
            OK = isInvalid(tbZcoord, "Z") ? false : OK;

            return OK;
        }

        private void Editor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only TextEdit senders get select-all on click. Other controls are ignored.
            TextEdit edit = sender as TextEdit;
            if (edit != null)
            {
                edit.SelectAll();
            }
        }

        // ***** editor validation stuff here *****
        
        
        // set the tags for each editable control
        private void setTags()
        {
            // These tags must match the field names used in CheckProperties. tb_Validating passes
            // the tag to the validator as the field name.
            tbPlot.Tag = "PlotNumber";
            dtPlotDate.Tag = "PlotDate";
            tbCruisers.Tag = "Cruisers";
            tbXcoord.Tag = "X";
            tbYcoord.Tag = "Y";
            tbZcoord.Tag = "Z";
        }

        private void tb_Validating(object sender, CancelEventArgs e)
        {
            // note: you will need to force a lost of focus to get this to trigger

            // cancel if the editor is not valid
            string editorname = (sender as Control).Tag as string;
            // Setting Cancel keeps focus in the editor until its value passes.
            e.Cancel = isInvalid(sender, editorname);
        }

        // returns TRUE if invalid, FALSE if not
        // also handles errors if editor is invalid, and removes errors if editor is OK
        private bool isInvalid(object sender, string fieldname)
        {
            // setup
            if (_dbplot == null) return false;
            Control control = sender as Control;
            // A fresh Errors per call, so messages from an earlier check never carry over.
            Errors errors = new Errors();

            // validate (calls retriever and validator)
            _validator.ValidateEdits(_dbplot, _dbplot.DataStandMain, _dbforms, fieldname, control.Text, errors);

            // handle result
            if (errors.Count > 0)
            {
                dxErrorProvider1.SetError(control, errors.GetFirstMessage());    // this is needed for the red X on the control
            }
            else
            {
                dxErrorProvider1.SetError(control, string.Empty);    // this is need to REMOVE the red X on the control
            }

            return (errors.Count > 0);
        }



        #endregion

        /******  This section is for Dispose objects ******/
        #region Cleanup resources

        // kills ALL db handlers
        // requires override with base.cs call
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // kill all db handlers
            if (disposing && _dbh != null)
            {
                _dbh.Dispose();
            }
            // The base call comes last, after this form's own handler and components are released.
            base.Dispose(disposing);
        }
        #endregion
    }
}
