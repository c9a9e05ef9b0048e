using System;
using System.Collections.Generic;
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
        /// Annual increment of a later row over its baseline: the per-acre figures' difference divided
        /// by the years between their ages (one year when the ages are missing or not increasing).
        /// No later row gives no increment row.
        /// </summary>
        public static T generatePaiRow<T>(this T later, T baseline) where T : ComputesSpeciesSummary, new()
        {
            if (later?.Metrics == null) return null;
            var b = baseline?.Metrics ?? new CoreMetrics();
            var l = later.Metrics;
            float years = Math.Max(1, (later.Age - baseline?.Age) ?? 1);
            float? inc(float? now, float? was) => (now - (was ?? 0)) / years;
            var m = new CoreMetrics(l)
            {
                StandTpa = inc(l.StandTpa, b.StandTpa), Bapa = inc(l.Bapa, b.Bapa), Lpa = inc(l.Lpa, b.Lpa),
                BdFtPa = inc(l.BdFtPa, b.BdFtPa), CuFtPa = inc(l.CuFtPa, b.CuFtPa), TonsPa = inc(l.TonsPa, b.TonsPa),
                GrossBdFtPa = inc(l.GrossBdFtPa, b.GrossBdFtPa), GrossCuFtPa = inc(l.GrossCuFtPa, b.GrossCuFtPa),
                MbfPa = inc(l.MbfPa, b.MbfPa), CcfPa = inc(l.CcfPa, b.CcfPa),
            };
            return new T
            {
                SpeciesCode = later.SpeciesCode, StatusCode = later.StatusCode, SummaryKey = later.SummaryKey,
                StandId = later.StandId, Age = later.Age, Metrics = m
            };
        }
    }
}
