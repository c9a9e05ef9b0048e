/*
 * Holds the open project: its id, the project data read through VmfRead, and a ComputeProject that
 * carries computed results and the growth setting. SetProject loads both, releasing any earlier
 * ComputeProject before building a new one, and ReloadDbData rereads the data and hands it to the
 * existing compute object. Stand views are read for the project, merged with computed values and
 * then sorted. Before closing, empty plots can be shown to the user, who may remove them, ignore
 * them or cancel.
 */
using System.Collections.Generic;
using BllCompute;
using BllRead;
using Common;
using DbAccess;
using Db_Two2;
using DTOs;
using ObneBex;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BllCrud;
using DevExCommon;
using UiForms;
using BllSummarize;

namespace VmFalcon
{
  public class MetaProject
  {
    private VmfRead _rdr;
    private VmfCompute _cpt;
    private VmfSummarize _smr;
    private Dictionary<int, double> _StatisticsTables;
    private bool _isGrowthEnabled;

    public MetaProject(VmfRead rdr, VmfCompute cpt, VmfSummarize smr, Dictionary<int, double> StatisticsTables, bool IsGrowthEnabled)
    {
      _rdr = rdr;
      _cpt = cpt;
      _smr = smr;
      _StatisticsTables = StatisticsTables;
      _isGrowthEnabled = IsGrowthEnabled;
    }

    public int? _Id { get; private set; }
    public DataProjectMain _data { get; private set; }
    public ComputeProject _compute { get; private set; }

    public bool NeedsFullRefresh { get; set; }

    public bool IsGrowthEnabled
    {
      get { return _isGrowthEnabled; }
      set
      {
        // Keeps an existing ComputeProject in step; a new one takes the stored value when
        // setCurrentProject builds it.
        if (_compute != null) _compute.GrowthEnabled = value;
        _isGrowthEnabled = value;
      }
    }

    public bool SetProject(int? id, One8Handler db, OptionsReport rptOptions, bool bForceRefresh = false)
    {
      if(!bForceRefresh)
      {
        // An unchanged id returns false without rereading unless bForceRefresh is set.
        if(_Id == id) return false;        
      }  
      _Id = id;
      // A null id sets both _data and _compute to null.
      _data = id.HasValue ? _rdr.ReadProject(db, id.Value) : null;
      _compute = id.HasValue ? setCurrentProject(db, id.Value, rptOptions) : null;
      return true;
    }

    public bool CanCloseProject(One8Handler one8, OptionsUi options)
    {
      return processEmptyPlots(one8, options);
    }

    private bool processEmptyPlots(One8Handler one8, OptionsUi options)
    {
      // With no open project or with the check turned off, closing may proceed without asking.
      if(!_Id.HasValue) return true;
      if (!options.CheckEmptyPlotsOnExit) return true;
      var list = _compute.GetEmptyPlotsForProject(one8);
      // A null or empty list also counts as nothing to ask about.
      if (!(list?.Count > 0)) return true;
      var f = "Project has empty plots. Blank Plots must have a tree with 0 (zero) in TC (Tree Count)";
      var ret = UiFormsMain.InvokeListThreeButton("Alert. Empty Plots", f, list, "Remove", "Ignore", "Cancel");
      // Results 1 and 2 allow closing, and 1 first deletes the project's empty plots and saves; 3
      // and any other value keep the project open.
      switch (ret)
      {
        case 1:
          SplashScreenHandler.Show("Deleting, Please wait ...");
          new Crudder().RemoveEmptyPlots(one8, _Id.Value);
          one8.Save();
          SplashScreenHandler.Hide();
          return true;
        case 2:
          return true;
        case 3:
          return false;
        default:
          return false;

      }
    }

    private ComputeProject setCurrentProject(One8Handler one8, int ProjectId, OptionsReport rptOptions)
    {
      // Earlier compute state is released before it is replaced.
      _compute?.ReleaseProject();

      // The growth flag is set at construction, and the statistics tables are applied only after
      // SetProject has loaded the project.
      _compute = new ComputeProject(IsGrowthEnabled);
      _compute.SetProject(one8, ProjectId, rptOptions);
      _compute?.SetStatisticsTables(_StatisticsTables);

      return _compute;
    }

    public async Task<bool> ReComputeCruisedStandsAsync(DbHandler dbh, OptionsCompute options, List<int> standIds)
    {
      // SetProject with an id must have run first, since _compute is used here without a null
      // check.
      return await _compute.ReComputeCruisedStandsAsync(dbh, options, standIds);
    }

    public void ResetComputes()
    {
      // Releases compute state but keeps the reference and the id.
      _compute?.ReleaseProject();
    }

    public void ResetGrowth(One8Handler db)
    {
      _compute?.ResetGrowth(db);
    }


    public bool ReloadDbData(One8Handler db, OptionsReport rptOptions)
    {
      if (!_Id.HasValue) return false;

      _data = new VmfRead().ReadProject(db, _Id.Value);
      // The existing compute object, if any, is given the fresh data and is not rebuilt.
      if (_compute != null) _compute.SetProject(db, _data, rptOptions);
      return true;
    }

    public int? InitStartupProject(One8Handler db, VmfRead rdr, string lastloaded)
    {
      var ds = rdr.GetProjectIdNamesForCompany(db);
      // Returns null when the company has no projects; an empty or unknown lastloaded name falls
      // back to the first project.
      if (ds == null || ds.Count() <= 0) return default;

      if (string.IsNullOrEmpty(lastloaded))
        return ds.FirstOrDefault()?.Id;

      var prjname = ds.Where(x => x.Name == lastloaded).FirstOrDefault();
      return prjname != null ? prjname.Id : ds.FirstOrDefault()?.Id;
    }

    public List<ReadStandView> LoadStandViews(One8Handler db, OptionsCompute options)
    {
      if (!_Id.HasValue) return null;
      var ret = _rdr.ReadStandViewsForProject(db, _Id.Value, options.ShowZmzpStands);

        return ret;
    }

    public List<ReadStandView> getComputedData(List<ReadStandView> stands, HomeScreenSortOption sorting)
    {
      // Null or empty input returns null; otherwise the items of the given list are updated with
      // computed values and then sorted into a new list.
      if (!(stands?.Count > 0)) return null;

      _cpt.UpdateWithComputedStands(_compute, stands);



      // TRSTS sorts by tract, township, range, section and stand name; every other option sorts by
      // tract, then by highest StandTpa first (missing metrics count as 0), then by the same keys.
      switch (sorting)
      {
        case HomeScreenSortOption.TRSTS: return stands
              ?.OrderBy(x => x.TractName)
              .ThenBy(x => x.Township)
              .ThenBy(x => x.Range)
              .ThenBy(x => x.Section)
              .ThenBy(x => x.StandName).ToList();
        default: return stands
               ?.OrderBy(x => x.TractName)
               .ThenByDescending(x => x.Metrics?.StandTpa ?? 0)
               .ThenBy(x => x.Township)
               .ThenBy(x => x.Range)
               .ThenBy(x => x.Section)
               .ThenBy(x => x.StandName).ToList();
      }

    }

  }
}
