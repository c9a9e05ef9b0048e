/*
 * Specializes the right-click handler for a grid of ComboPlot rows, offering Add Plot and Delete
 * Plot once Init has registered them. An add creates and saves a database plot under the current
 * stand, attaches it to the grid's new row, and re-sorts the list by plot number. A delete records
 * the current plot's row position in prepDelete; the later hooks read it back from fields, and
 * doDelete then removes the plot from the database and from its stand.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VmFalcon {
  public class RmPlots : RightMouseHandler {
    MetaPlot _plotmanager;
    public RmPlots(
      DbAccess.IDbHandler dbh
      , MetaStand standmanager
      , BindingSource binding
      , GridView gv
      , MetaPlot plotmanager) : base(dbh, standmanager, binding, gv) {
      _plotmanager = plotmanager;
    }
    public void Init() {
      AddMenuItem("Add Plot", RightMouseMenuAction.Add);
      AddMenuItem("Delete Plot", RightMouseMenuAction.Delete);
    }

    /// <summary>
    /// Plot that was current before the add; it is captured in prepAdd because the new row changes
    /// what is current.
    /// </summary>
    Db_Two2.DataPlotMain _old_Plot;

    protected override bool prepAdd(string caption) {
      _old_Plot = _plotmanager._data;
      return true;
    }



    protected override string doAdd(string caption) {
      _plotmanager.AnyChanges = true;
      _plotmanager.AddingNewPlot = true;
      // The new plot goes under the stand of the previously current plot, falling back to the
      // stand manager's stand when no plot was current.
      Db_Two2.DataStandMain sm = _old_Plot?.DataStandMain ?? _standmanager._data;

      var plot = MetaPlot.MakeNewDbPlot(_db, sm);
      // Saved at once, so the new plot is stored before the grid row points at it.
      this.doSave();
      _plotmanager._wipNewPlot = plot;
      var plotnum = plot.PlotNumber;
      // Current is the row the grid just created through AddNewRow.
      var bindrow = _binding.Current as ComboPlot;
      bindrow.dbplot = plot;
      bindrow.p_computes = new DTOs.ComputesPlotRecord();
      bindrow.rdplot = new DTOs.ReadPlotDetails();
      // Returned as the name of the grid column to focus, not as a plot value.
      return "plot.PlotNumber";
    }

    int _delstart;
    int _delcount;
    int? _delnext;
    Db_Two2.DataPlotMain _delplot;
    protected override bool? prepDelete(string caption) {
      var ds = _binding.DataSource as List<ComboPlot>;
      if(ds == null) return null;


      var id = _plotmanager._Id;
      var plotrow = ds.FirstOrDefault(x => x.dbplot?.Id == id);
      if(plotrow == null) return null;
      _delstart = ds.IndexOf(plotrow);
      _delcount = 1;
      // Next focus is none when this is the only row, the row below when deleting the first row,
      // and otherwise the row above; for example, deleting index 3 focuses index 2.
      _delnext = ds.Count == 1 ? (int?)null : ((_delstart == 0) ? 1 : _delstart - 1);
      _delplot = _plotmanager._data;
      return true;
    }

    protected override (int, int)? getDeleteMarkers(string caption) {

      return (_delstart, _delcount);
    }

    protected override int? getDeleteNext(string caption) {
      return _delnext;
    }

    protected override void doDelete(string caption) {
      _plotmanager.AnyChanges = true;
      // The stand is read before DeletePlot so the plot can still be taken out of that stand's
      // collection afterwards.
      var dataplotmain = _delplot.DataStandMain;
      _crudder.DeletePlot(this._db, _delplot, false);
      dataplotmain.DataPlotMains.Remove(_delplot);
    }

    protected override int? getRefreshStartIndex(string caption) {
      // After an add no rows are redrawn; after a delete, one row starting at the current plot's
      // position is refreshed.
      switch(caption) {
        case "Add Plot":
          return null;
        case "Delete Plot":
          return getPlotStart();
        default:
          return null;
      }
      
    }

    private int? getPlotStart() {
      var ds = _binding.DataSource as List<ComboPlot>;
      if(ds == null) return null;

      var plotnum = _plotmanager?._data?.PlotNumber;
      return _plotmanager?.getPlotStartInDataSource(ds, plotnum);
    }

    protected override int getRefreshCount(string caption) {
      switch(caption) {
        case "Delete Plot":
          return 1;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Rebinding to a newly sorted list keeps plots in PlotNumber order after an add; the focus
    /// goes to the new plot's row, which the rebind leaves at the old row index.
    /// </summary>
    protected override void doSort(string caption) {
      var ds = _binding.DataSource as List<ComboPlot>;

      if(ds != null) {
        _binding.DataSource = ds.OrderBy(x => x.dbplot.PlotNumber).ToList();
        // The new plot's row is found by reference to the _wipNewPlot set in doAdd.
        _gv.FocusedRowHandle = _gv.GetRowHandle(((List<ComboPlot>)_binding.DataSource).FindIndex(x => x.dbplot == _plotmanager._wipNewPlot));

      }
    }


  }
}
