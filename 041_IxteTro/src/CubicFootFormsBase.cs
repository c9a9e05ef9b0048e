/*
 * Binds the generic forms base to cubic-foot rule records, reading, adding, removing and copying
 * them through the CubicFootRules set on _dbforms. Each record is tied to a shadow id, which
 * filters reads and is stamped on added or copied items.
 */
using System;
using System.Linq;
using BllCompute;
using Db_Two2;
using Common;
namespace IxteTro
{
    public class CubicFootFormsBase : FormsBase<RulesCubicFoot, RulesCubicFoot>
    {
        public override string FORM_TYPE { get => "Cubic Foot Table"; }
        public CubicFootFormsBase() : base()
        {
        }
        public CubicFootFormsBase(BllCompute.ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
        }
        /// <summary>
        /// Returns only the rules for one shadow id, sorted by InputCode so the list order stays
        /// the same between calls.
        /// </summary>
        public override System.Collections.Generic.IList<RulesCubicFoot> shadowgetFiltered(int ShadowId)
        {
            return _dbforms.CubicFootRules.ShadowGet(ShadowId).OrderBy(t => t.InputCode).ToList();
        }
        public override void additem(RulesCubicFoot item, int ShadowId)
        {
            _dbforms.CubicFootRules.Add((RulesCubicFoot)item);
            item.ShadowId = ShadowId;
        }
        public override void removeitem(RulesCubicFoot item)
        {
            _dbforms.CubicFootRules.Remove((RulesCubicFoot)item);
        }
        public override bool? duplicateitem(RulesCubicFoot old,
            RulesCubicFoot noo, int ShadowId)
        {
            // The copy takes its shadow id from the argument rather than from old, so it lands
            // under the target shadow while keeping old's rule settings.
            noo.ShadowId = ShadowId;
            noo.InputCode = old.InputCode;
            noo.LongLogButtLogRule = old.LongLogButtLogRule;
            noo.LongLogLengthDistribution = old.LongLogLengthDistribution;
            noo.LongLogLengthLimit = old.LongLogLengthLimit;
            noo.LongLogTaperRule = old.LongLogTaperRule;
            noo.Reference = old.Reference;
            noo.RuleName = old.RuleName;
            // Always reports true once the copy has been added.
            _dbforms.CubicFootRules.Add(noo);
            return true;
        }
    }
}
