/*
 * Tracks the plot selected under a stand: its id and data, whether edits are pending, and whether
 * a new plot is being or has been added. ValidateEdits sets AnyChanges on success; Save then flags
 * the owning MetaStand for recompute, saves through the handler and clears the flags.
 * MakeNewDbPlot builds a plot for a stand prefilled from that stand's most recent plot, and the
 * index helpers find plots in a combo data source.
 */
using DbAccess;
using Db_Two2;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using UiForms;
using BllRead;
using BllCompute;
using BllCrud;
using BllShadow;
using BllEdit;

namespace VmFalcon
{
  public class MetaPlot
  {
    private VmfRead _rdr;
    private VmfEdit _edtr;
    private MetaStand _mstand;

    public MetaPlot(MetaStand standmanager, VmfRead rdr)
    {
      _mstand = standmanager;
      _rdr = rdr;
      _edtr = new VmfEdit();
    }

    public int? _Id { get; private set; }
    public DataPlotMain _data { get; private set; }
    public bool AnyChanges { get; set;}
    public bool AddedNewPlot { get; set; }


    public bool AddingNewPlot { get; set; }
    public DataPlotMain _wipNewPlot { get; set; }


    public bool SetPlot(int? id, One8Handler db)
    {
      // An unchanged id returns false so callers can skip reloading; a null id clears _Id but
      // leaves the old _data in place.
      if(_Id==id ) return false;

      _Id = id;
      if(id.HasValue)
        _data = _rdr.GetPlot(db, id.Value);
      return true;
    }

    public bool SetPlot(DataPlotMain pPlot)
    {
      // Returns true only when the id changes; a null plot sets both _data and _Id to null.
      var ret = _Id == pPlot?.Id;
      _data = pPlot;
      _Id = pPlot?.Id;
      return !ret;
    }

    public bool SetNewPlot(DataPlotMain Plot)
    {
      _data = Plot;
      _Id = Plot.Id;
      AddingNewPlot = false;
      AddedNewPlot = true;
      return true;
    }

    public DataPlotMain GetEditablePlot(One8Handler db)
    {
      // With no id set, returns null and loads nothing; otherwise _data is replaced by a fresh
      // read from the handler's Plots set.
      if (!_Id.HasValue) return null;
      _data = db.Plots.GetOne(_Id.Value);
      return _data;
    }

    public void Clear()
    {
      _Id = null;
      _data = null;
      _wipNewPlot = null;
    }

    public static DataPlotMain MakeNewDbPlot(One8Handler db, DataStandMain stand)
    {
      if (stand == null) return null;
      var plot = new VmfEdit().edit.addPlot(stand);
      var lastPlot = db.Plots.ReadMostRecentPlot(stand.Id);
      DragDown.PrePopulate(plot, lastPlot);
      return plot;
    }

    public int? getPlotStartInDataSource(List<ComboPlot> ds, string PlotNumber)
    {
      var list = ds?.Select(x => x.dbplot.PlotNumber).ToList();
      // default for int? is null, returned when there is no data source; a plot number not in the
      // list yields -1 from IndexOf.
      if (list == null) return default;
      return list.IndexOf(PlotNumber);
    }

    public int? GetIndexOfNeighbourInDataSource(List<ComboPlot> ds, int PlotId)
    {
      // Example with four plots at indexes 0 to 3: an id at index 3 gives 2 and an id at index 1
      // gives 1; a single-entry list or an unknown id gives null.
      if (ds.Count == 1) return null;
      var cp = ds.FirstOrDefault(x => x.dbplot?.Id == PlotId);
      if (cp == null) return null;
      var index = ds.IndexOf(cp);
      return index == (ds.Count()) - 1 ? index - 1 : index;

    }




    

    public int? Save(One8Handler db)
    {
      // The stand is marked edited on every call; the recompute flag and the save happen only when
      // AnyChanges is set.
      _mstand?.MarkEdited(db);
      if (AnyChanges)
      {
        if(_mstand!=null)_mstand.NeedsRecompute = true;
        db.TrySaveDiscardErrors();
        _mstand.MarkEdited(db);
      }


      AnyChanges = false;
      AddedNewPlot = false;
      return _data?.Id;
    }

    public bool? ValidateEdits(One8Handler db, string fieldname, object val, Errors errors = null)
    {

      var r = _edtr.validPlot.ValidateEdits(_data, _mstand._data, db, fieldname, val, errors, false);
      // Only an explicit true marks changes; false or null leaves AnyChanges as it was.
      if (r == true)
        AnyChanges = true;
      return r;
    }
  }
}
