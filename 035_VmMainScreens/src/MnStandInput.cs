/*
 * Drives the stand input tab, which shows a top grid of either cruised or keyboard-entered stand
 * data, plus grids of grown and PAI rows, each backed by its own view model. Host setup runs in
 * this order: initHostControls, initControls, initCustomControls, initManagers, then
 * initCustomManagers, which throws unless the grids are set. The cruised and keyboard models share
 * the top grid view, and every grid's focus and top-row events go to all four models. Load
 * computes the data, enables one of the two top models and labels the group boxes.
 */
using BllCompute;
using Common;
using DbAccess;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VmFalcon;

namespace VmMainScreens
{
    public class MnStandInput : BaseMnTabPage
    {
        #region Standard Objects

        private GridControl _gcTopFlex;
        private GridView _gvTopFlex;
        private GridView _gvPai;
        private GridView _gvGrown;
        private GroupControl _grpCruise;
        private GroupControl _grpGrown;
        private TextEdit _tbGrownTo;

        private VmfSummarize _summarizer;
        private VmfCompute _computer;


        #endregion

        #region Custom Objects

        private VmStandInputCruised _fvmCruised = new VmStandInputCruised();
        private VmStandInputGrown _fvmGrown = new VmStandInputGrown();
        private VmStandInputKeyboard _fvmKeyboard = new VmStandInputKeyboard();
        private VmStandInputCai _fvmPai = new VmStandInputCai();

        #endregion

        #region Basic Methods


        public void initHostControls(IMainform mainform, DevExpress.XtraBars.Navigation.TabPane mainpane, DevExpress.XtraBars.Navigation.TabNavigationPage page, DevExpress.XtraBars.BarStaticItem bottombar)
        {
            base.initMainControls(mainform, mainpane, page, bottombar);
        }

        public void initControls(PanelControl pnlTop, params TextEdit[] tbs)
        {
            initTopPanelControls(tbs);
        }

        /// <summary>
        /// All three views get the same focus, top-row and print handlers.
        /// </summary>
        public void initCustomControls(GridView gvStandInputOrig, GridView gvStandInputPai, GridView gvStandInputGrown, GridControl gcStandInputCruised, GroupControl grpCruise, GroupControl grpGrown, TextEdit tbGrownTo)
        {
            _tbGrownTo = tbGrownTo;
            _grpCruise = grpCruise;
            _grpGrown = grpGrown;

            _gcTopFlex = gcStandInputCruised;

            _gvTopFlex = gvStandInputOrig;
            _gvGrown = gvStandInputGrown;
            _gvPai = gvStandInputPai;

            initGrid(_gvTopFlex);
            initGrid(_gvGrown);
            initGrid(_gvPai);
        }

        public void initManagers(IDbHandler idbh, MetaStand standmanager, MetaPlot plotmanager, MetaTree treemanager,
            MetaSegment segmentmanager, IErrorMessaging errorMessenger,
            VmfRead fvmRead, VmfSummarize summarizer, VmfCompute computer )
        {
            // Summarizer and computer must be stored here before initCustomManagers passes them on
            // to the view models.
            initManagers(idbh, standmanager,plotmanager, treemanager, segmentmanager, errorMessenger, fvmRead);

            _summarizer = summarizer;
            _computer = computer;
        }


        public void initCustomManagers(
            MetaStandInput manager,
            OptionsCompute options,
            BindingSource bndCruised, BindingSource bndGrown, BindingSource bndCai, BindingSource bndKbd, ISync sync)
        {
            // Only the top grid view is checked; summarizer and computer are passed on as they
            // are, even if unset.
            if (_gvTopFlex == null) throw new ApplicationException("Init controls before managers");

            // set up the basics
            _fvmCruised.init(_mainform, _idbh, options, _standmanager, bndCruised, _gvTopFlex, _summarizer, _computer, manager);
            // Only the keyboard model receives the sync object.
            _fvmKeyboard.init(_mainform, _idbh, options, _standmanager, bndKbd, _gvTopFlex, _summarizer, _computer, manager, sync);
            _fvmGrown.init(_mainform, _idbh, options, _standmanager, bndGrown, _gvGrown, _summarizer, _computer, manager);
            _fvmGrown.initCustom(options);
            _fvmPai.init(_mainform, _idbh, options, _standmanager, bndCai, _gvPai, _summarizer, _computer, manager);
            _fvmPai.initCustom(options);
            // Grown and PAI rows are computed and have grids of their own, so those views always
            // refuse an edit with their read-only message.
            _fvmGrown.Enabled = true;
            _fvmPai.Enabled = true;
        }

        void initGrid(GridView gv)
        {
            gv.TopRowChanged += gv_TopRowChanged;
            gv.FocusedRowChanged += gv_FocusedRowChanged;
            gv.PrintInitialize += _gv_PrintInitialize;
        }

