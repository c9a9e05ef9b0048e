using BllCompute;
using BllComputeHelpers;
using Common;
using DTOs;
using Db_LandadexOut;
using System;
using System.Collections.Generic;
using System.Linq;
using ObneBex;
using System.Linq.Expressions;
using Db_Growth;
using Db_Two2;

namespace CtlLandadex
{
  internal class BuildLandadexOutBase
  {
    // LANDADEX
    protected ComputeProject _parent;
    protected LandadexKeyfile _landadexKeys = new LandadexKeyfile();
    /// <summary>
    /// The new instance is replaced in the constructor, so site indexes are remapped by the
    /// remapper passed in.
    /// </summary>
    protected RemapSiteIndex _siRemapper = new RemapSiteIndex();
    /// <summary>
    /// The lookup lists are read from the parent once, when this object is built.
    /// </summary>
    private List<IdName> _states;
    private List<County> _counties;

    public BuildLandadexOutBase( ComputeProject parent, RemapSiteIndex remapper)
    {
      _parent = parent;
      _siRemapper = remapper;
      _states = parent.States;
      _counties = parent.Counties;
    }
    /// <summary>
    /// State names must match exactly, case included. The result is null when the list is absent or
    /// no name matches.
    /// </summary>
    protected int? getStateData(ComputeStand cpstand)
    {
      var dbstand = cpstand._DbData;
      return _states?.FirstOrDefault(x => x.Name == dbstand.State)?.Id;
    }
    /// <summary>
    /// County names match ignoring case and must belong to the given state id. For example, county
    /// "king" matches a row named "KING" only when that row's StateId equals state.
    /// </summary>
    protected int? getCountyData(ComputeStand cpstand, int? state)
    {
      var dbstand = cpstand._DbData;
      return _counties?.FirstOrDefault(x => x.Name.ToUpper() == dbstand.County?.ToUpper()
                   && x.StateId == state)?.CountyCD;
    }
    /// <summary>
    /// Returns null and appends a message when stand metrics are missing or state or county cannot
    /// be resolved. Otherwise it builds one row with fixed plot-design values plus the stand-level
    /// metrics.
    /// </summary>
    protected LANDADEX_StandInit buildStandInit(GrowthHandler gdb, ComputeStand cpstand, int InvYear
                  , List<string> errors, bool doRemap = true)
    {
      var StandId = cpstand._DbData.Id;
      var m = cpstand?.StandMetrics;
      if (m==null)
      {
        errors.Add($"Error. StandName: {cpstand?._DbData?.StandName}, StandId: {StandId}. No Stand Metrics");
        return null;
      }
      var landadex_spcs = _parent.LandadexSpeciesId(m);

      // The stored LANDADEX stand for this stand id supplies variant and location. Without one,
      // the variant falls back to "pn" and the location stays null.
      var fvsstand = gdb.LandadexStand.ReadOne(x => x.DataStandMainId == StandId);
      var state = this.getStateData(cpstand);
      var county = getCountyData(cpstand, state);
      if (!state.HasValue || !county.HasValue)
      {
        errors.Add($"Error. StandName: {cpstand?._DbData?.StandName}, StandId: {StandId}. Missing State or County");
        return null;
      }
      // Site index stays null when the metrics have none; otherwise it is remapped by species code
      // unless doRemap is false.
      return new LANDADEX_StandInit()
      {
        Id = StandId,
        STAND_ID = StandId.ToString(),
        VARIANT = fvsstand?.Variant ?? "pn",
        INV_YEAR = InvYear,
        GROUPS = "All_Stands",
        LOCATION = fvsstand?.Location,
        AGE = m.Age,
        BASAL_AREA_FACTOR = 0,
        INV_PLOT_SIZE = 1,
        BRK_DBH = 999,
        NUM_PLOTS = m.Plots,
        SAM_WT = m.ProofedAcres,
        SITE_SPECIES = landadex_spcs,
        SITE_INDEX = m.SiteIndex.HasValue ? (doRemap? _siRemapper.Remap(m.SpeciesCode, m.SiteIndex.Value) : m.SiteIndex) : null,
        STATE = state,
        COUNTY = county,
      };
    }
    /// <summary>
    /// A row with no species is logged as missing species; otherwise a row with diameter under 0.1
    /// is logged as missing dbh. A row with both problems therefore counts once, as missing
    /// species. The tree to log on is found by matching TREE_ID to the tree's database id.
    /// </summary>
    protected List<LANDADEX_TreeInit> strip_errors(List<LANDADEX_TreeInit> src, List<IComputeTree> trees,
        List<string> errors)
    {
      // When no row lacks a species or has a diameter below 0.1, the whole list is
      // returned unfiltered.
      if (!src.Any(x => string.IsNullOrEmpty(x.SPECIES) || x.DIAMETER < .1))
        return src;

      var ret = new List<LANDADEX_TreeInit>();

      var foundnodbh = false;
      var missing_species = new List<string>();
      foreach (var ti in src)
      {
        if (string.IsNullOrEmpty(ti.SPECIES))
        {
          if (!missing_species.Contains(ti.SPECIES ))
            missing_species.Add(ti.SPECIES);
          trees.FirstOrDefault(x => x.DbData().Id == ti.TREE_ID)
               .logError("Missing LANDADEX Species", ErrorCategory.Landadex, TreeErrorId.LANDADEX_MISSING_SPECIES);
        }
        else if (ti.DIAMETER < .1)
        {
          foundnodbh = true;
          trees.FirstOrDefault(x => x.DbData().Id == ti.TREE_ID)
               .logError("No Dbh for LANDADEX", ErrorCategory.Landadex, TreeErrorId.LANDADEX_MISSING_DBH);
        }
        else
          ret.Add(ti);
      }
      // The two parts form one error string; when only diameters were bad, it holds just the dbh
      // message.
      var err1 = foundnodbh ? "Some trees missing Dbhs\n" : "";
      var err2 = missing_species.Count > 0 ? "Species codes missing: " + string.Join("; ", missing_species) : "";
      // An entry is added only when at least one row was stripped.
      errors.Add(err1 + err2);
      return ret;
    }
    /// <summary>
    /// Drops rows without species and reports the distinct species codes of the metrics whose DbId
    /// matches a dropped TREE_ID. No per-tree error is logged here.
    /// </summary>
    protected List<LANDADEX_TreeInit> strip_errors(List<LANDADEX_TreeInit> src, List<CoreMetrics> trees,
        List<string> errors)
    {
      if (!src.Any(x => string.IsNullOrEmpty(x.SPECIES)))
        return src;

      var ret = src.Where(x => !string.IsNullOrEmpty(x.SPECIES)).ToList();
      var errs = src.Where(x => string.IsNullOrEmpty(x.SPECIES)).Select(x => x.TREE_ID).ToList();
      var missing_species = trees.Where(x => errs.Contains(x.DbId))
                                 .Select(x => x.SpeciesCode)
                                 .Distinct()
                                 .ToList();

      // The early return guarantees at least one dropped row, so one entry is added here even if
      // no metrics matched and the code list is empty.
      var err2 = "Species codes missing: " + string.Join("; ", missing_species);
      errors.Add(err2);
      return ret;
    }
  }
}
