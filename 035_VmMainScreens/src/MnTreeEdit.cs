/*
 * Drives a grid for editing the trees and segments of one stand. The init methods take the host
 * controls, grid, managers and bindings, and finalInit attaches the grid event handlers and builds
 * the row manager. Load reads the stand's cruised segment rows, merges in grown rows when the
 * project's compute reports the stand as grown, binds them, and focuses a start row and column. An
 * editor edit is offered to the tree manager first and then to the segment manager; a successful
 * edit either deletes a segment left empty or resyncs computed values. Row focus changes load the
 * focused row's tree and segment into the managers, and _validateAndSaveOff stops validation and
 * saving from re-entering while those follow-up steps run.
 */
using BllCompute;
using Common;
using Db_LandadexOut;
using Db_Growth;
using Db_Two2;
using DbAccess;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VmFalcon;

namespace VmMainScreens
{
    /// <summary>
    /// Page that edits a stand's trees and their segments together, one grid row per tree segment,
    /// on top of the shared behaviour in BaseTreeEditPage.
    /// </summary>
    public class MnTreeEdit : BaseTreeEditPage, IGridPage
    {
        private TextEdit _tbGrownTo;
        private Panel _pnlGrowth;
        /// <summary>
        /// Collects validation messages for the edit being validated; it is cleared at the start of
        /// each editor validation and passed to both managers' ValidatedEdits.
        /// </summary>
        private Errors _errors = new Errors();
        /// <summary>
        /// True only while postValidate deletes a segment or resyncs computed values, so
        /// ValidateRow and ValidatingEditor return at once instead of validating or saving in the
        /// middle of that work.
        /// </summary>
        private bool _validateAndSaveOff;
        private VmRefreshTreeEdit _vmRefresh;

        private GrowthHandler _dbgrowth;
        private ILandadexExecuter _ifvs;
        /// <summary>
        /// Set in Load from the project compute's IsGrown for the current stand; it decides whether
        /// genGrownData builds grown rows and whether the growth panel is shown.
        /// </summary>
        private bool _isGrown = false;

        public void initHostControls(IMainform mainform, TabPane mainpane, TabNavigationPage page, BarStaticItem bottombar)
        {
            base.initMainControls(mainform, mainpane, page, bottombar);
        }

        public void initControls(PanelControl pnlTop, params TextEdit[] tbs)
        {
            base.initTopPanelControls(tbs);
        }

        public void initCustomControls(CustomGridControl gc, CustomGridView gv, Panel pnlGrowth, TextEdit tbGrownTo)
        {
            _pnlGrowth = pnlGrowth;
            _tbGrownTo = tbGrownTo;
            base.initGrids(gc, gv);
        }

        /// <summary>
        /// _vmRefresh must be set here before finalInit, because the RmTreeEdit built there
        /// receives it.
        /// </summary>
        public void initManagers(ILandadexExecuter ifvs, IDbHandler idbh, GrowthHandler dbgrowth, MetaStand standmanager, MetaPlot plotmanager, MetaTree treemanager, MetaSegment segmanager, IErrorMessaging errorMessenger, VmfRead fvmRead, VmRefreshTreeEdit vmRefresh)
        {
            base.initManagers(idbh, standmanager, plotmanager, treemanager, segmanager, errorMessenger, fvmRead);
            _ifvs = ifvs;
            _dbgrowth = dbgrowth;
            _vmRefresh = vmRefresh;
        }

        public void initBindings(BindingSource binding, MetaSegment segmanager, OptionsCompute optionsCompute)
        {
            base.initBindings(binding, segmanager, optionsCompute);
        }

        /// <summary>
        /// Must run after the other init calls: initHandlers needs the compute options from
        /// initBindings, and RmTreeEdit is built from the managers, binding and grid view set
        /// earlier. The row manager stored in _rm is what addRow uses to add and delete rows.
        /// </summary>
        public void finalInit()
        {
            initHandlers();
            var rm = new RmTreeEdit(_idbh, _standmanager, _binding, (GridView)_gv, _vmRefresh, _plotmanager, _treemanager, _manager as MetaSegment);
            rm.Init();
            base._rm = rm;
        }

