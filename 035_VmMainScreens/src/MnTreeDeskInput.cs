/*
 * Sets up the desk-input version of the tree input page; the constructor fixes the edit mode to
 * DESK_INPUT, and the base page carries the rest. Each init method forwards to the base and stores
 * what only this page uses: the refresh view model and the UI options. finalInit attaches twelve
 * grid event handlers, builds an RmTreeInput over the grid and shows the error panel;
 * resetHandlers detaches the same twelve handlers. genCruisedData supplies the stand's trees with
 * computed values.
 */
using BllCompute;
using BllCrud;
using Common;
using DbAccess;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using ObneBex;
using System.Collections.Generic;
using System.Windows.Forms;
using VmFalcon;

namespace VmMainScreens
{
    public class MnTreeDeskInput : BaseTreeInputPage, IGridPage
    {
        public MnTreeDeskInput() : base(EditMode.DESK_INPUT) { }

        public void initHostControls(IMainform mainform, TabPane mainpane, TabNavigationPage page, DevExpress.XtraBars.BarStaticItem bottombar)
        {
            initMainControls(mainform, mainpane, page, bottombar);
        }

        /// <summary>
        /// The top panel is flagged as shown and stored before the header boxes are set up.
        /// </summary>
        public override void initControls(PanelControl pnlTop, params TextEdit[] tbs)
        {
            ShowTopPanel = true;
            _pnlTop = pnlTop;
            initTopPanelControls(tbs);
        }

        public void initCustomControls(DevExpress.XtraGrid.GridControl gc, GridView gv)
        {
            initGrids(gc, gv);
        }

        /// <summary>
        /// Must run before finalInit, because the RmTreeInput built there receives _vmRefresh and
        /// the managers stored here.
        /// </summary>
        public void initManagers(IDbHandler idbh, MetaStand standmanager, MetaPlot plotmanager, MetaTree treemanager,
            MetaSegment segmanager,IErrorMessaging errorMessenger, VmfRead fvmRead, VmRefreshTreeInput vmRefresh)
        {
            initManagers(idbh, standmanager, plotmanager, treemanager, segmanager, errorMessenger, fvmRead);
            _vmRefresh = vmRefresh;
        }

        public void initBindings(BindingSource binding, MetaTree treemanager, OptionsCompute optionsCompute, OptionsUi optionsUi,
            List<UserColumnSpecs> optionsColumns, VmMessageBase errorer)
        {
            initBindings(binding, treemanager, optionsCompute, optionsColumns, errorer);
            _optionsUi = optionsUi;
        }

        /// <summary>
        /// Handlers are attached before the error panel is turned on.
        /// </summary>
        public void finalInit()
        {
            initHandlers();
            _errorer.ToggleErrorPanel(true);
        }

        /// <summary>
        /// Each call attaches the handlers again and replaces _rm with a new RmTreeInput.
        /// </summary>
        public void initHandlers()
        {
            _gv.DoubleClick += _gv_DoubleClick;
            _gv.CustomDrawGroupRow += _gv_CustomDrawGroupRow;
            _gv.CustomColumnDisplayText += _gv_CustomColumnDisplayText;
            _gv.RowCellStyle += _gv_RowCellStyle;
            _gv.FocusedRowChanged += _gv_FocusedRowChanged;
            _gv.InvalidRowException += _gv_InvalidRowException;
            _gv.ValidateRow += _gv_ValidateRow;
            _gv.PrintInitialize += _gv_PrintInitialize;
            _gv.KeyDown += _gv_KeyDown;
            _gv.ValidatingEditor += _gv_ValidatingEditor;
            _gv.InvalidValueException += _gv_InvalidValueException;
            _gv.PopupMenuShowing += _gv_PopupMenuShowing;
            var rm = new RmTreeInput(_idbh, _standmanager, _binding, _gv, _vmRefresh, _plotmanager,_treemanager,_segmentmanager);
            rm.Init();
            _rm = rm;
        }


        /// <summary>
        /// Only the grid events are removed; _rm and its RmTreeInput stay in place.
        /// </summary>
        public void resetHandlers()
        {
            _gv.DoubleClick -= _gv_DoubleClick;
            _gv.CustomDrawGroupRow -= _gv_CustomDrawGroupRow;
            _gv.CustomColumnDisplayText -= _gv_CustomColumnDisplayText;
            _gv.RowCellStyle -= _gv_RowCellStyle;
            _gv.FocusedRowChanged -= _gv_FocusedRowChanged;
            _gv.InvalidRowException -= _gv_InvalidRowException;
            _gv.ValidateRow -= _gv_ValidateRow;
            _gv.PrintInitialize -= _gv_PrintInitialize;
            _gv.KeyDown -= _gv_KeyDown;
            _gv.ValidatingEditor -= _gv_ValidatingEditor;
            _gv.InvalidValueException -= _gv_InvalidValueException;
            _gv.PopupMenuShowing -= _gv_PopupMenuShowing;
        }

        protected override List<ComboTree12Seg> genCruisedData(int StandId)
        {
            // Reads the stand's tree list, hands it with the project's compute object and options
            // to UpdateWithComputedTrees, and returns that same list.
            ComputeProject compute = this._standmanager.Parent._compute;
            DbHandler db = this._idbh.getDb();
            List<ComboTree12Seg> results = this._vmRead.GetTreesForStand(db._One8Handler, StandId);
            this._vmCompute.UpdateWithComputedTrees(db, compute, this._optionsCompute, new int?(StandId), results);
            return results;
        }
    }
}
