/*
 * Computes a stand's revenue records by sending each tree's computed segments either to the
 * pole-and-piling processor or to the log processor, then merging both processors' results.
 * ComputeStand drives a fixed order on the two processors: prepare for the stand, then for each
 * species prepare, feed trees and finish, then finalize the stand and build results. Pole and
 * piling records come first in Results, with log records appended after them. A pole or piling
 * segment that the pole processor rejects is re-fed to the log processor as the log segments
 * spanning its height.
 */
using BllCompute;
using BllComputeHelpers;
using Common;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BllComputeReports {
  public class ProcessRevenues {

    public CountRatioOption CountOption { get; } = CountRatioOption.APPORTION;
    List<DTOs.FinanceRevenueRecord> _results;
    List<DTOs.FinanceRevenueRecord> _pnpDestinations;
    ProcessSpeciesPnPRevenues _pnp = new ProcessSpeciesPnPRevenues();
    ProcessSpeciesLogRevenues _logger = new ProcessSpeciesLogRevenues();

    public List<DTOs.FinanceRevenueRecord> Results { get { return _results; } }
    public List<DTOs.FinanceRevenueRecord> PnP_Destinations { get { return _pnpDestinations; } }
    public List<DTOs.FinanceRevenueRecord> Poles { get { return _results.Where((x) => x.RevType == DTOs.RevenueType.Poles).ToList(); } }
    public List<DTOs.FinanceRevenueRecord> Pilings { get { return _results.Where((x) => x.RevType == DTOs.RevenueType.Pilings).ToList(); } }
    public List<DTOs.FinanceRevenueRecord> Logs { get { return _results.Where((x) => x.RevType == DTOs.RevenueType.Logs).ToList(); } }
    /// <summary>
    /// Returns false, leaving earlier results untouched, when the stand record is missing, the
    /// stand was not cruised, or the project has no log-length class set. Stands without proofed
    /// acres are processed with zero acres.
    /// </summary>
    public bool ComputeStand(One8Handler one8, ComputeStand stand, int StandId, UnitType Pole_units, UnitType Piling_units, bool bRunPnpRejectsAsLogs, bool bTreatPnpAsLogs) {
      var sArrayControl = one8.Stands.ReadOne(StandId);
      if (sArrayControl == null) { return false; }
      if (!stand.WasCruised) { return false; }

      var acres = stand.StandMetrics.ProofedAcres.HasValue ? stand.StandMetrics.ProofedAcres.Value : 0;

      _pnp.PrepareForStand(sArrayControl.Id, stand._project, bRunPnpRejectsAsLogs);
      var logCls = stand._project.ProjectShadowSet?.ClassesLogLengthShadowId;
      if (!logCls.HasValue) { return false; }
      _logger.PrepareForStand(sArrayControl.Id, stand._project, logCls);
      foreach (var speciesKey in stand.StandSpeciesStorageKeys) {
        var spid = stand.StandSpeciesStorage.GetStaticSpid(speciesKey) ?? 0;
        var spcStore = stand.StandSpeciesStorage.Get(speciesKey);
        var spcyStat = Common.ParseCore.packageSpeciesAndStatus(speciesKey.Item1, speciesKey.Item2);

        _pnp.PrepareSpecies(spid, spcyStat);
        _logger.PrepareBySpecies(one8, StandId, spid, speciesKey.Item1, spcyStat, spcStore.LbsPerCcf, acres);

        // The scaling ratios are chosen once per species and applied to every segment of that
        // species.
        var scaling = getScaling(spcStore);
        foreach (var tree in spcStore._trees) {
          if (!tree._IsCountTree) {
            processMeasuredTree(StandId, bTreatPnpAsLogs, acres, spid, scaling, tree);
          } else {
            processCountTree(tree);
          }
        }
        _pnp.FinishSpecies(acres);
        _logger.FinishSpecies(spcyStat);
      }
      _pnp.FinalizeStand(acres);
      _logger.FinalizeStand();


      _results = _pnp.BuildResults(Pole_units, Piling_units);
      _pnpDestinations = _pnp.BuildDestinations();
      var logResults = _logger.BuildResults();
      if (logResults?.Count > 0) { _results.AddRange(logResults); }

      return true;
    }
    /// <summary>
    /// A tree with no log segments contributes nothing but still counts as handled. Its pole and
    /// piling segments are only considered when they exist and bTreatPnpAsLogs is false.
    /// </summary>
    bool processMeasuredTree(int StandId, bool bTreatPnpAsLogs, float acres, int spid, DTOs.CCoreRatios scaling, IComputeTree tree) {
      var logs = tree.ComputeSegments_Log;
      var pnps = tree.ComputeSegments_Pnp;
      if (logs == null || logs.Count() <= 0) { return true; }

      if (bTreatPnpAsLogs || pnps == null) {
        return processLogs(StandId, spid, scaling, logs);
      }
      else {
        return processPnP(StandId, acres, scaling, logs, pnps);
      }
    }
    /// <summary>
    /// Segments that are neither poles nor pilings go straight to the log processor. A failed pole
    /// or piling segment falls back to its overlapping logs.
    /// </summary>
    bool processPnP(int StandId, float acres, DTOs.CCoreRatios scaling, IComputeSegment[] logs, IComputeSegment[] pnps) {
      foreach (var comped in pnps) {
        var comp = (BllCompute.ComputeSegment)comped;
        if (comp.IsPoleOrPiling()) {
          if (!_pnp.ProcessSegment(StandId, acres, comp, scaling)) {
            processPnpRejectAsLog(StandId, comp, logs, scaling);
          }
        }
        else {
          _logger.ProcessSegment(StandId, comp, scaling);
        }
      }
      return true;
    }
    bool processLogs(int StandId, int spid, DTOs.CCoreRatios scaling, IComputeSegment[] logs) {
      foreach (var compLog in logs) {
        var log = (BllCompute.ComputeSegment)compLog;
        _logger.ProcessSegment(StandId, log, scaling);
      }
      return true;
    }
    /// <summary>
    /// Under APPORTION this returns at once. Otherwise revenue per MBF is total revenue divided by
    /// TotalMbf, for example 500 / 2 = 250, and becomes 0 when either value is missing or TotalMbf
    /// is not positive.
    /// </summary>
    bool processCountTree(IComputeTree cptree) {
      if (!NeedSeparateCount) {
        return true;
      }
      var fTreeTotal = cptree.Results.Revenues?.Total;
      var fmbfaByCc = (cptree.Results.Metrics is null || !(cptree.Results.Metrics.TotalMbf > 0)) ? (double?)null : fTreeTotal / cptree.Results.Metrics.TotalMbf;
      _logger.ProcessCountTree(cptree, fmbfaByCc ?? 0);

      return true;
    }
    /// <summary>
    /// Chooses logs[ix..ixu), where ix is the first log whose butt height reaches the pole's butt.
    /// With log butts 0, 32, 64 and 96 and a pole from 32 to 80, ix is 1 and ixu is 3, so the logs
    /// at 32 and 64 are used.
    /// </summary>
    void processPnpRejectAsLog(int StandId, ComputeSegment pnp, IComputeSegment[] logs, DTOs.CCoreRatios scaling) {
      var ix = 0;
      int ixu = 0;
      // these two loops find the first and last override log to use for the pole reject
      for (int it = 0; it < logs.Length; it++) {
        if (logs[it]._SG.ButtHeight >= pnp._SG.ButtHeight) { break; }
        ix++;
        ixu++;
      }
      // No log starts at or above the pole's butt, so no log can stand in for the pole.
      if (ixu >= logs.Length) {
        throw new ApplicationException("App error. Could not find log match for pole. " +
          string.Format("Plot {0}; Tree {1}", pnp?.Tree?.Results?.PlotNumber, pnp?.Tree?.Results?.TreeNumber));
      }
      // The log at ix is always included, even if it begins at or above the pole's top.
      ixu++;
      for (int it = ixu; it < logs.Length; it++) {
        if (logs[it]._SG.ButtHeight >= pnp._SG.TopHeight) { break; }
        ixu++;
      }
      for (int it = ix; it < ixu; it++) {
        _logger.ProcessSegment(StandId, (ComputeSegment)logs[it], scaling);
      }
    }
    bool NeedSeparateCount { get { return CountOption == CountRatioOption.APPORTION ? false : true; } }
    /// <summary>
    /// Returns null for any option other than SEPARATE_DBH or APPORTION.
    /// </summary>
    DTOs.CCoreRatios getScaling(HelperSpeciesStore spcStore) {
      switch (CountOption) {
        case CountRatioOption.SEPARATE_DBH:
          return spcStore.ratiosNoDbh;
        case CountRatioOption.APPORTION:
          return spcStore.ratiosCore;
      }
      return null;
    }
  } // Class(ProcessRevenues)
} // Namespace