        public void initHandlers()
        {
            // Options come from initBindings, so calling this first is a setup-order error and
            // throws.
            if (_optionsCompute == null)
            {
                throw new ApplicationException("Init Options before custom controls");
            }
            _gv.RowCellStyle += _gv_RowCellStyle;
            _gv.CalcRowHeight += _gv_CalcRowHeight;
            _gv.CustomSummaryCalculate += _gv_CustomSummaryCalculate;
            _gv.GroupRowCollapsing += _gv_GroupRowCollapsing;
            _gv.FocusedRowChanged += _gv_FocusedRowChanged;
            _gv.InvalidRowException += _gv_InvalidRowException;
            _gv.ValidateRow += _gv_ValidateRow;
            _gv.CustomColumnDisplayText += _gv_CustomColumnDisplayText;
            _gv.PrintInitialize += _gv_PrintInitialize;
            _gv.KeyDown += _gv_KeyDown;
            _gv.ValidatingEditor += _gv_ValidatingEditor;
            _gv.InvalidValueException += _gv_InvalidValueException;
            _gv.ShowingEditor += _gv_ShowingEditor;
            _gv.PopupMenuShowing += _gv_PopupMenuShowing;
        }

        public void Load()
        {
            // With no stand selected the grid is emptied and its summary refreshed between
            // BeginUpdate and EndUpdate, so it redraws once, and nothing is loaded.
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

            // The editable stand is loaded first, because both its view and the grown state read
            // below depend on it.
            var standId = _standmanager._Id.Value;
            _standmanager.GetEditableStand(_idbh.getDb()._One8Handler, standId);
            var standview = _standmanager._view;

            // Must be set before loadView, since genGrownData checks it; a missing parent or
            // compute counts as not grown.
            _isGrown = _standmanager?.Parent?._compute?.IsGrown(standId) ?? false;

            // The focused segment and tree ids are taken before loadView rebinds the grid, so
            // expandData can put focus back on the same row.
            var segmanager = _manager as MetaSegment;
            var segid = segmanager._data?.Id;
            var treeid = segmanager._mtree._data?.Id;

            var nRecords = loadView(standId);
            if (nRecords > 0)
            {
                expandData(segid, treeid);
            }
            else
            {
                handleNoData();
            }

            populateStandInfoTextBoxes(standview);

            // An empty string is shown when the stand has no grown date.
            _tbGrownTo.Text = standview.GrownDate == null ? "" : standview.GrownDate.GetValueOrDefault().ToShortDateString();

            // The growth panel shows only for a grown stand that actually loaded rows.
            _pnlGrowth.Visible = _isGrown && nRecords > 0;

            _bottombar.Caption = string.Format($"{_binding?.Count} Segments loaded.");
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Adds a first row only when the stand has no NT_NS text and its compute does not report
        /// keyboard entry; a null compute counts as no keyboard entry.
        /// </summary>
        void handleNoData()
        {
            if (!string.IsNullOrEmpty(_standmanager._view.NT_NS))
            {
                return;
            }

            var compute = _standmanager.GetCompute(_idbh.getDb());
            if (compute?.WasKeyboardEntry ?? false)
            {
                return;
            }
            addRow(); //Jump start.
        }

        void expandData(int? segid, int? treeid)
        {
            // Groups are expanded first so the start row is not hidden inside a collapsed group
            // when SetStartRow focuses it.
            _gv.ExpandAllGroups();

            SetStartRow(segid, treeid);
            _gv.UpdateSummary();
            setStartColumn();
        }

        /// <returns>The number of records or 0</returns>
        int? loadView(int StandId)
        {
            // Clears earlier rows so a reload does not keep the previous stand's rows.
            if (_binding?.Count > 0)
            {
                _binding.Clear();
            }

            // A stand with NT_NS text loads no rows and reports 0; handleNoData then does not add
            // a starter row either.
            if (!string.IsNullOrEmpty(_standmanager._view.NT_NS))
            {
                return 0;
            }
            // Cruised rows are built first, which also sets EditSummaries, then grown rows. The
            // grown rows are joined into the cruised list, and only that list is checked for
            // errors and bound.
            var cruised = genCruisedData(StandId);
            var grown = genGrownData(StandId);
            MergeCalculatedData.JoinEditAndGrownRows(cruised, grown);
            _errorMessenger.ShowErrors(cruised, _idbh.getDb(), _standmanager);
            _binding.DataSource = cruised;
            // Gives the row count, or 0 for a null or empty list, so the result is never null.
            return (cruised?.Count > 0) ? cruised?.Count : 0;
        }

        List<ComboTreeForEdits> genGrownData(int StandId)
        {
            // Both early returns clear GrownSummaries and AnyGrowth, so values from an earlier
            // stand do not remain.
            if (!_isGrown)
            {
                _vmSummarize.GrownSummaries = null;
                _standmanager.AnyGrowth = false;
                return null;
            }

            var grownTrees = _vmRead.GetStandTrees(_idbh.getDb()._One8Handler, StandId);
            var grownTreeRows = _vmRead.GetStandGrownTrees(StandId);
            // A grown stand with no grown tree rows clears GrownSummaries and AnyGrowth.
            if (!(grownTreeRows?.Count > 0))
            {
                _vmSummarize.GrownSummaries = null;
                _standmanager.AnyGrowth = false;
                return null;
            }

            var grownSegGroups = _vmRead.GetGrownTreeSegmentsForStand(StandId);
            var computeProject = _standmanager.Parent._compute;
            // Grown rows are computed from the stand's trees, its grown tree rows and grown
            // segment groups with the project compute and options; their footers become
            // GrownSummaries, and AnyGrowth is true only when at least one row results.
            var rows = _vmCompute.UpdateWithGrownSegments(_idbh.getDb(), computeProject, _optionsCompute, StandId, grownTrees, grownTreeRows, grownSegGroups);
            var summaries = _vmCompute.GetSegmentFooters(rows);
            _vmSummarize.GrownSummaries = summaries;
            _standmanager.AnyGrowth = rows?.Count > 0;
            return rows;
        }

        List<ComboTreeForEdits> genCruisedData(int StandId)
        {
            // Runs on every load, grown or not, and leaves the cruised segment footers in
            // EditSummaries.
            var computeProject = _standmanager.Parent._compute;
            var cruised = _vmRead.GetTreeSegmentsForStand(_idbh.getDb()._One8Handler, StandId);
            var rows = _vmCompute.UpdateWithComputedSegments(_idbh.getDb(), computeProject, _optionsCompute, StandId, cruised);
            var summaries = _vmCompute.GetSegmentFooters(rows);
            _vmSummarize.EditSummaries = summaries;
            return rows;
        }

        protected override void setStartColumn(bool bForTree = false)
        {
            // The focus column comes from the tree manager when bForTree is set and from the
            // segment manager otherwise; when the manager gives null, "tree.Species" is used, and
            // the editor is then opened in that cell.
            var fieldname = bForTree ? _treemanager.getFocusColumn() : _segmentmanager.getFocusColumn();
            fieldname = fieldname ?? "tree.Species";
           _gv.FocusedColumn = _gv.Columns[fieldname];
            _gv.ShowEditor();
        }

        protected override bool styleRows(GridView gv, RowCellStyleEventArgs e, int ndx, ComboTreeForEdits row)
        {
            // The order of checks sets priority. A mortality row ends red and a virtual non-grown
            // row gets virtual styling, and both stop there. Otherwise a grown segment turns green
            // and a count tree turns brown afterwards, so a count tree on a grown segment ends
            // brown.
            var color = row.GrownTree ? Color.Blue : Color.Black;
            colorRow(e, color);

            if (row.Mortality)
            {
                colorRow(e, Color.Red);
                return true;
            }

            var isVirtual = row.seg?.VirtualSegment ?? false;
            if (isVirtual && !row.GrownTree)
            {
                styleVirtualRows(gv, e);
                return true;
            }

            if (row.GrownSegment)
            {
                colorRow(e, Color.ForestGreen);
            }

            if (row.tree.IsCountTree)
            {
                colorRow(e, Color.Brown);
            }

            return true;
        }

        protected override bool styleCell(GridView gv, RowCellStyleEventArgs e, int ndx, ComboTreeForEdits row)
        {
            //Standard column colors
            //red - est.
            //lightgray - virtual 
            if (e.Column.FieldName.Equals("Comments"))
            {
                e.Appearance.ForeColor = Color.Red;
                return true;
            }

            // Rows of grown trees get only the Comments colour here; false is returned without
            // styling their other columns.
            if (row.GrownTree)
            {
                return false;
            }

            switch (e.Column.FieldName)
            {
                case "DisplayTreeHeight":
                    var height = row.tree?.TotalHeight;
                    var computeTH = row.t_computes?.ComputedHeight;
                    // Height turns red when no height was entered (null or not above 0) but a
                    // computed height exists, e.g. TotalHeight null and ComputedHeight 85 gives
                    // red; an entered height of 60 gives black.
                    e.Appearance.ForeColor = !(height > 0) && computeTH > 0 ? Color.Red : Color.Black;
                    break;
                case "t_computes.FP":
                case "tree.FP":
                    var treeFp = row.tree?.FormPoint;
                    var computeFp = row.t_computes.FP;
                    // Form point turns red when the computed value differs from the tree's own
                    // value, except on count trees; two null values count as equal and stay black.
                    e.Appearance.ForeColor = computeFp == treeFp || row.tree.IsCountTree ? Color.Black : Color.Red;
                    break;
                case "t_computes.FormFactor":
                case "tree.FormFactor":
                    var formFactor = row.tree?.FormFactor;
                    if (formFactor is null)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                    break;
                case "t_computes.TdfPercent":
                case "tree.TDF":
                    var parsed = BllCompute.ComputeTree.ParseTdf(e.CellValue?.ToString());
                    // TDF turns red only when the text parses as the Minus type; text that does
                    // not parse stays black.
                    e.Appearance.ForeColor = parsed != null && ((ParseCore.TdfType?)parsed?.Item1) == ParseCore.TdfType.Minus ? Color.Red : Color.Black;
                    break;
                default:
                    // Cells of virtual segments are grey, all other cells black.
                    e.Appearance.ForeColor = row.seg?.VirtualSegment ?? false ? Color.LightSlateGray : Color.Black;
                    break;
            }
            return true;
        }

        void _gv_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Rows with no current item, or with a segment that is not virtual, edit normally;
            // editing a virtual segment row is refused with a message and cancelled.
            var row = _binding.Current as ComboTreeForEdits;
            if (row == null)
            {
                return;
            }
            var isVirtual = row.seg?.VirtualSegment ?? false;
            if (!isVirtual)
            {
                return;
            }
            if (isVirtual)
            {
                XtraMessageBox.Show(_mainform.mainform, "Extra dash-dash segments are virtual and cannot be edited", "Invalid Edit", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            };
        }

        void _gv_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (_validateAndSaveOff)
            {
                return;
            }
            var gv = sender as GridView; // IMPORTANT
            // The new-item row is skipped; for any other row the tree is saved before the segment,
            // and only when either manager reports changes.
            if (gv.FocusedRowHandle == GridControl.NewItemRowHandle)
            {
                return;
            }

            var one8 = _idbh.getDb()._One8Handler;
            if (_treemanager.AnyChanges || _segmentmanager.AnyChanges)
            {
                _treemanager.Save(one8);
                _segmentmanager.Save(one8, _dbgrowth);
            }
        }

