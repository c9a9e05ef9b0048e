/*
 * Tracks the stand input being edited for the current stand, which pairs a stand metric with a
 * tree DBH metric, along with pending-change and adding-new flags. Static helpers create new
 * metric and tree records and wrap them into a DataStandInput keyed by the tree record's id.
 * ValidateKey and ValidateEdits check input against the owning MetaStand's data; a successful edit
 * sets AnyChanges, and Save then flags the stand for recompute, saves and resets the flags.
 */
using BllCrud;
using BllEdit;
using BllRead;
using Common;
using DbAccess;
using Db_Two2;
using DTOs;
using ObneBex;
using UiForms;

namespace VmFalcon
{
  public class MetaStandInput
  {
    private Crudder _crudder = new Crudder();
    private VmfRead _rdr;
    private VmfEdit _edtr;
    private MetaStand _mstand;

    public MetaStandInput(MetaStand standmanager, VmfRead rdr)
    {
      _mstand = standmanager;
      _rdr = rdr;
      _edtr = new VmfEdit();
    }

    public int? _Id { get; private set; }
    public DataStandInput _data { get; private set; }

    public bool AnyChanges { get; set; }
    public bool AddingNew { get; set; }
    public DataStandInput _wipNew { get; set; }

    public bool SetData(int? id, One8Handler db)
    {
      // An unchanged or null id returns false and keeps the current data; unlike Clear, a null id
      // resets nothing.
      if (_Id == id) return false;
      if (!id.HasValue) return false;
      _Id = id;
      _data = _rdr.GetDataStandInput(db, id.Value);
      AddingNew = false;
      return true;
    }

    public bool SetNewData(DataStandInput dsi)
    {
      _data = dsi;
      // The id comes from the record, so an input built by MakeNewDataStandInput takes the tree
      // record's id.
      _Id = dsi.Id;
      AddingNew = false;
      return true;
    }

    public void Clear()
    {
      _Id = null;
      _data = null;
      _wipNew = null;
      AddingNew = false;
    }

    public void Reset()
    {
      Clear();
    }

    public bool AnyGrowth { get; set; }



    public void DeleteTree(One8Handler db, DataTreeDbhMetric td)
    {
      // A null tree record is ignored.
      if (td == null) return;
      _crudder.DeleteTreeDbhMetric(db, td, true, true);
    }

    public static DataStandMetric MakeNewDataStandMetrics(One8Handler db, DataStandMain stand, string SpeciesCode, int Age, string StatusCode)
    {
      var edtr = new VmfEdit();
      var dsm = edtr.edit.addStandMetrics(db, stand);
      // Species is looked up in the stand's project; if it is not found, StaticsSpeciesId stays
      // null while the code is still stored.
      var sp = edtr.edit.getSpecies(stand.DataProjectMain, SpeciesCode);
      dsm.SpcsAbrv = SpeciesCode;
      dsm.StaticsSpeciesId = sp?.StaticsSpeciesId;
      // Age is stored as a short, so the int argument is narrowed here.
      dsm.Age = (short)Age;
      dsm.Status = StatusCode;
      return dsm;
    }

    public static DataTreeDbhMetric MakeNewDataTreeDbhMetrics(One8Handler db, DataStandMetric dsm)
    {
      var edtr = new VmfEdit();
      return edtr.edit.addTreeDbhMetrics(dsm);
    }

    public static DataStandInput MakeNewDataStandInput(DataStandMetric _dsm, DataTreeDbhMetric _td)
    {
      // Both parts are required; if either is missing the result is null.
      if (_td == null || _dsm == null) return null;
      var dsi = new DataStandInput()
      {
        Id = _td.Id,
        dsm = _dsm,
        treedbh = _td
      };

      return dsi;
    }

    public int? Save(One8Handler db)
    {
      // As in MetaPlot, the stand is marked edited on every call, and only pending changes lead to
      // the recompute flag and the save.
      _mstand?.MarkEdited(db);
      if (AnyChanges)
      {
        if (_mstand != null) _mstand.NeedsRecompute = true;
        db.TrySaveDiscardErrors();
        _mstand.MarkEdited(db);
      }


      AddingNew = false;
      AnyChanges = false;
      return _data?.Id;
    }

    public bool ValidateKey(One8Handler db, string SpeciesCode, string StatusCode, int? Age, Errors errors = null)
    {
      // The key is checked for the current stand's id, which is null when the stand has no data
      // loaded.
      return _edtr.validStandInput.IsValidKey(db, _mstand._data?.Id, SpeciesCode, StatusCode, Age);
    }

    public (bool?, object)? ValidateEdits(One8Handler db, string fieldname, object val, Errors errors = null)
    {
      var ret = _edtr.validStandInput.ValidateEdits(_data, _mstand._data, db, fieldname, val, errors);

      // Only an Item1 of true marks changes; the result, which may be null, is returned to the
      // caller unchanged.
      if (ret?.Item1 == true) AnyChanges = true;
      return ret;
    }
  }
}
