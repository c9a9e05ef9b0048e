/*
 * Shared base for main-screen tab pages. Derived pages pass in the main form, tab pane, status
 * bar, data-access handle, metadata managers and reader through the init methods. It binds nine
 * top-panel editors that show the current stand. initTopPanelControls must run before
 * populateStandInfoTextBoxes, because the editor fields stay null until then. It also supplies
 * grid-view handlers for the pages to attach: fixed row heights, no group collapsing,
 * invalid-value messages, row context menus and landscape printing.
 */
using Common;
using DbAccess;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using DTOs;
using System;
using System.Windows.Forms;
using VmFalcon;

namespace VmMainScreens
{
    public class BaseMnTabPage
    {
        protected TabPane _tabPaneMain;
        protected TabNavigationPage _tpgMe;
        protected BarStaticItem _bottombar;
        protected IMainform _mainform;
        protected OptionsUi _optionsUi;
        protected IDbHandler _idbh;
        protected MetaStand _standmanager;
        protected MetaPlot _plotmanager;
        protected MetaTree _treemanager;
        protected MetaSegment _segmentmanager;
        protected IErrorMessaging _errorMessenger;
        protected VmfRead _vmRead;
        /// <summary>
        /// These helpers and the crudder are created with the instance, so they exist before any
        /// init call, unlike the injected fields above.
        /// </summary>
        protected VmfSummarize _vmSummarize = new VmfSummarize();
        protected VmfCompute _vmCompute = new VmfCompute();
        protected RightMouseHandler _rm;

        protected BllCrud.Crudder _crudder = new BllCrud.Crudder();

        protected void initMainControls(IMainform mainform,
            TabPane mainpane, TabNavigationPage page, BarStaticItem bar)
        {
            this._mainform = mainform;
            this._tabPaneMain = mainpane;
            this._tpgMe = page;
            this._bottombar = bar;

        }
        protected void initManagers(IDbHandler idbh, MetaStand standmanager,
                MetaPlot plotmanager, MetaTree treemanager,
                MetaSegment segmanager, IErrorMessaging errorMessenger,
                VmfRead fvmRead)
        {
            _idbh = idbh;
            _standmanager = standmanager;
            _plotmanager = plotmanager;
            _treemanager = treemanager;
            _segmentmanager = segmanager;
            _errorMessenger = errorMessenger;
            _vmRead = fvmRead;
        }
        protected void initTopPanelControls(params TextEdit[] tbs)
        {
            // Exactly nine editors are required, and their position alone decides which stand
            // value each one shows, so passing them in a different order silently swaps the
            // displayed fields.
            if (tbs == null || tbs.Length != 9)
            {
                throw new ApplicationException("Improper init of top panel controls");
            }

            // The counter walks the array in the same order as the stand fields are written in
            // populateStandInfoTextBoxes.
            int c = 0;
            this.tbState = tbs[c++];
            this.tbCounty = tbs[c++];
            this.tbTract = tbs[c++];
            this.tbStand = tbs[c++];
            this.tbTownship = tbs[c++];
            this.tbRange = tbs[c++];
            this.tbSection = tbs[c++];
            this.tbNetAcres = tbs[c++];
            this.tbNtns = tbs[c++];
        }
        protected void populateStandInfoTextBoxes(ReadStandView sv)
        {
            this.tbState.Text = sv.State;
            this.tbCounty.Text = sv.County;
            this.tbTract.Text = sv.TractName;
            this.tbStand.Text = sv.StandName;
            this.tbTownship.Text = sv.Township;
            this.tbRange.Text = sv.Range;
            this.tbSection.Text = sv.Section;
            // Acres always shows two decimals, so 40.5 becomes "40.50".
            this.tbNetAcres.Text = $"{sv.Acres:0.00}";
            this.tbNtns.Text = sv.NT_NS;
        }

        private TextEdit tbState;
        private TextEdit tbCounty;
        private TextEdit tbTract;
        private TextEdit tbStand;
        private TextEdit tbTownship;
        private TextEdit tbRange;
        private TextEdit tbSection;
        private TextEdit tbNetAcres;
        private TextEdit tbNtns;

        public void _gv_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            // Negative handles are non-data rows such as group rows; a height of zero hides them.
            if (e.RowHandle < 0)
            {
                e.RowHeight = 0;
                return;
            }
            // Every data row gets the same fixed height of 20.
            e.RowHeight = 20;
        }

        public void _gv_GroupRowCollapsing(object sender, RowAllowEventArgs e)
        {
            // Groups stay expanded; together with zero-height group rows, grouping never hides
            // data rows.
            e.Allow = false;
        }

        protected void _gv_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(_mainform.mainform, e.ErrorText,
                  "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // The message box has already reported the error. If _optionsUi is null, or
            // OnErrorRemain is false, Ignore is chosen; otherwise NoAction is chosen.
            e.ExceptionMode = _optionsUi?.OnErrorRemain ?? false ? ExceptionMode.NoAction : ExceptionMode.Ignore;

            (sender as GridView).HideEditor();
        }

        protected void _gv_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
        }

        protected void _gv_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only row menus reach the right-mouse handler, so _rm must be assigned before the
            // user right-clicks a row.
            if (e.MenuType != GridMenuType.Row)
            {
                return;
            }

            var hitInfo = e.HitInfo.RowHandle;
            _rm.PopupMenuShowing(sender, e);
        }

        protected void _gv_PrintInitialize(object sender, PrintInitializeEventArgs e)
        {
            PrintingSystemBase ps = e.PrintingSystem as PrintingSystemBase;
            // Every grid printout is landscape with small margins, 10 at top and bottom and 5 at
            // the sides, in the printing system's page-setting units.
            ps.PageSettings.Landscape = true;
            ps.PageSettings.TopMargin = 10;
            ps.PageSettings.BottomMargin = 10;
            ps.PageSettings.LeftMargin = 5;
            ps.PageSettings.RightMargin = 5;
        }
    }
}
