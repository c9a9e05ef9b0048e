/*
 * Provides grid-based entry of trees and their segments for the current stand. A derived page
 * supplies the grid, buttons, binding and managers through initGrids, initSpecialButtons and
 * initBindings, and Load then fills the binding with the rows returned by genCruisedData. When
 * focus moves to another row, the tree manager switches to that row's tree. Each edited value goes
 * to tree validation first; if that returns false, it goes to the segment named by its column, and
 * then computed values and errors are resynced. Arrow, Tab, Enter and Right keys follow a fixed
 * column order and add a row past the last one, while _validateAndSaveOff keeps post-validation
 * reloads from starting another validation or save.
 */
using Common;
using DbAccess;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using UiForms;
using VmFalcon;

namespace VmMainScreens
{
    /// <summary>
    /// VmTreeBase
    /// </summary>
    public abstract class BaseTreeInputPage : BaseMnTabPage
    {
        /// <summary>
        /// When true, Load shows the top panel and fills its stand information boxes; otherwise
        /// Load hides the panel.
        /// </summary>
        protected bool ShowTopPanel = false;

        /// <summary>
        /// Set after a plot number edit. Load reads and clears it so that reload focuses the plot
        /// column, and validateAndSave uses it to pick a full save and recalculation when one plot
        /// is shown at a time.
        /// </summary>
        protected bool PlotChanged = false;
        /// <summary>
        /// Passed to every segment validation, so segment edits are checked according to the mode
        /// the derived page was built with.
        /// </summary>
        protected readonly EditMode inputMode;

        private const int CAPTION_ALIGN = 10;
        private const int VALUE_ALIGN = 12;

        public BaseTreeInputPage(EditMode _inputMode) : base()
        {
            inputMode = _inputMode;
        }

        public abstract void initControls(PanelControl pnlTop, params TextEdit[] tbs);
        /// <summary>
        /// Supplies the rows bound to the grid for a stand; a null or empty result makes loadView
        /// report zero, which sends Load to handleNoData.
        /// </summary>
        protected abstract List<ComboTree12Seg> genCruisedData(int StandId);

        /// <summary>
        /// Blocks reentry: while post-validation recomputes, reloads or deletes segments,
        /// _gv_ValidatingEditor and _gv_ValidateRow return at once, so those steps do not start
        /// another validation or row save.
        /// </summary>
        protected bool _validateAndSaveOff = false;
        protected GridControl _gc;
        protected GridView _gv;

        protected BarButtonItem _btnCheckTree;
        protected BarButtonItem _btnShowErrors;

        /// <summary>
        /// Holds the tree being edited, including a pending new tree and a placeholder tree; row
        /// changes, the check-tree report and row saves all go through it.
        /// </summary>
        protected MetaTree _manager;

        protected OptionsCompute _optionsCompute;
        protected List<UserColumnSpecs> _optionsColumns;

        protected PanelControl _pnlTop;

        protected BindingSource _binding;

        protected VmRefreshTreeInput _vmRefresh;
        protected VmMessageBase _errorer;
        /// <summary>
        /// Must run before initBindings, because column visibility and column locking both return
        /// early while _gv is still null.
        /// </summary>
        protected void initGrids(GridControl gc, GridView gv)
        {
            _gc = gc;
            _gv = gv;
        }

        protected void initSpecialButtons(BarButtonItem barBtnCheckTree, BarButtonItem barBtnShowErrors)
        {
            _btnCheckTree = barBtnCheckTree;
            _btnShowErrors = barBtnShowErrors;
            // Each call attaches the handlers again, so calling this twice would make each button
            // click run its handler twice.
            _btnCheckTree.ItemClick += barBtnCheckTree_ItemClick;
            _btnShowErrors.ItemClick += barBtnShowErrors_ItemClick;
        }
        protected void initBindings(
            BindingSource binding,
            MetaTree manager,
            OptionsCompute optionsCompute,
            List<UserColumnSpecs> optionsColumns,
            VmMessageBase errorer)
        {
            _binding = binding;
            _manager = manager;
            _optionsCompute = optionsCompute;
            _optionsColumns = optionsColumns;
            _errorer = errorer;

            // User visibility settings are applied first; lockColumns then stops users from
            // showing or hiding any grid column themselves.
            resetColumnsVisibility(optionsColumns);
            lockColumns();
        }
        /// <summary>
        /// A null argument keeps the current value, so either option set can be replaced on its
        /// own; column visibility is reapplied only when new column specs are given.
        /// </summary>
        public void resetOptions(OptionsCompute optionsCompute = null, List<UserColumnSpecs> optionsColumns = null)
        {
            if (optionsCompute != null)
            {
                _optionsCompute = optionsCompute;
            }
            if (optionsColumns != null)
            {
                _optionsColumns = optionsColumns;
                resetColumnsVisibility(optionsColumns);
            }
        }
        private void lockColumns()
        {
            if (_gv == null)
                return;

            foreach (GridColumn c in _gv.Columns)
                c.OptionsColumn.AllowShowHide = false;
        }
        private void resetColumnsVisibility(List<UserColumnSpecs> specs)
        {
            // With no grid, or with a null or empty spec list, the columns stay as they are.
            if (_gv == null || !(specs?.Count > 0))
                return;

            foreach (var spec in specs)
            {
                // A spec whose Visible is null leaves its column unchanged.
                if (spec.Visible != null)
                {
                    // Matches by substring and takes the first match in column order, so a spec
                    // named "SortCode" would act on whichever segment's SortCode column comes
                    // first.
                    GridColumn c = _gv.Columns.Where(x => x.FieldName.Contains(spec.Fieldname)).FirstOrDefault();
                    if (c != null)
                        c.Visible = spec.Visible.Value;
                }
            }
        }