        void logEdit(int? row, string fieldname, object value)
        {
            logMsg($"START_EDIT. Row: {row}. Field: {fieldname}. Value: {value}");
        }

        void _gv_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (_validateAndSaveOff)
            {
                return;
            }
            // Errors and earlier Comments error marks are cleared first, so messages from the last
            // edit do not linger.
            _errors.Clear();
            ClearTreeErrors(_gv, "Comments");
            var fieldname = _gv.FocusedColumn.FieldName;
            var row = _gv.FocusedRowHandle;
            logEdit(row, fieldname, e.Value);

            var one8 = _idbh.getDb()._One8Handler;
            // On a grown segment, a field owned by the tree manager is rejected outright.
            if (_segmentmanager.IsGrown && _treemanager.IsMyEdit(fieldname))
            {
                e.Valid = false;
                logMsg("EXIT. ATTEMPT EDIT GROWN.");
                return;
            }

            // ValidatedEdits gives false when the field is not the tree's; null marks a failed
            // edit and true a successful one, which reaches postValidate as isError.
            var editTree = _treemanager.ValidatedEdits(one8, fieldname, e.Value, _errors);
            if (editTree != false)
            {
                postValidate(editTree == null, e, fieldname);
                logMsg("DONE. EDIT TREE.");
                return;
            }

