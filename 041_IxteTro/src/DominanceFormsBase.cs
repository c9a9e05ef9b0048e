/*
 * Provides the dominant-priority rule table that the generic base form edits. Rows are read,
 * added, removed and cloned through _dbforms.PriorityRules, always scoped to one shadow set id.
 * Any change also marks the project's rules for refresh.
 */
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using BllCompute;
using Common;

namespace IxteTro
{
    public class DominanceFormsBase : FormsBase<RulesPrioritySelector, RulesPrioritySelector>
    {
        public override string FORM_TYPE
        {
            get { return "Dominant Priorities Table"; }
        }

        public DominanceFormsBase() : base()
        { }

        public DominanceFormsBase(BllCompute.ComputeProject project, BllCompute.ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        { }

        /// <summary>
        /// Rows come back sorted by ascending Priority, so the grid shows the most dominant rule
        /// first if lower numbers rank higher.
        /// </summary>
        public override IList<RulesPrioritySelector> shadowgetFiltered(int ShadowId)
        {
            return (from s in _dbforms.PriorityRules.ShadowGet(ShadowId) orderby s.Priority select s).ToList();
        }

        /// <summary>
        /// A new row starts blank: empty Item and Priority 0, tied to the given shadow set.
        /// </summary>
        public override void additem(RulesPrioritySelector item, int ShadowId)
        {
            item.ShadowId = ShadowId;
            item.Item = "";
            item.Priority = 0;
            _dbforms.PriorityRules.Add(item);
        }

        public override void removeitem(RulesPrioritySelector item)
        {
            _dbforms.PriorityRules.Remove(item);
        }

        /// <summary>
        /// Copies Item, Priority and Minimum into the new row under the target shadow set and
        /// always reports success with true.
        /// </summary>
        public override bool? duplicateitem(RulesPrioritySelector old, RulesPrioritySelector noo, int ShadowId)
        {
            noo.ShadowId = ShadowId;
            noo.Item = old.Item;
            noo.Priority = old.Priority;
            noo.Minimum = old.Minimum;
            _dbforms.PriorityRules.Add(noo);
            return true;
        }

        public override bool AnyChanges
        {
            get
            {
                return base.AnyChanges;
            }

            // RefreshRules is set on every assignment, including when AnyChanges is set back to
            // false.
            set
            {
                base.AnyChanges = value;
                _ProjectFlags.RefreshRules = true;
            }
        }
    }
}
