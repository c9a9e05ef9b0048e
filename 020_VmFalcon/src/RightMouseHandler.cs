/*
 * Runs a DevExpress grid's right-click menu. Callers register captioned Add or Delete items, and
 * the popup handler swaps them into the row menu. A click then runs a fixed Add or Delete sequence
 * that calls the abstract and virtual hooks in a set order. Subclasses get the grid, binding
 * source, stand manager and database handler from the constructor. They fill in how rows are
 * prepared, created, sorted, located, deleted and refreshed. The database is fetched through the
 * handler on every access, so _dbh and _db reflect whatever getDb returns at that moment.
 */
using DbAccess;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UiForms;

namespace VmFalcon {
  public abstract class RightMouseHandler {
    protected GridView _gv;
    protected BindingSource _binding;
    IDbHandler _idbh;
    protected MetaStand _standmanager;
    protected DbHandler _dbh { get { return _idbh.getDb(); } }
    /// <summary>
    /// Null when getDb returns null, because the null-conditional stops before _One8Handler is
    /// read.
    /// </summary>
    protected ObneBex.One8Handler _db { get { return _idbh.getDb()?._One8Handler; } }

    /// <summary>
    /// Items built by AddMenuItem, kept in registration order; the same instances are handed to the
    /// grid on every popup.
    /// </summary>
    List<DXMenuItem> _menu = new List<DXMenuItem>();

    protected VmfEdit _edtr = new VmfEdit();
    protected BllCrud.Crudder _crudder = new BllCrud.Crudder();

    public RightMouseHandler(IDbHandler dbh, MetaStand standmanager, BindingSource binding, GridView gv) {
      _idbh = dbh;
      _standmanager = standmanager;
      _binding = binding;
      _gv = gv;
    }


    public enum RightMouseMenuAction { Add, Delete }

    /// <summary>
    /// Stored in each menu item's Tag so that one click handler can tell which caption and action
    /// were chosen.
    /// </summary>
    class rmMenuTag {
      public string caption;
      public RightMouseMenuAction action;
      public rmMenuTag(string c, RightMouseMenuAction a) { caption = c; action = a; }
    }
    public void AddMenuItem(string caption, RightMouseMenuAction axn) {
      DXMenuItem menuitem = new DXMenuItem(caption, RmMenuClicked);
      rmMenuTag tag = new rmMenuTag(caption, axn);
      menuitem.Tag = tag;
      _menu.Add(menuitem);
    }

    public void PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
      // Only right-clicks on a data row get the registered items; elsewhere the grid's own menu is
      // left untouched. The row menu is cleared first, so it shows only the registered items.
      if (e.HitInfo.InRow) {
        ((DXSubMenuItem)e.Menu).Items.Clear();
        foreach (var menuitem in _menu) {
          ((DXSubMenuItem)e.Menu).Items.Add(menuitem);
        }
      }

    }

    private void RmMenuClicked(object sender, EventArgs e) {
      var item = sender as DXMenuItem;
      // Clicks from anything other than a DXMenuItem carrying an rmMenuTag are ignored.
      if (item == null) return;
      rmMenuTag tag = item.Tag as rmMenuTag;
      if (tag == null) return;
      switch (tag.action) {
        case RightMouseMenuAction.Add:
          Add(tag.caption);
          break;
        case RightMouseMenuAction.Delete:
          // Deletes started from the menu always ask for confirmation.
          Delete(tag.caption, true);
          break;
        default:
          break;
      }

    }


    /// <summary>
    /// Add calls prepAdd, then doAdd for the name of the column to focus, then doSort. Delete calls
    /// prepDelete, getDeleteNext, getDeleteMarkers, then doDelete. The caption is passed to every
    /// hook so one subclass can serve several menu items.
    /// </summary>
    protected abstract bool prepAdd(string caption);
    protected abstract string doAdd(string caption);
    protected abstract void doSort(string caption);
    protected abstract bool? prepDelete(string caption);
    protected abstract int? getDeleteNext(string caption);
    protected abstract (int, int)? getDeleteMarkers(string caption);
    protected abstract void doDelete(string caption);


    protected virtual void doSave() {
      _standmanager.MarkEdited(_db);
      _db.Save();
      _standmanager.NeedsRecompute = true;
    }

    /// <summary>
    /// Together with getRefreshCount, names a run of rows to redraw after Add or Delete; by default
    /// nothing is refreshed.
    /// </summary>
    protected virtual int? getRefreshStartIndex(string caption) {
      return null;
    }

    protected virtual int getRefreshCount(string caption) {
      return 0;
    }
    

    public void Add(string caption) {
      // A false result stops the add before the grid gets a new row.
      if(!prepAdd(caption)) return;
      int oldTopRow = _gv.TopRowIndex;
      try {
        // If the grid refuses to start a new row, the add ends silently, before doAdd has changed
        // any data.
        _gv.AddNewRow();
      } catch(Exception) {
        return;
      }
      var focuscol = doAdd(caption);

      // The new row is committed before sorting, so doSort sees it in the data source.
      _gv.UpdateCurrentRow();
      doSort(caption);

      int? rrs = getRefreshStartIndex(caption);
      if(rrs != null) {
        var rowcount = getRefreshCount(caption);
        int rh = _gv.GetRowHandle(rrs.Value);
        // Row handles are taken as consecutive from the start index's handle; for example, start
        // index 4 with count 2 refreshes that handle and the next one.
        for(int i = 0; i < rowcount; i++) {
          _gv.RefreshRow(rh + i);
        }
      }

      _gv.ExpandAllGroups();
      // Restores the scroll position that adding the row and expanding the groups may have moved.
      _gv.TopRowIndex = oldTopRow;
      reframeView();

      _gv.FocusedColumn = _gv.Columns[focuscol];

      _gv.Focus();
      _gv.ShowEditor();
    }



    protected virtual void reframeView() {
    }

    public void Delete(string caption, bool AskConfirm = true) {
      if(AskConfirm && !UiForms.UiFormsMain.InvokeBasicOkCancel("Confirm Delete", "Proceed with delete?")) return;
      // Only a null result cancels; true and false both let the delete continue.
      if(prepDelete(caption) == null) return;

      var delnext = getDeleteNext(caption);

      // point focus to the next row up
      if(delnext != null) {
        // The index comes from the list as it was before deletion, so focus is moved before any
        // row disappears.
        int rh = _gv.GetRowHandle(delnext.Value);
        _gv.FocusedRowHandle = rh;
      }

      var markers = getDeleteMarkers(caption);
      if(markers != null) {
        int delcount = markers.Value.Item2;
        // Rows are deleted from the last marked row backwards. For example, start 4 and count 3
        // begins at the handle for index 6 and steps down two handles, so the rows still to be
        // deleted do not shift.
        int rowhandle = _gv.GetRowHandle(markers.Value.Item1 + delcount - 1);

        for(int i = delcount - 1; i >= 0; i--) {
          _gv.DeleteRow(rowhandle);
          rowhandle--;
        }
      }

      doDelete(caption);

      // Runs after doDelete, so the hook's database changes are persisted here.
      doSave();

      int? rrs = getRefreshStartIndex(caption);

      if(rrs != null) {
        int rowcount = getRefreshCount(caption);
        int rh = _gv.GetRowHandle(rrs.Value);

        for(int i = 0; i < rowcount; i++) {
          _gv.RefreshRow(rh + i);
        }
      }
      // Column totals are recomputed once the rows are gone.
      _gv.UpdateSummary();
    }

  }
}
