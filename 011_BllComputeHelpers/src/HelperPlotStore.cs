using System.Collections.Generic;
using System.Linq;
using Common;
using PfType = Common.ParseCore.PfType;
using TreeType = Common.ParseCore.TreeType;

namespace BllComputeHelpers
{
    /// <summary>
    /// Plot and tree tallies per plot-factor type: all plots of the type with their measured trees,
    /// and the plots holding count trees with and without DBH. Track every tree, then FinalizeIds.
    /// </summary>
    public class HelperPlotStore
    {
        private readonly List<(PfType pf, TreeType tt, int plotId, float count)> _tracked = new List<(PfType, TreeType, int, float)>();
        private readonly Dictionary<(PfType, TreeType), (int nPlots, int nTrees, float nTotalTrees)> _tallies = new Dictionary<(PfType, TreeType), (int, int, float)>();

        public void TrackPlotIds(IComputeTree tree)
        {
            var db = tree.DbData();
            // A tree without a plot factor stands on a blank plot.
            var pf = ParseCore.parsePfType(db.PlotFactorInput) ?? PfType.Blank;
            var tt = !tree._IsCountTree ? TreeType.Measured : tree.Results?.DobBh is > 0f ? TreeType.CountWithDbh : TreeType.CountNoDbh;
            _tracked.Add((pf, tt, db.DataPlotMainId, db.TreeCount ?? 1));
        }

        public void FinalizeIds()
        {
            _tallies.Clear();
            foreach (var byPf in _tracked.GroupBy(x => x.pf))
            {
                // The plot row: every plot of the type, its measured trees against all trees tallied.
                _tallies[(byPf.Key, TreeType.Measured)] = (byPf.Select(x => x.plotId).Distinct().Count(),
                    byPf.Count(x => x.tt == TreeType.Measured), byPf.Sum(x => x.count));
                foreach (var byTt in byPf.Where(x => x.tt != TreeType.Measured).GroupBy(x => x.tt))
                    _tallies[(byPf.Key, byTt.Key)] = (byTt.Select(x => x.plotId).Distinct().Count(), byTt.Count(), byTt.Sum(x => x.count));
            }
        }

        public bool HasEntries(int pfTypeIndex) => _tallies.ContainsKey(((PfType)pfTypeIndex, TreeType.Measured));
        public bool HasBlanks() => HasEntries((int)PfType.Blank);

        public (int nPlots, int? nTrees, float? nTotalTrees)? GetMetrics(PfType pf, TreeType? tt)
        {
            if (!_tallies.TryGetValue((pf, tt ?? TreeType.Measured), out var t)) return null;
            return (t.nPlots, t.nTrees, t.nTotalTrees);
        }
    }
}
