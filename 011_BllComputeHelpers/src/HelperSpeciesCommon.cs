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
    }
}
