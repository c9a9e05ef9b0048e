using Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;

namespace SuperAce22
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Filtering;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraBars.Navigation;
    using DTOs;
    using ObneBex;
    using System.Windows.Forms;
    using System.Linq;

    public class nvView : nvBase, IMainView
    {
        /// <summary>
        /// Every optional gv argument below falls back to this grid when null.
        /// </summary>
        GridView _gv;       // The (single) grid
        TabPane _tabpane;
        TabNavigationPage _pgHome, _pgSmaster, _pgHauling, _pgPmaster, _pgTinput, 
                          _pgTedit, _pgSinput;
        string AppBaseName = "SuperACE 24";
        BarStaticItem _statusbar;
        BarButtonItem _barBtnFilter;
        const string WHEN_FILTER_IS_OFF = "Filter";
        const string WHEN_FILTER_IS_ON = "Clear Filter";
        public bool AlreadyLoaded = false;

        #region Constructor

        //--------------------------------------------------------------------------------------------------------
        public nvView(IMainform mainform, IApp app, ILoader loader)
               : base(mainform, app)
        {
            this._loader = loader;
        }
        #endregion Constructor

        //--------------------------------------------------------------------------
        public void init(TabPane TabPaneMain, GridView gridview,
                         TabNavigationPage home, TabNavigationPage sMaster, TabNavigationPage sHauling, 
                         TabNavigationPage pMaster, TabNavigationPage tInput, TabNavigationPage tEdit, 
                         TabNavigationPage sInput,
                         BarStaticItem barStaticBottomBarCell_1,
                         BarButtonItem barBtnFilter)
        {
            this._gv = gridview;
            this._tabpane = TabPaneMain;
            this._pgHome = home;
            this._pgSmaster = sMaster;
            this._pgHauling = sHauling;
            this._pgPmaster = pMaster;
            this._pgTinput = tInput;
            this._pgTedit = tEdit;
            this._pgSinput = sInput;
            this._statusbar = barStaticBottomBarCell_1;
            this._barBtnFilter = barBtnFilter;

            this._gv.FilterEditorCreated += gvFilterEditorCreated;
            this._barBtnFilter.ItemClick += barBtnFilter_ItemClick;
        }
        //---------------------------------------------------------------------------
        // This is called  when the computations are done (for now). 
        public void setStatusCaption(string msg) { _statusbar.Caption = msg; }

        //---------------------------------------------------------------------------
        public void resetApplicationCaption()
        {
            var strScreen = _tabpane?.SelectedPage?.Caption;
            string projName = _projectmanager?._data?.ProjectName;
            var version = _main._AppGlobals.Version;
            // A missing project name or screen caption yields null, and string concatenation
            // treats null as empty, so that part is left out of the title.
            var strProject = !string.IsNullOrEmpty(projName) ? string.Format(";  Current Project: {0}", projName) : null;
            var strScreenName = !string.IsNullOrEmpty(strScreen) ? string.Format(";  Current Screen: {0}", strScreen) : null;
            // Example: "SuperACE 24; " + version + ";  Current Project: P1;  Current Screen:
            // Home".
            _main.mainform.Text = AppBaseName + "; " + _main._AppGlobals.Version + strProject + strScreenName;
        }

        //---------------------------------------------------------------------------
        void barBtnFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The filter button acts only on the Project Home page; clicks on other tabs are
            // ignored and the caption is left as it is.
            if (!AtHomePage())
                return;

            // If the button is "off, then it will be "on" after the click.
            // Turn on the grid header's quick filter if so (else, turn it off).
            // Re-build the datasource for the grid if the return from the "ControlStandFilter"
            // method indicates a filter is applied.
            bool bTurnOn = (((BarItem)_barBtnFilter).Caption == WHEN_FILTER_IS_OFF);
            // bTurnOn is worked out from the caption, so the caption must always be exactly one of
            // the two constants.
            bool filterSet = ControlStandFilter(bTurnOn);
            ((BarItem)_barBtnFilter).Caption = filterSet ?
                               WHEN_FILTER_IS_ON : WHEN_FILTER_IS_OFF;
        }

        public void turnOffFilter()
        {
            // No refresh here, so summaries are not recomputed while the filter is being cleared.
            ControlStandFilter(false, false);
            ((BarItem)_barBtnFilter).Caption = WHEN_FILTER_IS_OFF;
        }

        void gvFilterEditorCreated(object sender, FilterControlEventArgs e)
        {
            // Note, we add columns to the filter, that are 
            // not declared in the datasource, which would otherwise
            // cause the building of the query to fail.

            // profound voodoo embedded in here.... 
            // if the FilterColumns.SortFilterColumns property
            // is set to false, then AddRange wouldn't work, so
            // we copy the contents to a temp collection and then
            // add the rest at the end

            e.FilterControl.SortFilterColumns = false;

            // The filter's current collection of columns
            FilterColumnCollection coll = e.FilterControl.FilterColumns;

            // Fill it with the columns we want to filter determined also
            // by the original creation order of the columns from the grid 
            GridColumnCollection gvColCollection = _gv.Columns;
            // Rebuilt in grid column order; filter columns with no matching grid field are
            // dropped.
            FilterColumnCollection filtercol = new FilterColumnCollection();
            foreach (var obj in gvColCollection)
            {   GridColumn col = obj as GridColumn; 
                if (col != null) {               //cast succeeded
                    // A column that has no filter entry gives null here, and it is skipped.
                    FilterColumn matchingItem = coll[col.FieldName];
                    if (matchingItem != null)
                        filtercol.Add(matchingItem);
                }
            }

            // Add our columns to the filter's list of columns
            e.FilterControl.FilterColumns.Clear();
            // Items are added one at a time, because AddRange does not work with SortFilterColumns
            // set to false.
            foreach (var obj in filtercol)
                e.FilterControl.FilterColumns.Add(obj as FilterColumn);
        }

        // Quick filter (button on left of the grid header) 
        //  bRefresh defaults to true (meaning refill the grid with the filtered
        //  results); but set in the turnOffFilter method to false..it' won't help 
        //  to refresh the grid at all, if we are about to load a new data source
        private bool ControlStandFilter(bool bTurnOn, bool bRefresh = true)
        {
            //   when ShowFilterEditor is called, the corresponding button is displayed
            //   in the header, which brings up the filter panel
            if (bTurnOn)
                _gv.ShowFilterEditor(_gv.FocusedColumn);        //this restores filter button at top left of the grid 
            else
                _gv.ActiveFilterString = string.Empty;

            // Recomputes tract summaries from the rows that pass the current filter, so totals
            // follow the filter.
            if (bRefresh)
                summarizeAndDisplay();

            // The caption is driven by the resulting filter string, not by the request, so opening
            // the editor and applying nothing leaves the button showing "Filter".
            return (!string.IsNullOrEmpty(_gv.ActiveFilterString));
        }

        // Is the Project Home screen the selected one?
        public bool AtHomePage() { return _tabpane.SelectedPage == _pgHome; }
        // Switch to the one we want. Done only from the mainform after
        // the file has been selected and the main db context established.
        public void SwitchScreen(Common.WhichScreen screen)
        {
            // Cases with only a break leave the selected page as it is; that includes ADD_PAGE,
            // STANDVIEWSMALL and DATA_ENTRY_EDIT.
            switch (screen)
            {
                case WhichScreen.MainPageProjectSummary:
                    break;
                case WhichScreen.Main:
                    _tabpane.SelectedPage = _pgHome;
                    break;
                case WhichScreen.StandMaster:
                    _tabpane.SelectedPage = _pgSmaster;    
                    break;
                case WhichScreen.StandSamplings:
                   break;
                case WhichScreen.PlotMaster:
                    _tabpane.SelectedPage = _pgPmaster;    
                    break;
                case WhichScreen.StandHaulings:
                    _tabpane.SelectedPage = _pgHauling;    
                    break;
                case WhichScreen.TreeInput:
                    _tabpane.SelectedPage = _pgTinput;    
                    break;
                case WhichScreen.TreeGrown:
                    _tabpane.SelectedPage = _pgTedit;   
                    break;
                case WhichScreen.TreeEdit:
                    break;
                case WhichScreen.StandInput:
                    _tabpane.SelectedPage = _pgSinput;    
                    break;
                default:
                    break;
            }
        }
        //---------------------------------------------------------------------------
        // Called "after the fact" from the mainform's load or open actions to
        // get back to the Project Home page, after we have load the Stand Master
        // screen, the Stand Input screen, etc., the first time, to build the
        // data forms, etc. (called once only for each screen).
        public void SwitchToMainScreen(bool alreadyLoaded)
        {
            // The flag is true only while the page change runs, so SelectedPage change handlers
            // can read it; it is reset straight after.
            AlreadyLoaded = alreadyLoaded;  // just a denotation of the history we know
            _tabpane.SelectedPage = _pgHome;
            AlreadyLoaded = false;
         }

        public WhichScreen? getCurrentScreen()
        {
            // The mapping goes by the tab caption text, so renaming a tab caption makes this
            // return null for that page.
            var currPage = _tabpane.SelectedPage.Caption;
            switch (currPage)
            {
                // These pairs do not mirror SwitchScreen: "Stand Hauling" gives SAMPLING and
                // "Stand Sampling" gives STANDVIEWSMALL, which SwitchScreen leaves unchanged.
                case "Home":
                    return WhichScreen.Main;
                case "Stand Master":
                    return WhichScreen.StandMaster;
                case "Stand Sampling":
                    return WhichScreen.StandSamplings;
                case "Stand Hauling":
                    return WhichScreen.StandHaulings;
                case "Plot Data":
                    return WhichScreen.PlotMaster;
                case "Tree Input":
                    return WhichScreen.TreeInput;
                case "Tree Edit":
                    return WhichScreen.TreeEdit;
                case "Stand Input":   
                    return WhichScreen.StandInput;  
                default:
                    return null;
            }

        }

        public void RefreshErrors()
        {
            // Refresh the error providers after the summarize
            // has been done, so the errors are current.

            var currScreen = getCurrentScreen();
            if (currScreen != null) {
                // getCurrentScreen is called again here; it returns the same value as currScreen
                // while the tab is unchanged.
                switch (getCurrentScreen())
                {
                    case WhichScreen.TreeInput:
                        if (_ctrl.loader.IsFieldDataEntry)
                            _loader._mnFieldInput.RefreshErrors();
                        else _loader._mnDataEntry.RefreshErrors();
                        break;
                    // getCurrentScreen maps the "Tree Edit" caption to TreeEdit, never to TreeGrown.
                    case WhichScreen.TreeEdit:
                    case WhichScreen.TreeGrown:
                        _loader._mnEdit.RefreshErrors();
                        break;
                    default:
                        break;
                }
            }
        }

        public GridView MainGrid { get { return _gv; }}

        //------------------------------------------------------------------------
        // Called when the calculations have completed, since we can't see
        // the displayed grid while the warming donuts are whirling......
        public void clearSelections(GridView gv = null)
        {
            (gv != null ? gv : this._gv).ClearSelection();
        }

        //---------------------------------------------------------------------------------------  
        // Called from RemeasureFastGrow when the calcs have completed (and showing the results).
        // The binding source is set in the GetConditionsPopup call down the line.
        public void refreshRow()
        {
            refreshStandRowAfterCompute();
        }

        public int[] getSelectedRows(GridView gv = null)
        {
            return (gv != null ? gv : this._gv).GetSelectedRows();
        }

        public int[] getVisibleRows(GridView gv = null)
        {
            GridView g = (gv != null ? gv : this._gv);
            // An empty grid returns null rather than an empty array, so callers must check for
            // null before using the result.
            if (g.RowCount == 0)
                return null;

            List<int> lrows = new List<int>();
            for (int i = 0; i < g.RowCount; i++)
            {
                // GetRowHandle maps a visible index to a handle; group rows have negative handles,
                // so only data rows are collected here.
                int rowHandle = g.GetRowHandle(i);
                if (rowHandle >= 0)
                    lrows.Add(rowHandle);
            }
            return lrows.ToArray();
        }

        public bool noneSelected(GridView gv = null)
        {
            // A single selected handle of -1 counts as no selection; with no real rows the grid
            // can report one selected entry that is not a data row.
            return ((gv != null ? gv : this._gv).SelectedRowsCount == 0 ||
                    ((gv != null ? gv : this._gv).SelectedRowsCount == 1 &&
                        (gv != null ? gv : this._gv).GetSelectedRows()[0] == -1));
        }

        /// <summary>
        /// Clearing first removes any multi-selection, so only the row at the new binding position
        /// stays current; with no binding passed, the view's own binding is used.
        /// </summary>
        public void setSelected(int rownumber, GridView gv = null, BindingSource binding = null)
        {
            clearSelections(gv);
            (binding ?? this._binding).Position = rownumber;
        }

        //------------------------------------------------------------------------
        public void selectAll()
        {
            // Note: the lists could be equal for the special case
            //       where there is only from one stand of data loaded.
            //       If so, do a clear selection to force a new set of
            //       wordies to show up, and a shadow to get drawn.
            var selectedcount = getSelectedStandIds()?.Count;
            var datasourceCount = getDataSource()?.Count;
            // When every loaded stand is already selected (for example only one stand is loaded),
            // SelectAll would change nothing and raise no change, so the selection is cleared and
            // synced to the focused row instead.
            if (selectedcount == datasourceCount)
            {
                //  force the ids to the current binding.current
                this.clearSelections();                 // PropertyChanged doesn't fire if not cleared
                // Clearing first matters: the sync only takes effect when the selection actually
                // changes, as the note above explains.
                _ctrl.sync.syncMetaAndSelectedToCurrentFocus();
                return;
             }

            // Reached only when the selected count differs from the data source count; two null
            // counts also compare equal and take the branch above.
            _gv.SelectAll();
        }

        //------------------------------------------------------------------------
        // A re-compute has been done.
        // Refresh the active stand row in the data source binding.
        void refreshStandRowAfterCompute()
        {
            // Only a stand list binding with a current stand id is reloaded; otherwise nothing is
            // refreshed.
            if (_binding.DataSource is List<ReadStandView> && _standmanager._Id.HasValue)
            {
                // Reload the stand (from the current stand id),
                ReadStandView sv = _standmanager.ReloadStandview(_db, _ctrl.cptOptions);
                // Since we cache old SDI value for comparsion purposes....
                if (sv != null)
                    sv.CruisedMetrics = _standmanager.GetAlreadyComputeMetrics();
                // Summaries are rebuilt even when the reload returned null.
                summarizeAndDisplay();
            }
        }

        /// <summary>
        /// Summarize the tract; the home page's footers read these figures, so every new load of
        /// the stands (LoadStands) makes them too, as a filter, an edit or a move does.
        /// </summary>
        //------------------------------------------------------------------------
        public void summarizeAndDisplay()
        {
            // Summaries are built only from the rows left visible by the active grid filter.
            var list = DevExHelper.GetFilteredData<ReadStandView>(_gv);
            _ctrl.summarize.TractSummaries = _ctrl.compute.GetTractSummaries(list);
            _gv.UpdateGroupSummary();
            _gv.UpdateTotalSummary(); 
            // Updating the summaries first and then expanding every group keeps group totals in
            // view after each recompute.
            _gv.ExpandAllGroups();
        }
    }
}