        /// <summary>
        /// Saves pending edits first so the report reflects them. Nothing is shown when validation
        /// fails, when no tree is selected, or when no computed rows come back.
        /// </summary>
        private async void barBtnCheckTree_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!await validateAndSave())
                return;

            var meta = _manager;

            if (meta?._data?.Id == null)
                return;

            int TreeId = _manager._data.Id;
            var checksheet = stringifyComputedTree(TreeId);

            if (!(checksheet?.Count > 0))
                return;

            UiFormsMain.InvokeListOkCancel("Check Tree", "Computed Tree Info:", checksheet);
        }
        private async void barBtnShowErrors_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The panel is toggled and the caption updated before validation, so the button shows
            // the new state even when validation fails and stand errors are not resynced.
            _errorer.ToggleErrorPanel();
            _btnShowErrors.Caption = _errorer.IsVisible ? "Hide Errors" : "Show Errors";

            if (!await validateAndSave())
                return;

            if (_errorer.IsVisible)
            {
                _vmRefresh.ResyncStandErrors(_idbh.getDb(), _standmanager);
            }
        }
        public void Load()
        {
            // The flag is captured and cleared, so a plot number edit moves focus to the plot
            // column on this reload only.
            bool didPlotChange = PlotChanged;
            PlotChanged = false;

            // With no stand selected, the grid is emptied and its summaries refreshed; the cursor,
            // top panel and bottom caption are left untouched.
            if (_standmanager?._Id == null)
            {

                _gv.BeginUpdate();
                _binding.DataSource = null;
                _binding.Clear();
                _gv.UpdateSummary();
                _gv.EndUpdate();
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            var Stand_Id = _standmanager._Id.Value;

            // Refreshes the editable stand before its view is read, both for the NT_NS check in
            // loadView and for the top panel text boxes.
            _standmanager.GetEditableStand(_idbh.getDb()._One8Handler, Stand_Id);
            var view = _standmanager._view;
            // The selected tree id is read before rebinding, so expandData can put focus back on
            // the same tree after the reload.
            int? selectedTreeId = _manager._data?.Id;

            // loadView returns zero instead of null for no rows, so this test chooses between
            // restoring focus and handleNoData, which may add a first row.
            if (loadView(Stand_Id) > 0)
            {
                expandData(selectedTreeId, didPlotChange);
            }
            else
            {
                handleNoData();
            }

            _pnlTop.Visible = ShowTopPanel;
            if (ShowTopPanel)
                populateStandInfoTextBoxes(view);

            // The caption reports the number of bound rows after the reload.
            _bottombar.Caption = string.Format($"{_binding?.Count} Segments loaded.");
            Cursor.Current = Cursors.Default;
        }
        protected int? loadView(int StandId)
        {
            // Old rows are cleared first, so an early return below leaves the grid empty rather
            // than showing the previous stand.
            if (_binding?.Count > 0)
                _binding.Clear();

            // A stand whose view has a non-empty NT_NS value loads no rows.
            if (!string.IsNullOrEmpty(_standmanager._view.NT_NS))
                return 0;

            var data = genCruisedData(StandId);

            // Errors are computed for the new rows before they are bound, so the error panel
            // matches what the grid is about to show.
            _errorMessenger.ShowErrors(data, _idbh.getDb(), _standmanager);

            _binding.DataSource = data;
            // Returns the row count, or 0 for a null or empty list.
            return data?.Count > 0 ? data?.Count : 0;
        }
        protected virtual void handleNoData()
        {
            // No starting row is added when NT_NS is set, or when the stand's compute record is
            // marked as keyboard entry.
            if (!string.IsNullOrEmpty(_standmanager._view.NT_NS))
            {
                return;
            }

            if (_standmanager.GetCompute(_idbh.getDb())?.WasKeyboardEntry == true)
                return;

            addRow();
        }
        protected virtual void expandData(int? treeid, bool didPlotChange)
        {
            // Groups are expanded before focusing, so the focused row is not hidden inside a
            // collapsed group.
            _gv.ExpandAllGroups();
            setStartRow(treeid);
            _gv.UpdateSummary();
            setStartColumn(didPlotChange);
        }
        /// <summary>
        /// Converts the first index of the tree in the bound list into a grid handle. For example,
        /// with rows for trees [5, 5, 8] and treeid 8, the list index is 2. A null tree id or an
        /// invalid handle falls back to the handle of list index 0.
        /// </summary>
        public void setStartRow(int? treeid)
        {
            var enumerable = _binding.DataSource as List<ComboTree12Seg>;

            int? rowHandle = null;

            if (treeid != null)
            {
                var treeids = enumerable.Select(x => x.tree?.TreeId).ToList();
                int datasourceRow = treeids.IndexOf(treeid);
                rowHandle = _gv.GetRowHandle(datasourceRow);
            }

            if (rowHandle == null || rowHandle == GridControl.InvalidRowHandle)
                rowHandle = _gv.GetRowHandle(0);

            _gv.FocusedRowHandle = rowHandle.Value;
        }
        public void FocusRow(int? TreeId, int? SegmentId)
        {
            // From another tab, the tree is only set on the manager and this tab is selected. On
            // this tab, focus moves to the tree's first row as located by the manager. A null tree
            // or one not found leaves focus unchanged.
            if (_tabPaneMain.SelectedPage != _tpgMe)
            {
                _manager.SetMeta(TreeId, _idbh.getDb());

                _tabPaneMain.SelectedPage = _tpgMe;
            }
            else
            {
                if (TreeId == null)
                    return;

                var cruisedata = _binding.DataSource as List<ComboTree12Seg>;
                var treestart = _manager.GetTreeStartInDataSource(cruisedata, TreeId.Value);
                if (treestart == null)
                    return;

                var rowhandle = _gv.GetRowHandle(treestart.Value);
                _gv.FocusedRowHandle = rowhandle;
            }
        }
        public void ReframeView()
        {
            // The first position never needs scrolling.
            if (_binding.Position == 0)
                return;

            var rowhandle = _gv.FocusedRowHandle;
            // When the focused row is off screen, the row whose handle is one lower becomes the
            // top row, so one row of context shows above the focus. For example, focus on handle
            // 20 makes the visible index of handle 19 the top; a negative index falls back to 0.
            if (_gv.IsRowVisible(rowhandle) != RowVisibleState.Visible)
            {
                var InScreenVisibleIndex = _gv.GetVisibleIndex(rowhandle - 1);
                _gv.TopRowIndex = InScreenVisibleIndex >= 0 ? InScreenVisibleIndex : 0;
            }
        }

        /// <summary>
        /// Builds the check-tree dialog text: one TREE block taken from the first computed row,
        /// then one SEGMENT block per row, each closed by a line of asterisks and a blank line.
        /// Returns null when nothing was computed, which the caller treats as nothing to show.
        /// </summary>
        protected List<string> stringifyComputedTree(int TreeId)
        {
            var data = genComputedTreeData(TreeId);

            if (!(data?.Count > 0))
                return null;

            var result = new List<string>();
            result.Add("TREE.");
            result.AddRange(genTree(data[0]));
            result.Add("********************************");
            result.Add("");

            foreach (var i in data)
            {
                result.Add("SEGMENT.");
                result.AddRange(genSegment(i));
                result.Add("********************************");
                result.Add("");
            }
            return result;

        }

        /// <summary>
        /// Left-aligns the caption in 10 characters and right-aligns the value in 12; caption "Dbh"
        /// and value 14.2 give "Dbh" padded to 10, then ": ", then 14.2 padded on the left to 12. A
        /// null value prints as blank.
        /// </summary>
        private string genLine(string caption, object value) =>
            String.Format("{0,-10}: {1,12}", caption, value);
        /// <summary>
        /// The scaler goes straight to ComputeCore.Round before formatting; 1000 is used for Bark
        /// Ratio and Ao, and 100 for Basal Area and Log Value.
        /// </summary>
        private string genLine(string caption, float? value, int scaler) =>
            genLine(caption, Common.ComputeCore.Round(value, scaler));
        protected List<string> genTree(ComboTreeForEdits data)
        {
            // Stored fields come from tree and computed ones from t_computes; only Total Ht is
            // rounded, using Round's default.
            var tree = data.tree;
            var core = data.t_computes;
            return new List<string>()
            {
                genLine("Plot#", tree.PlotNumber),
                genLine("Tree#" ,tree.TreeNumber),
                genLine("Dbh",core.Dbh),
                genLine("FP",core.FP),
                genLine("FF",core.FormattedFF),
                genLine("TDF",core.TdfPercent),
                genLine("Bole Ht",tree.BoleHeight),
                genLine("Total Ht",Common.ComputeCore.Round(core.ComputedHeight))
            };
        }
        protected List<string> genSegment(ComboTreeForEdits data)
        {
            // Reads the stored segment, its computed values in s_computes, and Metrics for Ao,
            // basal area and TPA; a missing Revenues object leaves the Log Value line blank.
            var seg = data.seg;
            var score = data.s_computes;
            var core = data.Metrics;
            return new List<string>()
            {
                genLine("Seg#", seg.SegmentNumber),
                genLine("Bark Ratio", score.BarkFactor, scaler: 1000),
                genLine("Ao", core.ASubO, 1000),
                genLine("Basal Area",core.Bapa,scaler:100),
                genLine("TPA", core.FormattedTpa),
                genLine("Log Len",score.Length),
                genLine("Butt Dia",score.ButtDib,scaler:CAPTION_ALIGN),
                genLine("Top Dia",score.TopDib,scaler:CAPTION_ALIGN),
                genLine("Net CuFt",score.CubicFeet,scaler:CAPTION_ALIGN),
                genLine("Net BdFt",score.BoardFeet),
                genLine("Log Value",score.Revenues?.PerPiece,scaler:100)
            };
        }
        protected List<ComboTreeForEdits> genComputedTreeData(int TreeId)
        {
            // The stand manager's parent supplies the project compute settings used in the
            // recompute.
            var meta = _standmanager.Parent;

            var computeProject = meta._compute;

            // Reads every tree segment row of the current stand and keeps only those of the
            // requested tree; these rows are recomputed with the project settings and the current
            // compute options, and the recomputed list is returned.
            var data = _vmRead.GetTreeSegmentsForStand(_idbh.getDb()._One8Handler,
                _standmanager?._data?.Id)
                .Where(x => x.tree.TreeId == TreeId)?.ToList();

            return _vmCompute.UpdateWithComputedSegments(_idbh.getDb(), computeProject, _optionsCompute, _standmanager?._data?.Id, data);
        }

        protected void logMsg(string msg)
        {
            // Each log line carries the current tree and segment ids, blank when null, such as
            // "cT:12. cS:3 :: INPUT. ROW CHANGE. Changed to T:12".
            int? tnum = _treemanager._Id;
            int? snum = _segmentmanager._Id;
            Logger.add($"cT:{tnum}. cS:{snum} :: {msg}");
        }
        protected void _gv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Invalid and new-item row handles have no tree behind them, so they change no manager
            // and cause no scrolling.
            switch (e.FocusedRowHandle)
            {
                case DevExpress.XtraGrid.GridControl.InvalidRowHandle:
                case DevExpress.XtraGrid.GridControl.NewItemRowHandle:
                    return;
            }

            markRowChange(e.FocusedRowHandle);
            ReframeView();
        }
        protected void markRowChange(int rowHandle)
        {
            // While a new tree is being added, the manager takes the pending new tree; otherwise
            // it follows the tree of the focused row.
            if (_manager.AddingNewTree == true)
            {
                markNewTreeChange(rowHandle);
            }
            else
            {
                markTreeChange(rowHandle);
            }
        }
        private void markTreeChange(int focusedrow)
        {
            // Reads the binding's current item rather than using the handle argument; when there
            // is no current row, the tree manager is cleared.
            var cruisedata = _binding.Current as ComboTree12Seg;

            if (cruisedata == null)
            {
                _manager.Clear();
                return;
            }

            var treeid = cruisedata.tree?.TreeId;

            var db = _idbh.getDb();
            // A placeholder tree left from an unfinished add is removed before switching to another
            // tree, so it is not left in the database.
            if (_manager.AddedNewTree && treeid != _manager._Id)
            {
                _manager.RemoveGhostTree(db._One8Handler);
            }
            // Loads the row's tree into the manager, and moves the error panel's focus to that
            // tree when the row has a tree id.
            _manager.SetTree(treeid, db);
            logMsg($"INPUT. ROW CHANGE. Changed to T:{treeid}");
            if (treeid != null)
            {
                _errorMessenger.SetFocus(treeid.Value, null);
            }
        }
        private void markNewTreeChange(int focusedrow)
        {
            var db = _idbh.getDb();
            // The pending tree is handed over once and then cleared, so a later row change cannot
            // apply it a second time.
            _manager.SetNewTree(_manager._wipNewTree, db);
            logMsg($"INPUT. ROW CHANGE. Adding tree: {_manager?._wipNewTree?.Id}");

            _manager._wipNewTree = null;
        }

        protected virtual void _gv_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            switch (info.Column.FieldName)
            {
                case "tree.PlotNumber":
                    {
                        // Plot group headers show the column caption, a colon and the group value;
                        // other groups keep their default text.
                        info.GroupText = info.Column.Caption + ": " + info.GroupValueText;
                        break;
                    }
            }
        }
        protected virtual void _gv_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var gv = sender as GridView;

            // Group rows and other handles with no source row map to a negative index and are
            // skipped.
            var ndx = gv?.GetDataSourceRowIndex(e.RowHandle) ?? -1;

            if (ndx < 0)
                return;

            var row = _binding[ndx] as ComboTreeForEdits;

            if (row == null)
                return;

            // Cell styling is tried before row styling, and the first one that returns true ends
            // the handler.
            if (styleCell(gv, e, ndx, row))
                return;

            //generic bump out for not segment row
            if (styleRows(gv, e, ndx, row))
                return;
        }
        protected virtual bool styleRows(GridView gv, RowCellStyleEventArgs e, int ndx, ComboTreeForEdits row)
        {
            // Derived pages override this to style whole rows; the base version styles nothing and
            // lets the handler finish.
            return false;
        }
        protected virtual bool styleCell(GridView gv, RowCellStyleEventArgs e, int ndx, ComboTreeForEdits row)
        {
            // The Comments column is drawn in red, and returning true skips row styling for that
            // cell.
            if (e.Column.FieldName.Equals("Comments"))
            {
                e.Appearance.ForeColor = Color.Red;
                return true;
            }

            return false;
        }

        protected void _gv_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            var view = sender as ColumnView;
            var ndx = e.ListSourceRowIndex;
            // Indices outside the bound list, including the negative index of rows with no list
            // source, keep their default text.
            if (ndx < 0 || ndx >= _binding.Count)
                return;

            styleTreeRowContent(view, e);
        }
        protected virtual void styleTreeRowContent(ColumnView view, CustomColumnDisplayTextEventArgs e)
        {
            switch (e.Column.FieldName)
            {
                // Shows the plot number only where the tree number equals that of the first list
                // row with the same PlotId, and blanks it elsewhere. For example, rows of plot 3
                // with tree numbers 1, 2 and 3 show "3" only beside tree 1.
                case "tree.PlotNumber":
                    {
                        var ndx = e.ListSourceRowIndex;
                        if (!(_binding[ndx] is ComboTree12Seg row))
                            return;

                        var treeNumber = view.GetListSourceRowCellValue(ndx, "tree.TreeNumber")?.parse_i();

                        if (treeNumber == null)
                            return;

                        var dataSource = _binding.DataSource as List<ComboTree12Seg>;
                        var matchingRow = dataSource?.FirstOrDefault(x => x.tree?.PlotId == row.tree?.PlotId);
                        e.DisplayText = matchingRow?.tree.TreeNumber == treeNumber ? row.tree.PlotNumber : string.Empty;

                        break;
                    }
                case "tree.PlotFactor":
                    {
                        var pfstring = view.GetListSourceRowCellValue(e.ListSourceRowIndex, "tree.PlotFactor")?.ToString();
                        var pftype = Common.ParseCore.parsePfType(pfstring);
                        // Only variable-radius plot factors are redrawn, shown as "V" plus the size with no
                        // decimals.
                        if (pftype == Common.ParseCore.PfType.VariableRadius)
                        {
                            // Other plot factor types keep the default text, and so does a
                            // variable-radius value whose size cannot be parsed.
                            var vrPlotSize = Common.ParseCore.parsePfValue(pftype, pfstring, null);

                            if (vrPlotSize != null)
                                e.DisplayText = $@"V{vrPlotSize:0}";
                        }
                        break;
                    }
            }
        }

        protected void _gv_Click(object sender, EventArgs e)
        {
        }
        protected void _gv_DoubleClick(object sender, EventArgs e)
        {
            // A double-click anywhere in the grid opens the grown tree screen.
            _mainform.SwitchScreen(WhichScreen.TreeGrown);
        }
        protected async void _gv_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down always report the key as handled; Tab, Enter and Right are handled only
            // when movePositionally jumps, and otherwise the grid moves as it normally does.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    e.Handled = await moveUp();
                    break;
                case Keys.Down:
                    e.Handled = await moveDown();
                    break;
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Right:
                    e.Handled = await movePositionally();
                    break;
                default:
                    break;
            }
        }
        protected virtual async Task<bool> movePositionally()
        {
            var activeField = _gv.FocusedColumn.FieldName;

            // Text in the open editor counts as edited, and a non-null stored value counts as
            // having data; both flags decide whether the default grid move is replaced.
            bool wasEdited = !string.IsNullOrEmpty(_gv.ActiveEditor?.Text);

            bool hasData = _gv.GetFocusedRowCellValue(activeField) != null;

            if (!canJump(activeField, wasEdited, hasData))
                return false;

            return await jumpAhead(activeField, wasEdited, hasData);
        }
        protected async Task<bool> validateAndSave()
        {
            // After a plot change with one plot shown at a time, the main form validates, saves
            // and recalculates once, and the flag is cleared; otherwise the form only validates.
            if (PlotChanged && _optionsUi.OnePlotAtTime)
            {
                PlotChanged = false;
                return await _mainform.ValidateSaveRecalc();
            }
            return _mainform.Validate();
        }
        protected virtual async Task<bool> moveUp()
        {
            // Returns true even when validation fails or the first row is focused, so the key is
            // used up and focus stays where it is.
            if (!await validateAndSave())
                return true;

            if (_binding.Position == 0)
                return true;

            move(increment: -1, bMoveToFirstColumn: false);
            return true;
        }
        protected virtual async Task<bool> moveDown(bool bMoveToFirstColumn = false)
        {
            if (!await validateAndSave())
                return true;

            // On the last bound position a new row is added instead of moving; otherwise focus
            // moves one visible data row down.
            if (_binding.Position == _binding.Count - 1)
                addRow();
            else
                move(increment: 1, bMoveToFirstColumn: bMoveToFirstColumn);
            return true;
        }
        private void move(int increment, bool bMoveToFirstColumn = false)
        {
            // Steps through visible indices from the focused row, skipping group headers in the
            // direction of travel. For example, moving down from index 4 onto a header at 5
            // continues to 6.
            var visibleIndex = _gv.GetVisibleIndex(_gv.FocusedRowHandle);
            visibleIndex += increment;
            var targethandle = _gv.GetVisibleRowHandle(visibleIndex);

            //Loop to skip group row
            while (_gv.IsGroupRow(targethandle) && visibleIndex > 0)
            {
                visibleIndex += increment;
                targethandle = _gv.GetVisibleRowHandle(visibleIndex);
            }

            // If the search still ends on a group row, focus is left unchanged.
            if (_gv.IsGroupRow(targethandle))//still
                return;

            // Any exception from setting focus abandons the move, and the column is not changed.
            try
            {
                _gv.FocusedRowHandle = targethandle;
            }
            catch (Exception)
            {
                return;
            }

            if (bMoveToFirstColumn)
            {
                setStartColumn(didPlotChange: false);
            }
        }

        /// <summary>
        /// Exclude BdFtPD & SortCode if its a new row to allow auto curving the columns
        /// </summary>
        /// <param name="wasEdited"></param>
        /// <returns></returns>
        protected virtual bool canJump(string fieldname, bool wasEdited, bool hasData)
        {
            //Handle first digit given not by 'right' but by different number!
            if (fieldname == "seg12.BdFtPD")
                return true;

            // For other segment columns, a jump is allowed only when the cell is empty both in the
            // editor and in the row, so a typed segment value keeps the grid's normal movement.
            if (fieldname.StartsWith("seg"))
                return !(wasEdited | hasData);

            //else bole ht and cp will hit this then ddip up to segsort or in case of bole ht move to 'sort'
            int ndx = _gv.FocusedColumn.VisibleIndex;
            var bole_ht = _gv.Columns["tree.BoleHeight"];
            if (ndx >= bole_ht.VisibleIndex)
                return true;

            var col = _gv.VisibleColumns[ndx + 1];

            string colValue = _gv.GetFocusedRowCellValue(col)?.ToString();
            return !string.IsNullOrEmpty(colValue);

        }
        protected virtual async Task<bool> jumpAhead(string fieldname, bool wasEdited, bool hasData)
        {
            // Focus follows a fixed order: Dbh, FormFactor, BoleHeight, then the first segment's
            // SortCode. A BdFtLD on segment 3 moves to seg4.SortCode.
            byte? segnum = MetaSegment.parseSegNum(fieldname);
            string parsedFieldname = MetaSegment.parseSegmentFieldname(fieldname);

            switch (parsedFieldname)
            {
                case "Dbh":
                    _gv.FocusedColumn = _gv.Columns["tree.FormFactor"];
                    return true;
                case "FormFactor":
                    _gv.FocusedColumn = _gv.Columns["tree.BoleHeight"];
                    return true;
                case "BoleHeight":
                case "CP":
                case "colCrownPositionDisplayCode":
                    _gv.FocusedColumn = _gv.Columns["seg1.SortCode"];
                    return true;
                case "BdFtLD":
                    _gv.FocusedColumn = _gv.Columns[$"seg{segnum + 1}.SortCode"];
                    return true;
                case "BdFtPD":
                    // BdFtPD starts a new row at the first column only when the segment number
                    // equals VALUE_ALIGN, which is 12; for any other segment the grid moves
                    // normally.
                    if (segnum == VALUE_ALIGN)
                    {
                        //new tree signal
                        return await moveDown(bMoveToFirstColumn: true);
                    }
                    return false;
                case "SortCode":
                    //doubled in canjump...
                    if (wasEdited | hasData)
                        return false;

                    // An empty sort code ends entry for this tree and moves down to the next row's
                    // first column.
                    return await moveDown(bMoveToFirstColumn: true);
                default:
                    return false;
            }
        }

        protected virtual void setStartColumn(bool didPlotChange = false)
        {
            // Focuses the plot number column after a plot change, or else the column named by the
            // tree manager, and opens its editor so typing can start at once.
            var focuscol = _treemanager.getFocusColumn();
            _gv.FocusedColumn = _gv.Columns[didPlotChange ? "tree.PlotNumber" : focuscol];
            _gv.ShowEditor();
        }
        public virtual void addRow()
        {
            var plot = _plotmanager._data;

            // When no plot is loaded, a new plot is created for the stand, saved and set on the
            // plot manager before "Add Tree" is passed to _rm.Add.
            if (plot == null)
            {
                var db = _idbh.getDb()._One8Handler;
                plot = MetaPlot.MakeNewDbPlot(db, _standmanager._data);
                db.Save();
                _plotmanager.SetPlot(plot);
            }

            _rm.Add("Add Tree");
        }
        public void RefreshErrors()
        {
            // An empty binding is left alone; otherwise errors are recomputed for all bound rows
            // and the grid is repainted.
            if (!(_binding?.Count > 0))
                return;

            _errorMessenger.ShowErrors(_binding.DataSource, _idbh.getDb(), _standmanager);
            _gv.RefreshData();
        }
        protected bool handleValidationErrors(bool isError, Errors errs, BaseContainerValidateEditorEventArgs e = null)
        {
            // Returns false with no errors or no saved tree. Otherwise it records the errors
            // against the current tree and, when editor arguments are given, shows the first
            // message and marks the value invalid only if isError is true. It then returns
            // isError, which callers use to stop before resyncing.
            if (errs.Count == 0)
                return false;

            var tree = _treemanager._data;
            if (tree?.Id == null)
                return false;

            if (errs?.Count > 0)
                _errorMessenger.AddMessage(errs.combined, tree?.Id, tree?.DataPlotMain.PlotNumber, tree?.TreeNumber, tree?.Id ?? 0);

            if (e != null)
            {
                e.ErrorText = isError && errs.Count > 0 ? errs.GetFirstMessage() : $"Unrecorded error";
                e.Valid = !isError;
            }

            return isError;
        }
        protected void ClearTreeErrors(GridView gv = null, string gvcol = null)
        {
            if (gv != null)
            {
                // Blanks the named column of the focused row, which callers use for Comments, and
                // then clears the error messenger.
                gv.SetFocusedRowCellValue(gvcol, "");
            }
            _errorMessenger.Clear();
        }

        //NEW STACKS
        protected void setTreeSegBinding(int SegId, byte SegmentNumber)
        {
            // Puts fresh segment details for the new id into the matching seg1 to seg12 slot of
            // the current row, so the grid shows the new segment; a number outside 1 to 12 changes
            // nothing.
            var newSegment = MetaSegment.MakeNewSegmentDetails(SegId, SegmentNumber);
            var segmentAggregates = _binding.Current as ComboTree12Seg;

            switch (SegmentNumber)
            {
                case 1:
                    segmentAggregates.seg1 = newSegment;
                    return;
                case 2:
                    segmentAggregates.seg2 = newSegment;
                    return;
                case 3:
                    segmentAggregates.seg3 = newSegment;
                    return;
                case 4:
                    segmentAggregates.seg4 = newSegment;
                    return;
                case 5:
                    segmentAggregates.seg5 = newSegment;
                    return;
                case 6:
                    segmentAggregates.seg6 = newSegment;
                    return;
                case 7:
                    segmentAggregates.seg7 = newSegment;
                    return;
                case 8:
                    segmentAggregates.seg8 = newSegment;
                    return;
                case 9:
                    segmentAggregates.seg9 = newSegment;
                    return;
                case 10:
                    segmentAggregates.seg10 = newSegment;
                    return;
                case 11:
                    segmentAggregates.seg11 = newSegment;
                    return;
                case 12:
                    segmentAggregates.seg12 = newSegment;
                    return;
            }
        }
        protected void resetTreeSegBinding(byte segnum)
        {
            // Empties the matching slot of the current row; a number outside 1 to 12 changes
            // nothing.
            var segmentAggregates = _binding.Current as ComboTree12Seg;

            switch (segnum)
            {
                case 1:
                    segmentAggregates.seg1 = null;
                    return;
                case 2:
                    segmentAggregates.seg2 = null;
                    return;
                case 3:
                    segmentAggregates.seg3 = null;
                    return;
                case 4:
                    segmentAggregates.seg4 = null;
                    return;
                case 5:
                    segmentAggregates.seg5 = null;
                    return;
                case 6:
                    segmentAggregates.seg6 = null;
                    return;
                case 7:
                    segmentAggregates.seg7 = null;
                    return;
                case 8:
                    segmentAggregates.seg8 = null;
                    return;
                case 9:
                    segmentAggregates.seg9 = null;
                    return;
                case 10:
                    segmentAggregates.seg10 = null;
                    return;
                case 11:
                    segmentAggregates.seg11 = null;
                    return;
                case 12:
                    segmentAggregates.seg12 = null;
                    return;
            }
        }
        protected void clearTreeSeg(byte segnum)
        {
            // The segment is captured before the manager's data is cleared, because the delete,
            // the removal from the tree and the save below all still need it.
            var segment = _segmentmanager._data;

            _segmentmanager.ClearSegmentDbData();

            resetTreeSegBinding(segnum);

            var db = _idbh.getDb()._One8Handler;
            _crudder.DeleteSegment(db, segment, RemoveFromParent: false);
            _manager.RemoveSegment(segment);
            _manager.Save(db);
        }

        protected Errors _errors = new Errors();
        protected void _gv_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Saves the tree manager's pending changes when a row is left. Nothing is saved while
            // validation is suspended, while the new-item row is focused, or when there are no
            // changes.
            if (_validateAndSaveOff) return;
            if ((sender as GridView).FocusedRowHandle == GridControl.NewItemRowHandle)
                return;

            var db = _idbh.getDb()._One8Handler;

            if (!_manager.AnyChanges)
            {
                return;
            }

            _manager.Save(db);
        }
        //#GET ALL VALIDATIONS ON INPUT BEFORE OVERWRITING SAVE MODEL CONTENTS
        protected void _gv_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (_validateAndSaveOff) return;

            _errors.Clear();
            // Old errors and the row's Comments cell are cleared first, so only this edit's errors
            // are shown.
            ClearTreeErrors(_gv, "Comments");

            string fieldname = _gv.FocusedColumn.FieldName;

            var db = _idbh.getDb()._One8Handler;
            var showErrors = _errorer.IsVisible;

            var treeOk = _treemanager.ValidatedEdits(db, fieldname, e.Value, _errors);

            // Tree validation comes first: true means success and null means an error, and both go
            // to the tree step. False means the field was not taken as a tree edit, so the
            // column's segment number decides which segment is validated.
            if (treeOk != false)
            {
                postValidateTree(isError: treeOk == null, e, fieldname);
                return;
            }

            var segnum = MetaSegment.parseSegNum(fieldname);

            // A column that is neither a tree field nor has a segment number is accepted without
            // checks.
            if (segnum == null)
                return;

            // The segment manager is pointed at the column's segment before validation, so the
            // edit applies to the right segment.
            prepSegmentEdits(segnum);
            var segmentOk = _segmentmanager.ValidatedEdits(db, fieldname, e.Value, _errors, inputMode);

            if (segmentOk != false)
            {
                postValidateSegment(isError: segmentOk == null, e, fieldname, segnum);
                return;
            }
        }

        private void prepSegmentEdits(byte? snum)
        {
            // When the switch creates a database segment, its id goes into the current row's slot,
            // with 1 used if the number is missing; the flag is then reset so the next switch does
            // not rebind the slot.
            if (_segmentmanager.NeedSwitch((int)snum, _errors))
            {
                _segmentmanager.SwitchSegment(_idbh.getDb(), (int)snum);
                if (_segmentmanager.AddedDbSegment)
                {
                    int segid = _segmentmanager._Id ?? 0;
                    setTreeSegBinding(segid, snum ?? 1);
                }
                _segmentmanager.AddedDbSegment = false;
            }
        }

        protected void postValidateTree(bool isError, BaseContainerValidateEditorEventArgs e, string fieldname, bool SkipComputes = false)
        {
            // Errors stop here; otherwise validation is suspended while the tree is recomputed,
            // the edit is resynced and tree errors are refreshed, and the resync may replace the
            // editor value.
            if (handleValidationErrors(isError, _errors, e)) return;

            _validateAndSaveOff = true;

            if (!SkipComputes)
                _treemanager.RecomputeIfReady(_idbh.getDb(), null);

            bool allowCascadingComputes = true;
            var newValue = _vmRefresh.ResyncTreeEdits(_idbh.getDb(), _treemanager, _segmentmanager,
                e.Value as string, allowCascadingComputes, fieldname);

            if (newValue != null)
                e.Value = newValue;

            if (!SkipComputes)
                _vmRefresh.ResyncTreeErrors(_idbh.getDb(), _treemanager);

            // A plot number edit saves at once and reloads the grid, since plot grouping and row
            // order depend on the plot number.
            if (fieldname.Contains("PlotNumber"))
            {
                PlotChanged = true;
                _idbh.getDb()._One8Handler.Save();
                Load();
                // Load clears the flag, so it is set again for validateAndSave when one plot is
                // shown at a time.
                PlotChanged = _optionsUi?.OnePlotAtTime == true;
            }

            _validateAndSaveOff = false;
        }
        protected void postValidateSegment(bool isError, BaseContainerValidateEditorEventArgs e, string fieldname, byte? snum, bool SkipComputes = false)
        {
            if (handleValidationErrors(isError, _errors, e)) return;

            _validateAndSaveOff = true;
            // A segment left empty by the edit is deleted and its editor value set to null. Its
            // resync is then skipped because the segment is gone, while recomputation and the tree
            // error refresh still run unless SkipComputes is set.
            bool needsRemoval = _segmentmanager.IsEmptySegment();

            //Meant for logging as well as for deleting from old tyoe binding
            if (needsRemoval)
            {
                clearTreeSeg(snum.Value);
                e.Value = null;
            }

            if (!SkipComputes)
                _treemanager.RecomputeIfReady(_idbh.getDb(), null);

            if (!needsRemoval)
            {
                var newValue = _vmRefresh.ResyncSegmentEdits(_idbh.getDb(), _treemanager, _segmentmanager,
               e.Value as string, fieldname);

                if (newValue != null)
                    e.Value = newValue;
            }

            if (!SkipComputes)
                _vmRefresh.ResyncTreeErrors(_idbh.getDb(), _treemanager);

            _validateAndSaveOff = false;
        }
    }
}
