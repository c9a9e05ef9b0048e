using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using ObneBex;

namespace BllComputeHelpers
{
    /// <summary>
    /// Log sorts and grades of the project's tables. A code is looked up first in the sort/grade
    /// group mapped to the species, then among the rows of no group, then among all rows.
    /// </summary>
    public class HelperSortGradeCache
    {
        private List<ClassesLogSort> _sorts = new List<ClassesLogSort>();
        private List<ClassesLogGrade> _grades = new List<ClassesLogGrade>();
        private Dictionary<int, int> _groups = new Dictionary<int, int>(); // static species -> group

        public void Load(One8Handler db, ShadowSetForData set)
        {
            _sorts = db.LogSorts.ShadowRead(set?.ClassesLogSortShadowId ?? 0).ToList();
            _grades = db.LogGrades.ShadowRead(set?.ClassesLogGradeShadowId ?? 0).ToList();
            var ids = _sorts.Select(x => x.ZZv2d4_GroupSpeciesSortGradeId).Concat(_grades.Select(x => x.ZZv2d4_GroupSpeciesSortGradeId)).Where(x => x.HasValue).Select(x => x.Value).Distinct().ToList();
            _groups = db.SortGradeGroupMaps.ReadMany(x => ids.Contains(x.GroupSpeciesSortGradeId)).ToList()
                .GroupBy(x => x.StaticsSpeciesId).ToDictionary(x => x.Key, x => x.First().GroupSpeciesSortGradeId);
        }

        private T find<T>(List<T> rows, int staticSpid, string inputcode) where T : class, IGroupedSortGrade
        {
            int? group = _groups.TryGetValue(staticSpid, out var g) ? g : (int?)null;
            var matches = rows.Where(x => x.InputCode == inputcode).ToList();
            return matches.FirstOrDefault(x => group != null && x.ZZv2d4_GroupSpeciesSortGradeId == group)
                ?? matches.FirstOrDefault(x => x.ZZv2d4_GroupSpeciesSortGradeId == null)
                ?? matches.FirstOrDefault();
        }

        public ClassesLogSort GetLogSort(int staticSpid, string inputcode) { return find(_sorts, staticSpid, inputcode); }
        public ClassesLogGrade GetLogGrade(int staticSpid, string inputcode) { return find(_grades, staticSpid, inputcode); }

        // Grown segments carry the default sort "8" and grade "9".
        public ClassesLogSort GetFallbackLogSort() { return GetLogSort(0, "8"); }
        public ClassesLogGrade GetFallbackLogGrade() { return GetLogGrade(0, "9"); }
    }
}
