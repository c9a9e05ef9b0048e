/*
 * Holds six rule lists, each loaded from the database by the shadow id that the rule set names for
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using ObneBex;

namespace BllComputeHelpers
{
    public class HelperRulesCache
    {
        public List<RulesASubO> ASubO_Rules { get; private set; }
        public List<RulesBarkFactor> BarkFactors_Rules { get; private set; }
        public List<RulesBoardFoot> BoardFeet_Rules { get; private set; }
        public List<RulesCubicFoot> CubicFeet_Rules { get; private set; }
        public List<RulesFormFactor> FormFactor_Rules { get; private set; }
        public List<RulesPrioritySelector> Priority_Rules { get; private set; }

        /// <summary>
        /// Every call replaces all six lists. A missing shadow id is read as 0, and a null read
        /// leaves that list null. Priority rules are sorted ascending by Priority. The result is
        /// always true.
        /// </summary>
        public bool Reload(One8Handler db, ShadowSetForRule ssr)
        {
            ASubO_Rules = db.ASubO.ShadowRead(ssr.RulesASubOShadowId ?? 0)?.ToList();
            BarkFactors_Rules = db.BarkFactor.ShadowRead(ssr.RulesBarkFactorShadowId ?? 0)?.ToList();
            BoardFeet_Rules = db.BoardFootRules.ShadowRead(ssr.RulesBoardFootShadowId ?? 0)?.ToList();
            CubicFeet_Rules = db.CubicFootRules.ShadowRead(ssr.RulesCubicFootShadowId ?? 0)?.ToList();
            FormFactor_Rules = db.FormFactor.ShadowRead(ssr.RulesFormFactorShadowId ?? 0)?.ToList();
            Priority_Rules = db.PriorityRules.ShadowRead(ssr.RulesPrioritySelectorShadowId ?? 0)?.OrderBy(x => x.Priority)?.ToList();

            return true;
        }
    }
}
