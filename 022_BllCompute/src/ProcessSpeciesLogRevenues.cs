/*
 * Accumulates log revenue, count-tree and rejected-segment totals by species and turns them into
 * FinanceRevenueRecord rows. The expected order is: PrepareForStand picks the stand's price cache;
 * PrepareBySpecies fetches or creates the species count and reject accumulators; ProcessSegment
 * and ProcessCountTree feed them; FinishSpecies stores accumulators that received logs;
 * FinalizeStand finalizes per-acre metrics; BuildResults produces the sorted rows. The three
 * dictionaries are never cleared here, so totals gather across every stand passed through one
 * instance.
 */
#region using
using BllComputeHelpers;
using Common;
using DTOs;
using ObneBex;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace BllCompute
{
    public class ProcessSpeciesLogRevenues
    {
        // these variables are used for books that are stand/chunk specific
        // they need to be stashed when moving to processing the next stand
        
        #region Cached stand by stand variables
        private HelperLogPricing _prices;
        /// <summary>
        /// Passed to _prices.Prepare for each species of the current stand.
        /// </summary>
        private int? _logLengthShadowId;
        #endregion Cached stand by stand variables

        // since both counts and r/n rev by sort+grade are used together for a speciesm stash
        // the current species state information while the stand is processed
        #region Cached species by spcies variables
        private HelperLogRevenue _speciescount;
        /// <summary>
        /// The reject accumulator receives segments that have no log price.
        /// </summary>
        private HelperLogRevenue _speciesreject;
        #endregion Cached species by spcies variables

        // the class variables where this code stuffs everything it generates
        #region Work variables
        private Dictionary<string, HelperLogRevenue> _revenues = new Dictionary<string, HelperLogRevenue>();
        /// <summary>
        /// _revenues is keyed by species, damage code, product and destination; _countrevenues and
        /// _rejectrevenues are keyed by summary key.
        /// </summary>
        private Dictionary<string, HelperLogRevenue> _countrevenues = new Dictionary<string, HelperLogRevenue>();
        private Dictionary<string, HelperLogRevenue> _rejectrevenues = new Dictionary<string, HelperLogRevenue>();
        #endregion Work variables

        #region Public interface

        public void PrepareForStand(int StandId, ComputeProject project, int? loglengthshadowid)
        {
            _prices = project.LogCache(StandId);
            _logLengthShadowId = loglengthshadowid;
        }
        public bool PrepareBySpecies(One8Handler db, int StandId, int spid, string SpeciesCode, string summarykey, float LbsPerCcf, float acres)
        {
            // Each accumulator is the stored record for the summary key or a new unstored one;
            // FinishSpecies decides whether a new one is kept. The return value is whatever
            // _prices.Prepare reports for the species.
            _speciescount = pullLogRevenueRecord(StandId, spid, summarykey, LbsPerCcf, acres, _countrevenues);
            _speciescount.SpeciesCode = SpeciesCode;
            _speciesreject = pullLogRevenueRecord(StandId, spid, summarykey, LbsPerCcf, acres, _rejectrevenues);
            _speciesreject.SpeciesCode = SpeciesCode;
            return _prices.Prepare(db, spid, _logLengthShadowId);
        }
        public void ProcessSegment(int StandId, ComputeSegment seg, CCoreRatios scaling)
        {
            // Cull segments contribute neither volume nor revenue.
            if (seg._SG.CullSegment) { return; }
            processLogSegment(seg, StandId, scaling);
        }
        public void ProcessCountTree(IComputeTree tree, double pricePerMbf)
        {
            // Count trees are always priced in Mbf units at the caller's price.
            processCountTree(tree, _speciescount, pricePerMbf, UnitType.Mbf);
        }
        public void FinishSpecies(string summarykey)
        {
            // Only accumulators with at least one log are stored. An existing key is not replaced,
            // because PrepareBySpecies already returned that stored record and it was updated in
            // place.
            if (_speciesreject.Counts.nLogs > 0 && !_rejectrevenues.ContainsKey(summarykey)) { _rejectrevenues.Add(summarykey, _speciesreject); }
            if (_speciescount.Counts.nLogs > 0 && !_countrevenues.ContainsKey(summarykey)) { _countrevenues.Add(summarykey, _speciescount); }
        }
        public void FinalizeStand()
        {
            // Each record is finalized with its own acreage.
            foreach (var _pc in _revenues.Values) { _pc.FinalizeMetrics(_pc._acres); }
            foreach (var _pc in _countrevenues.Values) { _pc.FinalizeMetrics(_pc._acres); }
            foreach (var _pc in _rejectrevenues.Values) { _pc.FinalizeMetrics(_pc._acres); }
        }
        public List<DTOs.FinanceRevenueRecord> BuildResults()
        {
            return buildResults(_revenues, _countrevenues, _rejectrevenues);
        }
        #endregion Public interface

        #region Implementation
        private double processLogSegment(ComputeSegment seg, int StandId, CCoreRatios scaling)
        {
            var segrev = seg._SG.Revenues?.Total;
            var logprice = seg._SG.LogPrice;
            HelperLogRevenue revnoo;
            // Without a log price the segment goes to the species reject accumulator, and
            // processSegment then adds its volume but returns 0 revenue.
            if (logprice == null) { revnoo = _speciesreject; } else { revnoo = getLogRevenueRecord(StandId, seg, logprice, _revenues); }

            return processSegment(seg, revnoo, logprice?.Price, scaling);
        }

        private HelperLogRevenue pullLogRevenueRecord(int StandId, int SpeciesId, string SummaryKey, float SpeciesLbsPerCcf, float Acreage, Dictionary<string, HelperLogRevenue> d)
        {
            #region get it or create it
            // A new record is initialized but not added to the dictionary.
            if (d.ContainsKey(SummaryKey ?? "")) { return d[SummaryKey]; }
            var hr = new HelperLogRevenue();
            hr.Init(StandId, SpeciesId, SummaryKey, SpeciesLbsPerCcf, Acreage);
            return hr;
            #endregion get it or create it
        }
        private HelperLogRevenue getLogRevenueRecord(int StandId, ComputeSegment seg, Db_Two2.PricesLog price, Dictionary<string, HelperLogRevenue> revenues)
        {
            #region get it or create it
            // A segment of species A with damage code B, priced for product P at destination D,
            // uses the key "A::B::P::D"; sort and grade are not part of the key.
            var key = seg._tree.Species.SpcsAbrv
                    + "::" + seg._tree._DbData.DamageCode
                    + "::" + price.ClassesLogPricing.ProductName
                    + "::" + price.ClassesLogPricing.Destination;
            if (revenues.ContainsKey(key)) { return revenues[key]; }
            var pak = ParseCore.packageSpeciesAndStatus(seg._tree.Species.SpcsAbrv, seg._tree._DbData.DamageCode);
            var hr = new HelperLogRevenue();
            // A missing species id or pounds per Ccf becomes 0, and missing acres becomes 1.
            hr.Init(StandId, seg._tree.Species.StaticsSpeciesId ?? 0, pak, seg._tree.Results.Metrics.LbsPerCcf ?? 0, seg._tree._acres ?? 1);
            hr.SpeciesCode = seg._tree.Species.SpcsAbrv;
            hr._units = price.ClassesLogPricing.StaticsUnitType;
            hr._destination = price.ClassesLogPricing.Destination;
            hr._productname = price.ClassesLogPricing.ProductName;
            // The first segment that creates the record supplies the sort and grade codes shown on
            // its output row.
            hr.RepSeg = seg;
            revenues.Add(key, hr);
            return hr;
            #endregion get it or create it
        }

        private double processSegment(ComputeSegment seg, HelperLogRevenue revnoo, double? price, CCoreRatios scaling)
        {
            revnoo.ContributeVolumes(seg, scaling);
            var units = revnoo._units;
            // Volumes are always added; pricing is added only when both units and price are known,
            // and otherwise the result is 0.
            if (units == null || price == null) { return 0; }
            return revnoo.ContributeToPerAcrePricing(seg, units, price ?? 0, scaling);
        }
        private double processCountTree(IComputeTree tree, HelperLogRevenue revnoo, double? price, UnitType units)
        {
            revnoo.ContributeVolumes(tree);
            if (price == null) { return 0; }
            // Count trees use the unscaled per-acre pricing path.
            return revnoo.ContributeToPerAcrePricingUnscaled(tree, units, (double)price);
        }
        private List<DTOs.FinanceRevenueRecord> buildResults(Dictionary<string, HelperLogRevenue> revenues, Dictionary<string, HelperLogRevenue> countrevenues, Dictionary<string, HelperLogRevenue> rejectrevenues)
        {
            var list = new List<DTOs.FinanceRevenueRecord>();
            foreach (var hlr in revenues.Values)
            {
                // Priced rows carry the product name from the log price class.
                var rev = new DTOs.FinanceRevenueRecord(hlr.StandId, hlr._productname, hlr.Counts, hlr.Volumes, hlr.Revenues, hlr._acres);
                rev.SummaryKey = hlr.SummaryKey;
                rev.SpeciesId = hlr.SpeciesId;
                rev.SpeciesCode = hlr.SpeciesCode;
                rev.SortCode = hlr.RepSeg.Sort.Abbreviation;
                rev.GradeCode = hlr.RepSeg.Grade.Abbreviation;
                rev.Destination = hlr._destination;
                list.Add(rev);
            }
            foreach (var hlr in countrevenues.Values)
            {
                // Count rows use the fixed product name "COUNT SUMMARY" and set the count flag.
                var rev = new DTOs.FinanceRevenueRecord(hlr.StandId, "COUNT SUMMARY", hlr.Counts, hlr.Volumes, hlr.Revenues, hlr._acres);
                rev.SummaryKey = hlr.SummaryKey;
                rev.SpeciesId = hlr.SpeciesId;
                rev.CountTreeRecord = true;
                list.Add(rev);
            }
            foreach (var hlr in rejectrevenues.Values)
            {
                // Reject rows carry no revenue figures.
                var rev = new DTOs.FinanceRevenueRecord(hlr.StandId, "REJECTED", hlr.Counts, hlr.Volumes, null, hlr._acres);
                rev.SummaryKey = hlr.SummaryKey;
                rev.SpeciesId = hlr.SpeciesId;
                rev.RejectedTreeRecord = true;
                list.Add(rev);
            }
            // Rows are grouped by summary key; within a key they are ordered by product, sort and
            // grade. Count and reject rows have no sort or grade codes set here.
            return list.OrderBy(x => x.SummaryKey).ThenBy(x => x.ProductName).ThenBy(x => x.SortCode).ThenBy(x => x.GradeCode).ToList();
        }
        
        #endregion Implementation
    }

}
