/*
 * A tree field-input page that builds on BaseTreeInputPage in EditMode.FIELD_INPUT. The host wires
 * it up through the init methods: controls, grid and buttons, managers, then bindings. finalInit
 * should come last, because initHandlers uses the grid view, managers, binding and refresh model
 * stored by the earlier calls. genCruisedData loads a stand's trees, narrows them to one plot when
 * that UI option is set, and runs the compute on the result.
 */
using BllCompute;
using Common;
using DbAccess;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VmFalcon;

namespace VmMainScreens {
    public class MnTreeFieldInput : BaseTreeInputPage, IGridPage {

        public MnTreeFieldInput() : base(EditMode.FIELD_INPUT) {
        }
        public void initHostControls(Common.IMainform mainform, TabPane mainpane, TabNavigationPage page, BarStaticItem bottombar) {
            initMainControls(mainform, mainpane, page, bottombar);
        }
        public override void initControls(PanelControl pnlTop, params TextEdit[] tbs) {
            // The top panel is hidden, but it is still stored and its text edits are still
            // initialized.
            ShowTopPanel = false;
            _pnlTop = pnlTop;
            initTopPanelControls(tbs);

        }
        public void initCustomControls(GridControl gc, GridView gv, BarButtonItem barBtnCheckTree, BarButtonItem barBtnShowErrors) {
            initGrids(gc, gv);
            initSpecialButtons(barBtnCheckTree, barBtnShowErrors);
        }
        public void initManagers(IDbHandler idbh,
                        MetaStand standmanager,
                        MetaPlot plotmanager,
                        MetaTree treemanager,
                        MetaSegment segmanager,
                        IErrorMessaging errorMessenger,
                        VmfRead fvmRead,
                        VmRefreshTreeInput vmRefresh
        ) {
            // The base overload takes the first seven arguments, and the refresh model is kept for
            // the RmTreeInput that initHandlers builds.
            initManagers(idbh, standmanager, plotmanager, treemanager, segmanager, errorMessenger, fvmRead);
            _vmRefresh = vmRefresh;
        }
        public void initBindings(BindingSource binding, MetaTree treemanager, OptionsCompute optionsCompute, OptionsUi optionsUi, List<Common.UserColumnSpecs> optionsColumns, VmMessageBase errorer) {
            initBindings(binding, treemanager, optionsCompute, optionsColumns, errorer);
            // genCruisedData reads _optionsUi.OnePlotAtTime, so initBindings must run before any
            // cruised data is generated.
            _optionsUi = optionsUi;
        }
        public void finalInit() {
            initHandlers();
            // The error panel starts hidden once the handlers are attached.
            _errorer.ToggleErrorPanel(false);
        }
        public void initHandlers() {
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

            // RmTreeInput gets the same grid view, binding and managers as the page, and its Init
            // runs before it is stored in _rm.
            RmTreeInput rm = new RmTreeInput(_idbh, _standmanager, _binding, _gv, _vmRefresh, _plotmanager, _treemanager, _segmentmanager);
            rm.Init();
            _rm = rm;
        }
        public void resetHandlers() {
            // Only the grid event handlers are detached here; the RmTreeInput created in
            // initHandlers stays in _rm.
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

        // see base for common code
        protected override List<ComboTree12Seg> genCruisedData(int StandId) {
            ComputeProject compute = _standmanager.Parent._compute;
            DbHandler db = _idbh.getDb();

            // Trees are read through the database's _One8Handler for the given stand.
            List<ComboTree12Seg> trees = _vmRead.GetTreesForStand(db._One8Handler, StandId);
            if (trees?.Count > 0) {
                // The plot manager's current plot number is used when present; if the data or its
                // number is null, the first tree's plot is used.
                string currentPlot = _plotmanager._data?.PlotNumber ?? trees[0].tree.PlotNumber;
                // For example, with OnePlotAtTime set and current plot "3", only trees whose
                // PlotNumber is "3" are computed and returned, and entries with a null tree are
                // dropped.
                List<ComboTree12Seg> trees2Update = !_optionsUi.OnePlotAtTime ? trees : trees.Where(x => x.tree?.PlotNumber == currentPlot)?.ToList();
                _vmCompute.UpdateWithComputedTrees(db, compute, _optionsCompute, StandId, trees2Update);
                return trees2Update;
            }
            // A null or empty list is returned as is, and no compute runs.
            return trees;
        }
    }
}