        /// <summary>
        /// The sender is passed through unchanged, so each model receives focus events from all
        /// three grids.
        /// </summary>
        void gv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            _fvmCruised.gv_FocusedRowChanged(sender, e);
            _fvmKeyboard.gv_FocusedRowChanged(sender, e);
            _fvmPai.gv_FocusedRowChanged(sender, e);
            _fvmGrown.gv_FocusedRowChanged(sender, e);
        }


        bool isSynchronized = true;
        void gv_TopRowChanged(object sender, EventArgs e)
        {
            if (!isSynchronized) return;

            _fvmCruised.gv_TopRowChanged(sender, e);
            _fvmKeyboard.gv_TopRowChanged(sender, e);
            _fvmPai.gv_TopRowChanged(sender, e);
            _fvmGrown.gv_TopRowChanged(sender, e);
        }

        public void Load()

        {
            // With no stand or no id, the four models are cleared instead of computed. The log
            // message uses null-safe access, so a missing stand manager is logged without
            // throwing.
            if (_standmanager == null || !_standmanager._Id.HasValue) {
                ErrorHandler.LogMessage($"StandManager Id was null. Project Id: {_standmanager?.Parent?._Id}  Clearing standinputs." );
                _fvmCruised.clear();
                _fvmKeyboard.clear();
                _fvmGrown.clear();
                _fvmPai.clear();
                return;
            }

            int standid = _standmanager._Id.Value;

            var one8 = _idbh.getDb()._One8Handler;

            _standmanager.RefreshView(one8);
            var stand = _standmanager._view;

            populateStandInfoTextBoxes(stand);

            // compute the cruised data first - if it has no trees, compute the keyboard input
            int numTrees = _fvmCruised.compute(one8);

            // Example: 12 trees leaves the keyboard model uncomputed. 0 trees computes it, and it
            // becomes the enabled model unless the stand counts as non-timbered.
            if(numTrees <= 0) _fvmKeyboard.compute(one8);

            // cruised also covers non-timbered, regardless of whether it has trees
            bool isNormalCruisedEnabled = numTrees > 0 || _fvmCruised.isNonTimbered(stand);

            // Exactly one of the two top models is enabled, so the grid binding and the grown
            // alignment below follow the same model.
            bool isKeyboardEnabled = !isNormalCruisedEnabled;

            _fvmCruised.Enabled = isNormalCruisedEnabled;
            _fvmKeyboard.Enabled = isKeyboardEnabled;

            int numGrown = _fvmGrown.compute(one8);
            _fvmPai.compute(one8);

            // The top grid is rebound to the enabled model's binding on every Load.
            _gcTopFlex.DataSource= _fvmCruised.Enabled ? _fvmCruised._binding : _fvmKeyboard._binding;
            // Testing the keyboard flag here gives the same choice as testing the cruised flag,
            // since the two flags are always opposite.
            _fvmGrown.sortalign(_fvmKeyboard.Enabled ? _fvmKeyboard.DataSet : _fvmCruised.DataSet);
            
            if (this._fvmCruised.Enabled)
                _fvmCruised.load();

            _fvmPai.load();
            _fvmGrown.load();

            if (_fvmKeyboard.Enabled)
            {
                _fvmKeyboard.load();
                // in order to have an ID to use for comparing whether we have unsaved changes, we
                // need to force this to be non-new from the get-go.
                this._standmanager.GetEditableStand(one8, standid);
                _fvmKeyboard.editprep(one8, standid);
            }


            // Label the grid
            if (_standmanager._data != null)
            {
                // Runs only when stand data is present; otherwise both group captions keep their
                // previous text.
                var dt = _standmanager._data.DateOfStandData;
                var cruisedDateString = dt != null ? $" - {dt.Value.ToShortDateString()}" : null;
                // A non-empty NT_NS becomes the label outright. Otherwise cruised reads Cruised
                // followed by " - " and the short date, or just Cruised when there is no date;
                // keyboard reads Keyboard Input.
                var cruiseType = !string.IsNullOrEmpty(stand.NT_NS) ? stand.NT_NS : (_fvmCruised.Enabled? $"Cruised {cruisedDateString}" : "Keyboard Input");
                _grpCruise.Text = cruiseType;

                dt = _standmanager._data.GrownDate;
                var grownDateString = dt != null ? $" - {dt.Value.ToShortDateString()}" : null;
                // With no grown rows the label stays Grown To, even if GrownDate is set.
                _grpGrown.Text = numGrown > 0 ? $"Grown To {grownDateString}" : $"Grown To ";
            }
        }

        /// <summary>
        /// Resets each model once, without recomputing anything or rebinding the top grid.
        /// </summary>
        public void Reset()
        {
            _fvmCruised.reset();
            _fvmGrown.reset();
            _fvmKeyboard.reset();
            _fvmPai.reset();
        }

        #endregion




    }
}
