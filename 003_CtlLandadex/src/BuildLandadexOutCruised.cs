/*
 * Builds the LANDADEX inputs for a cruised stand: key-file entries, one stand row, one plot row
 * per plot holding qualifying trees, and one tree row per qualifying tree. The plot and tree
 * builders apply the same optional height filter, so plot rows cover the plots that tree rows can
 * reference before species filtering. Lookups, site-index remapping and tree-row filtering come
 * from the base class. Failures surface as null results, and stand and tree building also append
 * messages to the shared error list.
 */
using BllCompute;
using BllComputeHelpers;
using Common;
using DTOs;
using Db_LandadexOut;
using System;
using System.Collections.Generic;
using System.Linq;
using ObneBex;

namespace CtlLandadex
{
  internal class BuildLandadexOutCruised: BuildLandadexOutBase, IBuildLandadex
  {
    public BuildLandadexOutCruised(ComputeProject parent, RemapSiteIndex remapper)
      : base(parent,  remapper){}
    /// <summary>
    /// Delegates to the key-file builder's cruised variant, passing both the start year and the
    /// cruise year.
    /// </summary>
    public List<string> GenerateKeyfileEntries(int StandId, int RunNumber, int startYr, int cruisedYr, List<string> errors)
    {
      return _landadexKeys.GenerateKeyfileEntries_Cruised(StandId, RunNumber, startYr, cruisedYr, errors);
    }
    public LANDADEX_StandInit BuildStandInit(GrowthHandler gdb, ComputeStand cpstand, int InvYear
                  , List<string> errors, bool doRemap = true)
    {
      return buildStandInit( gdb, cpstand, InvYear, errors, true);
    }
    /// <summary>
    /// Returns null, without adding to errors, when metrics are missing or no tree passes the
    /// height filter. Each plot row repeats the stand-level age, plot count, acres, site species
    /// and site index.
    /// </summary>
    public List<LANDADEX_PlotInit> BuildPlotInit(ComputeStand cpstand, int InvYear
              , List<string> errors, int? minHeightToGrow=null, bool doRemap = true)
    {
      var StandId = cpstand._DbData.Id;
      var smets = cpstand?.StandMetrics;
      if (smets==null)
        return null;

      var landadex_spcs = _parent.LandadexSpeciesId(smets);
      int? state = getStateData(cpstand);
      int? county = getCountyData(cpstand, state);
      var trees = cpstand.ComputedTrees;
      // A null or zero minHeightToGrow disables the filter. A tree with no results fails it
      // because the lifted comparison with null is false.
      if (minHeightToGrow>0)
        trees = trees.Where(x => x.Results?.Metrics.ComputedHeight > minHeightToGrow).ToList();
      if (trees == null || trees.Count()<= 0)
        return null;

      // Plot ids are taken once each. For example, trees on plots 3, 3 and 7 in stand 12 give rows
      // with STANDPLOT_ID "12_3" and "12_7".
      var tplots = trees.Select(x => x.DbData().DataPlotMainId).Distinct().ToList() ;
      if (tplots == null || tplots.Count()<= 0)
        return null;
      
      return tplots.Select(x=> new LANDADEX_PlotInit()
      {
        Id = x,
        PLOT_ID = x,
        STANDPLOT_ID = $"{StandId}_{x}",
        STAND_ID = StandId.ToString(),
        VARIANT = "pn",
        INV_YEAR = InvYear,
        GROUPS = "All_Plots",
        AGE = smets.Age,
        BASAL_AREA_FACTOR = 0,
        INV_PLOT_SIZE = 1,
        BRK_DBH = 999,
        NUM_PLOTS = smets.Plots,
        SAM_WT = smets.ProofedAcres,
        SITE_SPECIES = landadex_spcs,
        SITE_INDEX = smets.SiteIndex.HasValue ? (doRemap? _siRemapper.Remap(smets.SpeciesCode, smets.SiteIndex.Value) : smets.SiteIndex) : null,
        STATE = state,
        COUNTY = county,
      }).ToList();
    }
    /// <summary>
    /// Builds one row per tree passing the same height filter as BuildPlotInit, then removes rows
    /// the base filter rejects. When nothing remains, it returns null and adds a message.
    /// </summary>
    public List<LANDADEX_TreeInit> BuildTrees(ComputeStand cpstand, List<string> errors, int? minHeightToGrow = null)
    {
      var StandId = cpstand._DbData.Id;
      var trees = cpstand.ComputedTrees;
      if (minHeightToGrow>0)
        trees = trees.Where(x => x.Results?.Metrics.ComputedHeight > minHeightToGrow).ToList();
      if (trees == null || trees.Count()<= 0)
        return null;

      // Damage code "D" gives history 9 and anything else 1. A missing or small dbh is raised to
      // 1, so 0.4 becomes 1. The query runs when ToList is called below.
      var q = trees.Select(x => new LANDADEX_TreeInit()
      {
        Id = x.DbData().Id,
        STAND_ID = StandId.ToString(),
        PLOT_ID = x.DbData().DataPlotMainId,
        STANDPLOT_ID = $"{StandId}_{x.DbData().DataPlotMainId}",
        TREE_ID = x.DbData().Id,
        TREE_COUNT = x.Results?.Metrics?.PlotTpa,
        HISTORY = x.DbData().DamageCode=="D"?9:1,
        SPECIES = _parent.LandadexSpeciesId(x.Results?.Metrics),
        DIAMETER = Math.Max(x.Results?.Metrics.Dbh ?? 0, 1),
        HT = x.Results?.Metrics.ComputedHeight,
        CRRATIO = processCr( x.DbData().T2CrownRatio),
        AGE = x.Results?.Metrics.Age,
      });
      var ret = strip_errors(q.ToList(), trees, errors);
      if (!(ret?.Count>0))
      {
        errors.Add($"Error. CruisedStand Name: {cpstand?._DbData?.StandName}, StandId: {StandId}. No rows were generated");
        return null;
      }
      return ret;
    }
    /// <summary>
    /// Parsed values below 10, and null, are returned unchanged. Larger values are divided by 10,
    /// passed through RoundUp and capped at 9, so 150 gives 15 and then 9.
    /// </summary>
    private double? processCr(string t2cr)
    {
      var t2v = t2cr?.parse_i();
      if (( t2v??0 ) < 10)
        return t2v;
      var v1 =  t2v/10f;
      var v2 = v1.RoundUp();
      return v2 > 9 ? 9 : v2;

    }
  }
}
