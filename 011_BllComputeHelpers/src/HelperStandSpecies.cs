/*
 * Groups a stand's computed trees into one store per species and status code, keyed by a string
 * pair compared by value. GetOrAddEntry finds or creates the store, and AddTree on it splits the
 * store's trees by plot factor input. ProcessCountTrees builds the store's net metrics from those
 * count stores, plus the ratios that GetScaling hands out when count trees are apportioned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DTOs;

using VolKey = System.Tuple<string, string>;

namespace BllComputeHelpers
{
    /// <summary>
    /// Per stand catalog of computed trees by species and status code.
    /// </summary>
    public class HelperStandSpecies
    {
        private Dictionary<VolKey, HelperSpeciesStore> _stores = new Dictionary<VolKey, HelperSpeciesStore>();

        public ICollection<VolKey> Keys { get { return _stores.Keys; } }
        public IEnumerable<HelperSpeciesStore> Values() { return _stores.Values; }

        public HelperSpeciesStore Get(VolKey key)
        {
            return key != null && _stores.TryGetValue(key, out var store) ? store : null;
        }
        /// <summary>
        /// A null status becomes "", as in GetOrAddEntry, so both reach the same store.
        /// </summary>
        public HelperSpeciesStore Get(string sp, string st) { return Get(new VolKey(sp, st ?? "")); }

        public HelperSpeciesStore GetOrAddEntry(IComputeTree tree)
        {
            // Trees without a species code get no store. The first tree of a key sets the store's
            // static species id and weight, and later trees of that key do not change them.
            var sp = tree?.Results?.Metrics?.SpeciesCode;
            if (string.IsNullOrEmpty(sp))
                return null;
            var key = new VolKey(sp, tree.Results.Metrics.StatusCode ?? "");
            var store = Get(key);
            // Creating a store does not add the tree to it; that is AddTree's job.
            if (store == null)
                _stores[key] = store = new HelperSpeciesStore(tree, key);
            return store;
        }

        public int? GetStaticSpid(VolKey key) { return Get(key)?.spid; }
        public int? GetPseudoStatusId(VolKey key) { return ParseCore.pseudoStatusCode(key?.Item2); }

        /// <summary>
        /// Only APPORTION scales. The result is null for unknown keys, and also until
        /// ProcessCountTrees has run for that store.
        /// </summary>
        public CCoreRatios GetScaling(VolKey key, CountRatioOption opt)
        {
            // Apportioned count trees scale the measured trees; the separate options keep them apart.
            return opt == CountRatioOption.APPORTION ? Get(key)?.ratiosCore : null;
        }
    }

    /// <summary>
    /// One species and status: its trees, a count store per plot factor and the net metrics.
    /// </summary>
    public class HelperSpeciesStore
    {
        public CoreMetrics _net;
        public List<IComputeTree> _trees = new List<IComputeTree>();
        public int spid;
        public float LbsPerCcf;
        public int nMeasuredTrees;
        public int nCountTrees;
        /// <summary>
        /// Scaling ratios set by ProcessCountTrees, each measured against count trees with no DBH,
        /// with DBH, or both together.
        /// </summary>
        public CCoreRatios ratiosCore, ratiosNoDbh, ratiosWithDbh;
        private Dictionary<string, HelperCountStore> _counts = new Dictionary<string, HelperCountStore>();

        public HelperSpeciesStore(IComputeTree tree, VolKey key)
        {
            spid = tree.Species?.StaticsSpeciesId ?? 0;
            LbsPerCcf = (float)(tree.Species?.LbsPerCcf ?? 0);
            _net = new CoreMetrics(true) { SpeciesCode = key.Item1, StatusCode = key.Item2, spid = spid, LbsPerCcf = LbsPerCcf };
        }

        public void AddTree(IComputeTree tree)
        {
            _trees.Add(tree);
            if (tree._IsCountTree) nCountTrees++; else nMeasuredTrees++;
            // Trees group by their raw plot factor input, with a missing one stored as "". The
            // count store's type comes from parsing that input.
            var pf = tree.DbData()?.PlotFactorInput ?? "";
            if (!_counts.TryGetValue(pf, out var store))
            {
                _counts[pf] = store = new HelperCountStore();
                store.Init((int)ParseCore.parsePfType(pf, null, null), pf);
            }
            store.AddTree(tree);
        }

        public void ProcessCountTrees(float acres, bool ignoreDbh, Errors errs)
        {
            _net.ClearNonParentalValues();
            foreach (var store in _counts.Values)
            {
                store.generateCurvesAndAverages(_net, acres);
                store.applySpeciesMetrics(_net, null, ignoreDbh);
            }
            _net.ProofedAcres = acres;
            _net.FinalizeMetrics(acres, 1f, 1f);
            // The ratios use the tree lists of all plot factors together, taken after the net
            // metrics are finalized over the acres.
            var measured = _counts.Values.SelectMany(x => x.MeasuredTrees).ToList();
            var nodbh = _counts.Values.SelectMany(x => x.NoDbhTrees).ToList();
            var withdbh = _counts.Values.SelectMany(x => x.WithDbhTrees).ToList();
            ratiosNoDbh = ratios(measured, nodbh);
            ratiosWithDbh = ratios(measured, withdbh);
            ratiosCore = ratios(measured, nodbh.Concat(withdbh).ToList());
        }

        // Scales measured volumes so they also carry the count trees: 1 + count / measured.
        private static CCoreRatios ratios(List<IComputeTree> measured, List<IComputeTree> counted)
        {
            // Only trees with WasComputed count, and missing metrics add 0. For example, measured
            // BdFtPa summing 1000 and counted BdFtPa summing 500 give ntBd 1.5.
            Func<List<IComputeTree>, Func<CoreMetrics, float?>, float> sum = (l, f) => l.Where(t => t.WasComputed).Sum(t => f(t.Results.Metrics) ?? 0f);
            Func<Func<CoreMetrics, float?>, float> r = f => 1f + ComputeCore.divIf(sum(counted, f), sum(measured, f));
            return new CCoreRatios
            {
                ntBd = r(m => m.BdFtPa), ntCu = r(m => m.CuFtPa), ntTo = r(m => m.TonsPa),
                grBd = r(m => m.GrossBdFtPa), grCu = r(m => m.GrossCuFtPa), grTo = r(m => m.GrossTonsPa),
                tpa = r(m => m.StandTpa)
            };
        }
    }
}
