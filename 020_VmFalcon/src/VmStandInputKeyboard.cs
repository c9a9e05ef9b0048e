/*
 * Lets the user type per-species stand input rows (species, status, age and per-acre yield
 * metrics) into a grid. init wires grid events and a right-click row menu. Each cell edit goes
 * through gv_ValidatingEditor: the value is validated, written into the bound row, the stand is
 * marked as keyboard-sourced, gaps are filled from yield tables, totals are rebuilt from acreage,
 * and age or site index side effects are applied. A row without an Id collects species, status and
 * age first, then gets a database record; row validation saves, and arrow, Tab, Enter and Right
 * keys move between rows. The edit path shares _msiManager's AddingNew and AnyChanges flags and
 * _binding.Current.
 */
using BllCompute;
using BllEdit;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.Data;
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
using System.Linq;
using System.Windows.Forms;



namespace VmFalcon
{
    /// <summary>
    /// The rows are ComputesSpeciesSummary objects, one per species, status and age key; the grid
    /// columns bind to their properties and to their nested Metrics.
    /// </summary>
    public class VmStandInputKeyboard : VmStandInputBase<ComputesSpeciesSummary>
    {
        private ProcessYieldUpdates _yield = new ProcessYieldUpdates();
        /// <summary>
        /// Used only by postProcessSiteIndex, to record a site index for the stand and species.
        /// </summary>
        private Editor _edtr = new Editor();
        /// <summary>
        /// Built in init, so init must run before editprep or addRow. Besides the row context menu,
        /// it also adds new rows through Add("Add Row").
        /// </summary>
        private RmStandKbInput _kbRightMenu;
        /// <summary>
        /// base.init runs first so that _gv, _binding and the managers exist before handlers are
        /// attached. Calling init twice attaches every handler twice. sync is only passed on to the
        /// menu.
        /// </summary>
        public void init(IMainform mainform, IDbHandler dbh, OptionsCompute options,
            MetaStand StandManager, BindingSource binding, GridView gv,
            VmfSummarize summarizer, VmfCompute computer, MetaStandInput msimanager, ISync sync)
        {
            base.init(mainform, dbh, options, StandManager, binding, gv, summarizer, computer, msimanager);
            _gv.ValidateRow += this.gv_ValidateRow;
            _gv.ValidatingEditor += this.gv_ValidatingEditor;
            _gv.KeyDown += this.gv_KeyDown;
            _gv.PopupMenuShowing += this.gv_PopupMenuShowing;
            // Created after base.init because it takes the _binding and _gv that base.init
            // assigns.
            _kbRightMenu = new RmStandKbInput(dbh, StandManager, _binding, _gv, msimanager, sync);
            _kbRightMenu.Init();
        }
        private void gv_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only row menus are forwarded; column, footer and other menus keep the grid's default
            // behaviour.
            if (e.MenuType == GridMenuType.Row)
                _kbRightMenu.PopupMenuShowing(sender, e);
        }
        protected override void gv_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            if (!this.Enabled)
                return;
            // The summarizer fills the footer once, at the Finalize step, from the InputSummaries
            // that getData prepared.
            if (e.SummaryProcess != CustomSummaryProcess.Finalize)
                return;
                    _summarizer.AssignInputSummary(e);
        }
        protected override string getReadonlymessage()
        {
            return null;
        }
        protected override List<ComputesSpeciesSummary> getData(One8Handler db)
        {
            // summary is null when there is no computed stand. Footers are built only when at
            // least one row exists; otherwise InputSummaries is reset to null so no stale footer
            // survives a reload.
            var summary = GetComputedStand()?.GetComputedStandInput(db, false);
            _summarizer.InputSummaries = (summary?.Count > 0) ? _computer.GetSpeciesFootersForStand(summary) : null;
            return summary;
        }
        public override void load()
        {
            if (!this.Enabled)
                    return;
                // Replaces a null or empty _data with a fresh empty list, so the base load binds
                // to a list and never to null.
                if (!(_data?.Count > 0))
                    _data = new List<ComputesSpeciesSummary>();
            base.load();
        }
        private List<ComputesSpeciesSummary> getKeyboardStandInput(One8Handler db, int StandId)
        {
            return _standManager.GetCompute(_dbh.getDb())?.GetComputedStandInput(_dbh.getDb()._One8Handler, false);
        }

        /// <summary>
        /// The empty body replaces the base handler, so this class never cancels the opening of a
        /// cell editor.
        /// </summary>
        protected override void gv_ShowingEditor(object sender, CancelEventArgs e)
        {
        }
        public override void editprep(One8Handler db, int StandId)
        {
            base.editprep(db, StandId);
            // A stand that already has rows is left as loaded; an empty one gets a single blank
            // row, ready for typing.
            if (_data?.Count > 0)
                return;
            this.addRow();
        }
        public override void gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Events from other views, a disabled model, or focus on the grid's new-item row are
            // ignored. Any other focus change loads that row into _msiManager.
            var g = sender as GridView;
            if (g == null)
                return;
            if (g != _gv)
                return;
            if (!this.Enabled)
                return;
            if (e.FocusedRowHandle == GridControl.NewItemRowHandle)
                return;
            markRowChange(e.FocusedRowHandle);
        }
        private void markRowChange(int focusedrow)
        {
            // Reads _binding.Current rather than the handle it is given. No current row clears the
            // manager. A row with a null Id is unsaved, so AddingNew routes its edits through
            // processNewRow. Any other row is loaded by Id.
            var row = _binding.Current as ComputesSpeciesSummary;
            if (row == null)
            {
                _msiManager.Clear();
                ErrorHandler.LogMessage("Underlying null. Switching to new row in StandInput");
                return;
            }
            if (row.Id == null)
            {
                _msiManager.Clear();
                _msiManager.AddingNew = true;
                return;
            }
            _msiManager.SetData(row.Id, _db);
        }
        private void addRow()
        {
            _kbRightMenu.Add("Add Row");
        }
        private void gv_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Cleared on every edit, so GetFirstMessage only reports errors from this edit.
            _errors.Clear();
            var columnname = _gv.FocusedColumn.FieldName;
            // The bare names tested below, such as SiteIndex, are compared with this result, while
            // the columns themselves are named like Metrics.SiteIndex.
            var field = ParseCore.ParseMemberName(columnname);
            var irow = _gv.FocusedRowHandle;
            var row = _gv.GetFocusedRow() as ComputesSpeciesSummary;
            if (row == null)
                return;

            string error = validate(field, columnname, e, row);
            // When handleError reports an error, nothing below runs and the row is left unchanged.
            if (handleError(e, error))
                return;
            assertStandSource();
            manuallyUpdateUnderlying(field, e.Value, row);

            // The yield-table fill only runs for a non-empty value, so clearing a cell never
            // triggers it.
            if (!string.IsNullOrEmpty(e.Value?.ToString()))
                processForYieldMagic(row);

            // Totals are rebuilt on every accepted edit, including a cleared one.
            processDependentValues(row);
            postProcessValues(field, e, row);
        }
        private string validate(string field, string columnname, BaseContainerValidateEditorEventArgs e, ComputesSpeciesSummary row)
        {
            // On an unsaved row the key fields come first. Once they form a new key the record
            // exists, and focus jumps straight to the site index editor.
            if (_msiManager.AddingNew)
            {
                var (wasValidated, validationError) = processNewRow(field, e.Value, row, e);
                if (wasValidated)
                {
                    _msiManager.AnyChanges = true;
                    setNextColumn("Metrics.SiteIndex");
                }
                return validationError;
            }

            // Uniqueness is checked on the key as it will be after the edit. Example: on row (DF,
            // L, 40), changing Age to 50 checks (DF, L, 50).
            if (field.Equals("SpeciesCode") || field.Equals("Age") || field.Equals("StatusCode"))
            {
                var (SpeciesCode, Age, StatusCode) = parseKeys(field, e.Value, row);
                if (!_msiManager.ValidateKey(_db, SpeciesCode, StatusCode, Age))
                    return $"Species, Status, Age ({SpeciesCode}, {StatusCode}, {Age}) combination already exists";
            }
            // A null result means rejection, and the first collected message is returned. When
            // Item1 is true, Item2 replaces e.Value, so the editor commits the adjusted value.
            var newval = _msiManager.ValidateEdits(_db, columnname, e.Value, _errors);
            if (newval == null)
                return _errors.GetFirstMessage();
            if (newval?.Item1 == true)
                e.Value = newval?.Item2;
            return null;
        }
        private (string, int?, string) parseKeys(string field, object val, ComputesSpeciesSummary row)
        {
            // The field being edited takes the typed value, trimmed and upper-cased for codes; the
            // other two key parts come from the row.
            var SpeciesCode = (field.Equals("SpeciesCode")) ? val?.ToString().Trim().ToUpper() : row.SpeciesCode;
            var Age = ((field.Equals("Age"))) ? val.parse_i() : row.Age;
            var StatusCode = (field.Equals("StatusCode")) ? val?.ToString().Trim().ToUpper() : row.StatusCode;
            return (SpeciesCode, Age, StatusCode);
        }
        private void gv_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            var g = ((GridView)sender);
            // Saving happens on every row validation except on the new-item row.
            if (g.FocusedRowHandle == GridControl.NewItemRowHandle) // New record is about to be created!
                return;
            doSave();
        }

        private void assertStandSource()
        {
            // Only the first keyboard edit on a stand from another source changes it: the source
            // code is set to "KB", saved, and the stand view refreshed.
            if (IsKeyboardSource())
                return;
            _standManager._data.ZZv2d2_StandSourceCode = "KB";
            _db.Save();
            _standManager.RefreshView(_db);
        }
        private bool processForYieldMagic(ComputesSpeciesSummary row)
        {
            var stand = _standManager.GetCompute(_dbh.getDb());
            var species = row.SpeciesCode;
            // A null result means the yield tables gave nothing, and neither the row nor the
            // underlying record is touched.
            var ret = stand.ComputeFromYieldTables(_db, row.Metrics, row.SpeciesCode);
            if (ret == null)
                return false;
            var m = ret?.Item1;
            _msiManager.AnyChanges = true;
            var u = _msiManager._data.treedbh;
            // Positive yield values take priority for Dbh. Bapa is derived from dbh and the yield
            // StandTpa when the yield gives none, and an existing positive Bapa on the record is
            // kept.
            var dbh = (m.Dbh > 0) ? (double?)m.Dbh : u.Dbh;
            var BAPA = (m.Bapa > 0) ? m.Bapa : ComputeCore.ComputeBapaFromPerAcreMetrics((float?)dbh, m.StandTpa);
            u.Bapa = (u.Bapa > 0) ? u.Bapa : BAPA;
            // Volumes, stocking and Tpa are overwritten by the yield values, unlike Dbh and Bapa.
            u.GrossBdFtPa = m.GrossBdFtPa;
            u.GrossCuFtPa = m.GrossCuFtPa;
            u.NetBdFtPa = m.BdFtPa;
            u.NetCuFtPa = m.CuFtPa;
            u.Stocking = m.Stocking;
            u.Tpa = m.StandTpa;
            // Uses the Bapa merged just above and the Tpa just assigned. An existing positive Dbh
            // still wins.
            var DBH = (m.Dbh > 0) ? m.Dbh : ComputeCore.ComputeDbhFromPerAcreMetrics((float?)u.Bapa, (float?)u.Tpa);
            u.Dbh = (u.Dbh > 0) ? u.Dbh : DBH;

            // Copies the merged record back into the grid row, so both show the same numbers.
            var rm = row.Metrics;
            rm.Dbh = (float?)u.Dbh;
            rm.Bapa = (float?)u.Bapa;
            rm.GrossBdFtPa = (float?)u.GrossBdFtPa;
            rm.GrossCuFtPa = (float?)u.GrossCuFtPa;
            rm.BdFtPa = (float?)u.NetBdFtPa;
            rm.CuFtPa = (float?)u.NetCuFtPa;
            rm.Stocking = (float?)u.Stocking;
            rm.StandTpa = (float?)u.Tpa;
            return true;
        }
        private bool manuallyUpdateUnderlying(string field, object obj, ComputesSpeciesSummary row)
        {
            // Alternate spellings map to the same member. An unknown field returns false and
            // leaves the row untouched.
            switch (field)
            {
                case "SpeciesCode":
                case "Species":
                    row.SpeciesCode = obj?.ToString()?.Trim()?.ToUpper();
                    break;
                case "Status":
                case "StatusCode":
                    row.StatusCode = obj?.ToString()?.Trim()?.ToUpper();
                    break;
                case "Age":
                    row.Age = obj?.parse_i();
                    break;
                case "SiteIndex":
                    row.Metrics.SiteIndex = obj?.parse_i();
                    break;
                case "Bapa":
                    row.Metrics.Bapa = obj?.parse_f();
                    break;
                case "Dbh":
                    row.Metrics.Dbh = obj?.parse_f();
                    break;
                case "GrossBdFtPa":
                    row.Metrics.GrossBdFtPa = obj?.parse_f();
                    break;
                case "GrossCuFtPa":
                    row.Metrics.GrossCuFtPa = obj?.parse_f();
                    break;
                case "BdFtPa":
                case "NetBdFtPa":
                    row.Metrics.BdFtPa = obj?.parse_f();
                    break;
                case "CuFtPa":
                case "NetCuFtPa":
                    row.Metrics.CuFtPa = obj?.parse_f();
                    break;
                case "Stocking":
                    row.Metrics.Stocking = obj?.parse_f();
                    break;
                case "Height":
                    row.Metrics.Height = obj?.parse_f();
                    break;
                case "StandTpa":
                    row.Metrics.StandTpa = obj?.parse_f();
                    break;
                case "Lpa":
                    row.Metrics.Lpa = obj?.parse_f();
                    break;
                default:
                    return false;
            }
            return true;
        }

        private void processDependentValues(ComputesSpeciesSummary row)
        {
            var m = row.Metrics;
            // Proofed acres are preferred, with the stand's acreage as the fallback. With no
            // positive acreage the totals are left as they were.
            var pf = _standManager.GetCompute(_dbh.getDb())?.StandMetrics?. ProofedAcres;

            if (pf == null || pf <= 0)
                pf = BllCompute.ComputeStand.GetStandAcreage(_standManager._data);

            if (pf == null || pf <= 0)
                return;
            // Total CCF and MBF come from the per-acre cubic and board-foot values multiplied out
            // over pf acres.
            m.SetTotalCcf(ComputeCore.ComputeCcf(m.CuFtPa, pf));
            m.SetTotalMbf(ComputeCore.ComputeMbf(m.BdFtPa, pf));
        }
        private object postProcessValues(string field, BaseContainerValidateEditorEventArgs e, ComputesSpeciesSummary row)
        {
            switch (field)
            {
                // Upper-cases the committed editor value so the cell matches the code already
                // stored on the row.
                case "SpeciesCode":
                case "StatusCode":
                    e.Value = e.Value?.ToString()?.ToUpper();
                    break;
                case "Age":
                    postProcessAge(row);
                    return null;
                case "SiteIndex":
                    postProcessSiteIndex(row);
                    return null;
            }
            return null;
        }
        private void postProcessAge(ComputesSpeciesSummary row)
        {
            var current = _binding.Current as ComputesSpeciesSummary;
            var start = _standManager._data?.DateOfStandData;
            // Birth year is the stand data date minus the age; age 40 gives a date 40 years
            // earlier, and a null age counts as 0. With no stand date, BirthYear becomes null. It
            // reads _binding.Current, not row.
            var birthyear = (start == null) ? null : start?.AddYears(-(current.Age ?? 0));
            current.BirthYear = birthyear;
        }
        private void postProcessSiteIndex(ComputesSpeciesSummary row)
        {
            // Only a non-null site index is recorded, for this stand and the row's species.
            if (row.Metrics.SiteIndex == null)
                return;
            _edtr.addIfSiteIndex(_db, _standManager._data, (int)row.Metrics.SiteIndex, row.SpeciesCode);
        }
        private void setNextColumn(string columnname)
        {
            // Focuses the named column and opens its editor, so typing continues there.
            _gv.FocusedColumn = _gv.Columns[columnname];
            _gv.ShowEditor();
        }

        private (bool, string) processNewRow(string field, object val, ComputesSpeciesSummary row, BaseContainerValidateEditorEventArgs e)
        {
            // Until the key exists, edits to any non-key field are rejected with this message.
            if (!(field.Equals("SpeciesCode") || field.Equals("Age") || field.Equals("StatusCode")))
                return (false, "Define Species and Age before editing other fields");

            var (SpeciesCode, Age, StatusCode) = parseKeys(field, val, row);
            // With species or age still missing, the edit is accepted with no error and no record
            // is created; status may stay null.
            if (SpeciesCode == null || Age == null)
                return (false, null);

            if (!_msiManager.ValidateKey(_db, SpeciesCode, StatusCode, Age))
                return (false, $"Combination Species, Status, Age ({SpeciesCode}, {StatusCode}, {Age}) already exists");

            var newDbItem = createNewDbItem(SpeciesCode, StatusCode, (int)Age);
            _msiManager.SetNewData(newDbItem);
            return (true, null);
        }
        private DataStandInput createNewDbItem(string SpeciesCode, string StatusCode, int age)
        {
            // Creates the stand metrics record and then the tree-dbh record built from it, saving
            // after each. The grid row takes the tree-dbh Id, so later focus changes load it with
            // SetData instead of treating it as new.
            var stand = _standManager._data;
            var smcache = MetaStandInput.MakeNewDataStandMetrics(_db, stand, SpeciesCode, age, StatusCode);
            doSave();
            var tdm = MetaStandInput.MakeNewDataTreeDbhMetrics(_db, smcache);
            _msiManager.AnyChanges = true;
            doSave();

            var cur = _binding.Current as ComputesSpeciesSummary;
            cur.Id = tdm.Id;
            cur.SpeciesCode = SpeciesCode;
            cur.StatusCode = StatusCode;
            cur.Age = age;
            // The species is matched by abbreviation among the project species. If nothing
            // matches, spid is null and the site index lookup runs with a null species id.
            var ct = _standManager.Parent._compute.GetCurrentProjectSpecies(_db).FirstOrDefault(x => x.SpcsAbrv == SpeciesCode);
            var spid = ct?.StaticsSpeciesId;

            // The site index comes from the stand's species-to-site-index map; if there is no
            // mapping, SiteIndex stays null.
            var m = _db.SiteIndexMap.ReadOne(x => (x.StaticsSpeciesId == spid) && (x.DataStandMainId == stand.Id));
            var si = (m?.DataStandSiteIndexId == null) ? null : _db.SiteIndexes.ReadOne((int)m?.DataStandSiteIndexId);
            tdm.SiteIndex = si?.SiteIndex;
            // Replaces the row's metrics with a fresh set that holds only the key, species id and
            // site index.
            cur.Metrics = new CoreMetrics();
            cur.Metrics.Age = (int)cur.Age;
            cur.Metrics.SpeciesCode = cur.SpeciesCode;
            cur.Metrics.StatusCode = cur.StatusCode;
            cur.Metrics.spid = spid;
            cur.Metrics.SiteIndex = si?.SiteIndex;
            return MetaStandInput.MakeNewDataStandInput(smcache, tdm);
        }
        private void gv_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down are always marked handled. Tab, Enter and Right are handled only when
            // movePositionally moves the row; otherwise the grid does its normal column move.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    e.Handled = moveUp();
                    return;
                case Keys.Down:
                    e.Handled = moveDown();
                    return;
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Right:
                    e.Handled = movePositionally();
                    return;
            }
        }
        private bool movePositionally()
        {
            // Returns true only when the focused column is Metrics.BdFtPa. That moves down and
            // back to the species column; from any other column the key is left to the grid.
            var fieldname = _gv.FocusedColumn.FieldName;
            if (!isMoveAllowed(fieldname, "Metrics.BdFtPa"))
                return false;
            var field = ParseCore.ParseMemberName(fieldname);
            return (field == "BdFtPa") ? moveDown(true) : false;
        }
        private bool isMoveAllowed(string fieldname, string lastcol)
        {
            if (fieldname == lastcol)
                return true;
            if (!string.IsNullOrEmpty(_gv.ActiveEditor?.Text))
                return false;
            if (_gv.GetFocusedRowCellValue(fieldname) != null)
                return false;
            return true;
        }
        private bool moveUp()
        {
            // A failed form validation still marks the key handled, so focus stays on the row
            // being edited. On the first row, nothing moves.
            if (!_mainform.Validate())
                return true;
            if (_binding.Position != 0)
                this.doMove(-1);
            return true;
        }
        private bool moveDown(bool bMoveToFirstColumn=false)
        {
            if (!_mainform.Validate())
                return true;
            // On the last row, Down adds a new row instead of moving.
            if (_binding.Position == _binding.Count - 1)
            {
                addRow();
            }
            else
                this.doMove(1, bMoveToFirstColumn);
            return true;
        }
        private void doMove(int increment, bool bMoveToFirstColumn = false)
        {
            // Works in visible indexes so that group rows can be stepped over. Example: from index
            // 3 moving down, if index 4 is a group row, the loop goes on to 5.
            var position = _gv.GetVisibleIndex(_gv.FocusedRowHandle);
            var newpos = position + increment;
            var irow = _gv.GetVisibleRowHandle(newpos);
            while (_gv.IsGroupRow(irow) && (newpos > 0))
            {
                newpos += increment;
                irow = _gv.GetVisibleRowHandle(newpos);
            }
            // If the walk still ends on a group row, focus stays where it is.
            if (_gv.IsGroupRow(irow))
            {
                return;
            }
            try
            {
                // If setting the focused row throws, the exception is swallowed and the focus is
                // left unchanged.
                _gv.FocusedRowHandle = irow;
            }
            catch (Exception)
            {
                return;
            }
            if (bMoveToFirstColumn)
                setStartColumn();
        }
        private void setStartColumn()
        {
            // Returns to the species column and opens its editor, so the next row starts at its
            // first key field.
            _gv.FocusedColumn = _gv.Columns["SpeciesCode"];
            _gv.ShowEditor();
        }

    }
}
