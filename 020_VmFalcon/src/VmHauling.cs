/*
 * Shows a stand's hauling costs in a grid. Each row starts as a copy of a class hauling-cost entry
 * from the current shadow table, and the stand's own saved rows overlay those copies as overrides.
 * InitHaulingSystem stores the controls, Init_Finalize wires the events, and then Load reads the
 * units and the stand; load() rebuilds the list, applies the overrides and rebinds the grid. An
 * edit that passes validation either adds the focused row as a new stand override or updates the
 * matching one, and is saved at once. Rows with a nonzero Id are overrides and are drawn red, and
 * the clear buttons delete one or all of them before reloading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BllCrud;
using Db_Two2;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static Common.ParseCore;
using static Common.Valids;
using static Common.ConvertExtensions;
using DbAccess;
using DevExpress.XtraEditors;
using ObneBex;
using Db_Two2_DataStandHaulingCost = Db_Two2.DataStandHaulingCost;
using RowCellStyleEventArgs = DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs;
using static Common.Errors;
using static Common.ErrorCategory;

namespace VmFalcon
{
  public class VmHauling
  {
    Crudder _crudder = new Crudder();
    GridView _gv;
    GridControl _gc;
    SimpleButton _btnClearRow;
    SimpleButton _btnClearAll;
    Form _mainform;
    BindingSource _binding;
    int _standid;
    int _shadowid;
    int _currentRowIndex = -1;    // Not -1 only when we are re-Init()ing an existing stand. 
    MetaStand _parent;

    IDbHandler _dbh;
    /// <summary>
    /// Resolved through the handler on every access, so it follows whatever database the handler
    /// currently holds; it is null when getDb returns null.
    /// </summary>
    One8Handler _db { get { return _dbh.getDb()?._One8Handler; } }

    List<DataStandHaulingCost> _source;
    List<StaticsUnitType> _units;

    DataStandMain _stand;

    // This _haulingOverrides table is populated by the data and presumes the user 
    // may make changes to override _source table data. All data is assumed good. 
    // To return to the _source data; this table is deleted via DB and cleared. 
    List<DataStandHaulingCost> _haulingOverrides = null;

    /// <summary>
    /// Must run before Init_Finalize and Load, since both use the controls, binding and handler
    /// stored here.
    /// </summary>
    public void InitHaulingSystem(Form mainform, MetaStand mStand, IDbHandler dbh, BindingSource binding, GridView gv, GridControl gc, SimpleButton btnClearRow, SimpleButton btnClearAll)
    {
      _mainform = mainform;
      _dbh = dbh;
      _binding = binding;
      _parent = mStand;
      _gv = gv;
      _gc = gc;
      _btnClearRow = btnClearRow;
      _btnClearAll = btnClearAll;
    }
    public void Init_Finalize()
    {
      _gv.OptionsNavigation.AutoMoveRowFocus = true;
      _gv.OptionsNavigation.EnterMoveNextColumn = true;

      _gc.ProcessGridKey += gc_ProcessGridKey;
      _gv.ValidatingEditor += gv_ValidatingEditor;
      _gv.CustomUnboundColumnData += gv_CustomUnboundColumnData;
      _gv.RowCellStyle += gv_RowCellStyle;
      _gv.FocusedRowChanged += gv_FocusedRowChanged;
      _btnClearRow.Click += btnClearRow_Click;
      _btnClearAll.Click += btnClearAll_Click;
    }


    #region ..::: ..:: :.. :.:: EVENT HANDLERS :.. ::.: :. ..:: :.. :::..

    /// <summary>
    /// Fills the unbound unit column by finding the unit whose Id matches the row's class hauling
    /// cost StaticsUnitTypeId and showing its Name; with no class entry or no matching unit the
    /// cell is left empty.
    /// </summary>
    protected void gv_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
      // Determined Unit Type is got from the ClassesHaulingCost
      if (!e.IsGetData) return;
      var row = e.Row as DataStandHaulingCost;
      if (row is null) return;

      var unit = _units.FirstOrDefault(x => x.Id == row.ClassesHaulingCost?.StaticsUnitTypeId);
      if (unit is null) return;
      e.Value = unit.Name;
    }
    void gv_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      var gv = sender as GridView;
      // Row handles are mapped back to the list index, so a sorted or filtered grid still colours
      // the row that matches the data.
      var rowix = gv.GetDataSourceRowIndex(e.RowHandle);
      if (rowix < 0) return;


      var table = _binding.DataSource as List<DataStandHaulingCost>;
      if (table is null) return;
      // Only rows given a stand override Id by applyOverrides, or saved by addItem, have a nonzero
      // Id; these show red and class defaults show black.
      var isOverride = table[rowix].Id != 0;

      e.Appearance.ForeColor = isOverride ? Color.Red : Color.Black;
    }
    void gv_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
      // The focused column's field name picks both the parser and the property to set. A valid
      // value is saved at once, which is why both clear buttons become enabled; an invalid one is
      // rejected by the editor.
      var member = ParseMemberName(_gv.FocusedColumn.FieldName);
      var result = validate(member, e.Value);
      if (result.Item1)
      {
        assignAndSave(member, result.Item2);
        _btnClearRow.Enabled = true;
        _btnClearAll.Enabled = true;
      }
      e.Valid = result.Item1;
    }
    (bool, object) validate(string member, object val)
    {
      // An empty entry is accepted as null, which clears the field. LoadUnloadHours is parsed as a
      // double and Hours, Minutes and RoundTripMiles as ints, and a value the parser returns null
      // for is rejected. Any other column is rejected outright.
      if (string.IsNullOrEmpty(val?.ToString())) return (true, null);

      switch (member)
      {
        case nameof(DataStandHaulingCost.LoadUnloadHours):
          var hours = parseValidDouble(val, null, null, member);
          return (hours != null, hours);

        case nameof(DataStandHaulingCost.Hours):
        case nameof(DataStandHaulingCost.Minutes):
        case nameof(DataStandHaulingCost.RoundTripMiles):
          var trip = parseValidInt(val, null, null, member);
          return (trip != null, trip);

        default:
          break;
      }
      return (false, val);
    }
    void assignAndSave(string member, object val)
    {
      if (!(_gv.GetFocusedRow() is DataStandHaulingCost row)) return;
      // A row with Id 0 is still a class default, so the grid row object itself is added to the
      // stand as a new override; otherwise the edit goes to the entry in _haulingOverrides with
      // the same Id.
      var target = row.Id == 0 ? addItem(row) : findItem(row);
      assignEdit(target, member, val);
      _db.Save();
    }
    void assignEdit(DataStandHaulingCost item, string member, object val)
    {
      switch (member)
      {
        case nameof(DataStandHaulingCost.LoadUnloadHours):
          // val is either null or the boxed value validate produced for this member, so each cast
          // matches that member's parser.
          item.LoadUnloadHours = (double?)val;
          return;
        case nameof(DataStandHaulingCost.Hours):
          item.Hours = val?.cvt_zs();
          return;
        case nameof(DataStandHaulingCost.Minutes):
          item.Minutes = val?.cvt_zs();
          return;
        case nameof(DataStandHaulingCost.RoundTripMiles):
          item.RoundTripMiles = (int?)val;
          return;
        default:
          break;
      }
    }
    DataStandHaulingCost findItem(DataStandHaulingCost row)
    {
      if (row is null) return null;
      if (_haulingOverrides is null) return null;
      // Overrides are matched by database Id; the result is null when nothing is loaded or no
      // entry matches.
      return _haulingOverrides.FirstOrDefault(x => x.Id == row.Id);
    }
    DataStandHaulingCost addItem(DataStandHaulingCost row)
    {
      // The current stand id is set before the add so the saved row belongs to this stand; the row
      // is then listed in _haulingOverrides, which findItem and both clear buttons search.
      row.DataStandMainId = _standid;
      _db.StandHaulings.Add(row);
      _db.Save();
      _haulingOverrides.Add(row);
      return row;
    }
    void clearAllItems()
    {
      // With no overrides loaded there is nothing to delete and no save is made.
      if (!(_haulingOverrides?.Count > 0)) return;
      _crudder.DeleteStandHauling(_db, _stand, null);
      _haulingOverrides.Clear();
      _db.Save();
    }
    void btnClearAll_Click(object sender, EventArgs e)
    {
      clearAllItems();
      // Reloading rebuilds the list from class defaults, so the cleared rows show their default
      // values again.
      load();
    }
    void btnClearRow_Click(object sender, EventArgs e)
    {
      // Only a row that has a stored override can be cleared; for a class default row no entry
      // matches and nothing happens.
      if (_gv.FocusedRowHandle == GridControl.InvalidRowHandle) return;
      if (!(_gv.GetFocusedRow() is DataStandHaulingCost row)) return;
      var item = _haulingOverrides?.FirstOrDefault(x => x.Id == row.Id);
      if (item is null) return;

      _crudder.DeleteStandHauling(_db, _stand, item);
      _haulingOverrides.Remove(item);
      _db.Save();
      load();
    }
    #endregion


    #region ..::: ..:: :.. :.:: INITIATION :.. ::.: :. ..:: :.. :::..

    public void ChangeTable(int ShadowId)
    {
      // This is ignored before a stand is loaded or when the shadow table is unchanged. Overrides
      // are matched by class hauling cost id, so switching tables deletes all of the stand's
      // overrides and drops the remembered row focus before reloading.
      if (_stand is null) return;
      if (ShadowId == _shadowid) return;
      _shadowid = ShadowId;
      clearAllItems();
      _currentRowIndex = -1;
      load();
    }

    public void Load(int StandId, int ShadowId)
    {
      _standid = StandId;
      _shadowid = ShadowId;

      // Unit types are read only once and are reused for later stands.
      if (!(_units?.Count > 0))
        _units = _db.UnitTypes.ReadAll().ToList();

      _stand = _db.Stands.GetOne(StandId);
      // With no such stand nothing is reloaded, and the grid keeps its previous rows.
      if (_stand is null) return;
      load();
    }

    void load()
    {
      // The order matters: overrides are copied into the fresh list before it is bound, and
      // _haulingOverrides is read before the Clear All state is set from it.
      _source = loadHaulingCostTable(_db, _shadowid);
      applyOverrides(_db, _source);
      tickleReload(_source);
      _btnClearAll.Enabled = _haulingOverrides?.Count > 0;
      // Refocuses the row remembered from before the reload, as long as it is still inside the new
      // list.
      if (_currentRowIndex >= 0 && _currentRowIndex < _source?.Count)
        _gv.FocusedRowHandle = _currentRowIndex;
    }

    List<DataStandHaulingCost> loadHaulingCostTable(One8Handler db, int ShadowId)
    {
      _shadowid = ShadowId;
      // One grid row is made for each class hauling cost entry of the shadow table, copying its
      // values. The new rows keep Id 0 and so count as defaults until applyOverrides marks them.
      var shadow = db.HaulingCosts.ShadowGet(ShadowId).ToList();
      var costs = new List<DataStandHaulingCost>();

      foreach (var ch in shadow)
      {
        var cost = new DataStandHaulingCost();
        // Put all fields from hauling fee into the hauling cost.
        cost.ClassesHaulingCost = ch;
        cost.ClassesHaulingCostId = ch.Id;
        cost.Hours = ch.Hours;
        cost.LoadUnloadHours = ch.LoadUnloadHours;
        cost.Minutes = ch.Minutes;
        cost.RoundTripMiles = ch.RoundTripMiles;
        costs.Add(cost);
      }
      return costs;
    }

    void applyOverrides(One8Handler db, List<DataStandHaulingCost> source)
    {
      // _haulingOverrides is rebuilt from the stand on every load. Each override is matched to a
      // default row by ClassesHaulingCostId, and its Id and values are copied over. For example,
      // an override with Id 40 for class entry 5 turns that row's Id from 0 to 40, so the row
      // draws red. Overrides whose class entry is not in the table are skipped.
      _haulingOverrides = _stand.DataStandHaulingCosts.ToList();
      if (!(_haulingOverrides?.Count > 0)) return;

      foreach (var over in _haulingOverrides)
      {
        var target = source.FirstOrDefault(x => x.ClassesHaulingCostId == over.ClassesHaulingCostId);
        if (target is null) continue;
        target.Id = over.Id;
        target.DataStandMainId = over.DataStandMainId;
        target.Hours = over.Hours;
        target.LoadUnloadHours = over.LoadUnloadHours;
        target.Minutes = over.Minutes;
        target.RoundTripMiles = over.RoundTripMiles;
      }
    }
    void tickleReload(List<DataStandHaulingCost> hauling)
    {
      // Clearing the binding can move the grid's focus, which runs gv_FocusedRowChanged and
      // overwrites _currentRowIndex; the saved value is put back so load can refocus the row.
      var change = _currentRowIndex;
      if (_binding?.Count > 0)
        _binding.Clear();
      // An empty list leaves the binding cleared, with no data source assigned.
      if (!(hauling?.Count > 0)) return;
      _binding.DataSource = hauling;

      _currentRowIndex = change;        // Keep it going, to allow again. ( No -1 issue. )
    }

    void gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      var valid = true;
      // New-item and invalid handles, or an empty list, give no row, so Clear Row is disabled.
      // Otherwise the handle is used as the list index, and Clear Row is enabled only when that
      // row has a stored override.
      if (e.FocusedRowHandle == GridControl.NewItemRowHandle) valid = false;
      if (e.FocusedRowHandle == GridControl.InvalidRowHandle) valid = false;

      _currentRowIndex = e.FocusedRowHandle;
      var binding = _binding.DataSource as List<DataStandHaulingCost>;
      if (!(binding?.Count > 0)) valid = false;
      var row = valid ? binding[e.FocusedRowHandle] : null;
      _btnClearRow.Enabled = findItem(row) != null;
    }

    #endregion


    #region ..::: ..:: :.. :.:: GRID KEY AUTO-TAB :.. ::.: :. ..:: :.. :::..

    void gc_ProcessGridKey(object sender, KeyEventArgs e)
    {
      // Tab on the last cell of the last row, or Shift+Tab on the first cell of the first row,
      // leaves the grid for the next or previous control on the form. Any other Tab is left to the
      // grid's own navigation.
      if (e.KeyCode != Keys.Tab) return;
      var grid = sender as GridControl;
      if (grid is null) return;
      var view = grid.FocusedView as GridView;

      // ProcessGridKey is required for the same reason as the LostFocus events are required, but in the grid control.
      var tabonly = e.Modifiers == Keys.None && view.IsLastRow && view.FocusedColumn.VisibleIndex == view.VisibleColumns.Count - 1;
      var shiftab = e.Modifiers == Keys.Shift && view.IsFirstRow && view.FocusedColumn.VisibleIndex == 0;
      if (!(tabonly || shiftab)) return;

      // An open editor is closed first, so the pending edit ends before focus leaves the grid.
      if (view.IsEditing) view.CloseEditor();
      _mainform.SelectNextControl(_mainform.ActiveControl, e.Modifiers == Keys.None, true, true, true);
      e.Handled = true;
    }

    #endregion
  }
}