            // Before segment validation the focused row's segment is prepared from its segment
            // number; if that added a database segment, it is bound onto the current row and the
            // flag is reset so the next edit does not bind it again.
            var segid = parseSegmentNumber();
            _segmentmanager.PrepSegmentData(_idbh.getDb(), segid);
            if (_segmentmanager.AddedDbSegment)
            {
                bindNewSegment();
            }
            _segmentmanager.AddedDbSegment = false;

            // Same three results as the tree edit; a segment edit also asks postValidate to delete
            // the segment when the edit left it empty.
            var editSeg = _segmentmanager.ValidatedEdits(one8, fieldname, e.Value, _errors, EditMode.TREE_EDIT);
            if (editSeg != false)
            {
                postValidate(editSeg == null, e, fieldname, true);
                logMsg($"DONE. EDIT SEGMENT: {segid}");
                return;
            }
            logMsg("EXIT. NO EDIT?");
        }

        void postValidate(bool isError, BaseContainerValidateEditorEventArgs e, string fieldname, bool bRemoveEmptySegments = false)
        {
            // When handleValidationErrors reports errors, nothing else runs.
            if (handleValidationErrors(isError, _errors, e))
            {
                return;
            }
            _validateAndSaveOff = true;
            if (bRemoveEmptySegments && _segmentmanager.IsEmptySegment())
            {
                removeSegment();
            }
            else
            {
                refreshComputed(e, fieldname);
            }
            _validateAndSaveOff = false;
        }

