using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using ObneBex;

namespace BllComputeHelpers
{
    /// <summary>
    /// Approach-to-normal rate from the normality rules: the row of the species whose NormLow to
    /// NormHigh band holds the normality percent, in the age class of the age (tens of years, 0-9).
    /// </summary>
    public class HelperNormality
    {
        private Dictionary<string, List<RulesNormality>> _cache = new Dictionary<string, List<RulesNormality>>();

        public double GetApproachToNormal(One8Handler db, ClassesTreeSpecy spcs, int normalityPercent, int? age)
        {
            var abrv = spcs?.SpcsAbrv ?? "";
            if (!_cache.TryGetValue(abrv, out var rows))
                _cache[abrv] = rows = db.NormalityRules.ReadMany(x => x.SpcsAbrv == abrv).ToList();
            var ageClass = Math.Min(Math.Max((age ?? 0) / 10, 0), 9);
            var row = rows.FirstOrDefault(x => x.AgeClass == ageClass && x.NormLow <= normalityPercent && normalityPercent <= x.NormHigh);
            return row?.Result ?? 0;
        }
    }
}
