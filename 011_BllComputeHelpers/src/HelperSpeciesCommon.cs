using System;
using System.Collections.Generic;
using Common;
using DTOs;

namespace BllComputeHelpers
{
    /// <summary>
    /// Keeps rows of one species together: each species code gets the group number of its first
    /// appearance, so the input order of species is kept.
    /// </summary>
    public static class HelperSpeciesCommon
    {
        public static Dictionary<string, int> neighbourGroup<T>(List<T> src) where T : INeighbourSort
        {
            var groups = new Dictionary<string, int>();
            foreach (var row in src)
                if (!groups.ContainsKey(row.SpeciesCode ?? ""))
                    groups[row.SpeciesCode ?? ""] = groups.Count;
            return groups;
        }

        /// <summary>
        /// Writes the group order into Metrics.MiscObject, which callers order by.
        /// </summary>
        public static List<T> neighbourGroupAndApplyOrder<T>(this List<T> src) where T : INeighbourSort
        {
            if (src == null) return null;
            var groups = neighbourGroup(src);
            foreach (var row in src)
                if (row.Metrics != null)
                    row.Metrics.MiscObject = groups[row.SpeciesCode ?? ""];
            return src;
        }

        /// <summary>
        /// Periodic annual increment of grown over orig, per year of Age between them; no grown
        /// row, no increment row.
        /// </summary>
        public static T generatePaiRow<T>(this T grown, T orig) where T : ComputesSpeciesSummary, new()
        {
            if (grown == null || orig == null) return null;
            return incrementRow(grown, orig, (grown.Age ?? 0) - (orig.Age ?? 0));
        }

        /// <summary>
        /// Change from previous to this row; a species missing before counts from zero.
        /// </summary>
        public static ComputesSpeciesSummary computeDelta(this ComputesSpeciesSummary current, ComputesSpeciesSummary previous)
        {
            return current == null ? null : incrementRow(current, previous ?? new ComputesSpeciesSummary(), 1);
        }

        private static T incrementRow<T>(T g, ComputesSpeciesSummary o, float years) where T : ComputesSpeciesSummary, new()
        {
            CoreMetrics a = g.Metrics, b = o.Metrics;
            var m = new CoreMetrics(a)
            {
                StandTpa = ComputeCore.ComputePai(a.StandTpa, b.StandTpa, years),
                PlotTpa = ComputeCore.ComputePai(a.PlotTpa, b.PlotTpa, years),
                Bapa = ComputeCore.ComputePai(a.Bapa, b.Bapa, years),
                Lpa = ComputeCore.ComputePai(a.Lpa, b.Lpa, years),
                BdFtPa = ComputeCore.ComputePai(a.BdFtPa, b.BdFtPa, years),
                CuFtPa = ComputeCore.ComputePai(a.CuFtPa, b.CuFtPa, years),
                TonsPa = ComputeCore.ComputePai(a.TonsPa, b.TonsPa, years),
                GrossBdFtPa = ComputeCore.ComputePai(a.GrossBdFtPa, b.GrossBdFtPa, years),
                GrossCuFtPa = ComputeCore.ComputePai(a.GrossCuFtPa, b.GrossCuFtPa, years),
                GrossTonsPa = ComputeCore.ComputePai(a.GrossTonsPa, b.GrossTonsPa, years),
                MbfPa = ComputeCore.ComputePai(a.MbfPa, b.MbfPa, years),
                CcfPa = ComputeCore.ComputePai(a.CcfPa, b.CcfPa, years),
                Height = ComputeCore.ComputePai(a.Height, b.Height, years),
                ComputedHeight = ComputeCore.ComputePai(a.ComputedHeight, b.ComputedHeight, years),
                Dbh = ComputeCore.ComputePai(a.Dbh, b.Dbh, years),
                QMDbh = ComputeCore.ComputePai(a.QMDbh, b.QMDbh, years)
            };
            m.SetTotalMbf(ComputeCore.ComputePai(a.TotalMbf, b.TotalMbf, years));
            m.SetTotalCcf(ComputeCore.ComputePai(a.TotalCcf, b.TotalCcf, years));
            m.SetTotalTons(ComputeCore.ComputePai(a.TotalTons, b.TotalTons, years));
            return new T { StandId = g.StandId, SpeciesCode = g.SpeciesCode, StatusCode = g.StatusCode, SortKey = g.SortKey, Age = g.Age, Metrics = m };
        }
    }
}