        void refreshComputed(BaseContainerValidateEditorEventArgs e, string fieldname)
        {
            // The resync is told the edit was handled when the tree manager has just added a new
            // tree; the editor value is passed only if it is a string, and any non-null result
            // replaces the value being committed.
            var handled = _treemanager.AddedNewTree == true;
            var refreshedValue = _vmRefresh.ResyncEdits(_idbh.getDb(), _treemanager, _segmentmanager, e.Value as string, handled, fieldname);
            if (refreshedValue == null)
            {
                return;
            }
            e.Value = refreshedValue;
        }

        void gridViewSegments_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
        {
            XtraMessageBox.Show(_mainform.mainform, e.ErrorText, "Invalid Edit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }

        int? parseSegmentNumber()
        {
            // Gives null when the focused row has no segment number value, otherwise the value
            // converted by parse_i.
            var cv = _gv.GetFocusedRowCellValue("seg.SegmentNumber");
            if (cv == null)
            {
                return null;
            }
            return Common.ConvertExtensions.parse_i(cv);
        }

        void bindNewSegment()
        {
            var newSeg = _segmentmanager._data;
            // The bound row gets fresh segment details built from the new segment's id and number,
            // with 1 used when the number is null.
            var data = MetaSegment.MakeNewSegmentDetails(newSeg.Id, newSeg.SegmentNumber ?? 1);

            (_binding.Current as ComboTreeForEdits).seg = data;
        }

        void unbindSegment()
        {
            (_binding.Current as ComboTreeForEdits).seg = null;
        }

        void removeSegment()
        {
            // The segment is captured before Clear and unbound from the row first; then it is
            // deleted, removed from the tree, the tree saved and refreshed, and the grid view
            // resynced for the deletion.
            var seg = _segmentmanager._data;
            _segmentmanager.Clear();
            unbindSegment();
            var one8 = _idbh.getDb()._One8Handler;

            _crudder.DeleteSegment(one8, seg);
            _treemanager.RemoveSegment(seg);
            _treemanager.Save(one8);
            _segmentmanager.AfterSave(one8);
            _treemanager.Refresh(one8);

            _vmRefresh.ResyncViewOnSegmentDeletes(_idbh.getDb(), _treemanager._compute as BllCompute.ComputeTree, _treemanager, true);
        }

        protected override bool canJump(string fieldname, bool wasEdited, bool hasData)
        {
            // BdFtPD always allows a jump; any other field allows one only when it was neither
            // edited nor holds data.
            if (fieldname == "seg.BdFtPD")
            {
                return true;
            }

            if (!wasEdited && !hasData)
            {
                return true;
            }
            return false;
        }

        protected override bool jumpAhead(string fieldname)
        {
            var name = MetaSegment.parseSegmentFieldname(fieldname);
            // Crown position fields jump to seg.SortCode; BdFtPD, SortCode and BdFtLD move down a
            // row with the editor open; other fields do not jump.
            switch (name)
            {
                case "CP":
                case "colCrownPositionDisplayCode":
                    _gv.FocusedColumn = _gv.Columns["seg.SortCode"];
                    return true;
                case "BdFtPD":
                case "SortCode":
                case "BdFtLD":
                    return moveDown(bMakeEditable: true);
            }
            return false;
        }

        protected override void addRow()
        {
            logMsg("ADD ROW. Adding");
            // A plot is created for the stand when none is current, since trees need one.
            var plotdta = _plotmanager._data;
            if (plotdta == null)
            {
                plotdta = MetaPlot.MakeNewDbPlot(_idbh.getDb()._One8Handler, _standmanager._data);
                _plotmanager.SetPlot(plotdta);
                logMsg("ADD ROW. Added Plot");
            }

            if (_treemanager._data == null)
            {
                _rm.Add("Add Tree");
                logMsg("ADD ROW. Tree.AddTree");
                return;
            }

            var manager = _manager as MetaSegment;
            // An empty current segment is not kept: while a new tree is already being added the
            // request is refused, otherwise the empty segment is deleted without confirmation and
            // a tree is added in its place.
            if (manager.IsEmptySegment())
            {
                if (_treemanager.AddedNewTree)
                {
                    MessageBox.Show("Already editing a new tree.");
                    logMsg("ADD ROW. Exit. Editing new.");
                    return;
                }
                manager.AddedNewSegment = false;
                _rm.Delete("Delete Segment", AskConfirm: false);
                _rm.Add("Add Tree");
                logMsg("ADD ROW. Segment.AddTree");
                return;
            }

            _rm.Add("Add Segment");
            logMsg("ADD ROW. Segment.AddSegment");
        }

        protected override void markRowChange(int rowHandle)
        {
            // While a new tree or segment is being added, the focus change promotes the
            // work-in-progress objects instead of loading the focused row.
            if (_treemanager.AddingNewTree || _segmentmanager.AddingNewSegment)
            {
                markNewSegmentRowChange(rowHandle);
                return;
            }
            markSegmentRowChange(rowHandle);
        }

        void markSegmentRowChange(int focusedrow)
        {
            var cArg = _binding.Current as ComboTreeForEdits;
            if (cArg == null)
            {
                return;
            }
            var one8 = _idbh.getDb()._One8Handler;
            // A segment that was added but left on a row change is removed as a ghost before the
            // focused row is loaded.
            if (_segmentmanager.AddedNewSegment)
            {
                _segmentmanager.RemoveGhostSegment(one8);
            }

            var treeId = cArg.tree?.TreeId;
            // Grown rows load their tree and segment through the growth handler; other rows load
            // them straight from the database.
            if (cArg.GrownTree)
            {
                _treemanager.SetGrownTree(treeId, _idbh.getDb(), _dbgrowth);
                var segid = cArg.seg?.Id;
                _segmentmanager.SetGrownSegment(segid, one8, _dbgrowth);
                logMsg($"ROW CHANGE. Changed to (grown) T:{treeId}; S:{segid}");
            }
            else
            {
                _treemanager.SetTree(treeId, _idbh.getDb());
                var segid = cArg.seg?.Id;
                _segmentmanager.SetSegment(segid, one8);
                logMsg($"ROW CHANGE. Changed to T:{treeId}; S:{segid}");
            }

            // The error messenger is focused only when the row has a segment id.
            if (cArg.seg?.Id != null)
            {
                _errorMessenger.SetFocus(treeId.Value, cArg.seg.Id);
            }
        }

        void markNewSegmentRowChange(int focusedrow)
        {
            // Each work-in-progress object is made current and then cleared, so it is used once.
            // When only a segment is being added, just the segment is promoted; a new tree is
            // promoted before its segment.
            if (!_treemanager.AddingNewTree)
            {
                _segmentmanager.SetNewSegment(_segmentmanager._wipNewSegment);
                _segmentmanager._wipNewSegment = null;
                logMsg("ROW CHANGE. Adding segment.");
                return;
            }

            _treemanager.SetNewTree(_treemanager._wipNewTree, _idbh.getDb());
            _segmentmanager.SetNewSegment(_segmentmanager._wipNewSegment);
            _treemanager._wipNewTree = null;
            _segmentmanager._wipNewSegment = null;

            logMsg("ROW CHANGE. Adding tree, segment.");
        }
    }
}
