using BllCompute;
using Common;
using Db_Two2;
using System.Collections.Generic;
using System.Linq;


namespace IxteTro
{
    public class BarkFactorFormsBase : FormsBase<RulesBarkFactor, RulesBarkFactor>
    {
        #region constructors ==============================================================

        public BarkFactorFormsBase() { }

        public BarkFactorFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        { }

        #endregion constructors ===========================================================



        public override string FORM_TYPE { get => "Bark Factors Table"; }


        #region overrides ==================================================================

        /// <summary>
        /// gets all the items that are filtered. What the the user can see and wants to edit.
        /// it is also what the user can delete.
        /// </summary>
        /// <param name="ShadowId"></param>
        /// <returns></returns>
        public override IList<RulesBarkFactor> shadowgetFiltered(int ShadowId)
        {
            // Ordering by species abbreviation happens in memory after ShadowGet, so the rows
            // always come back species-sorted whatever order the store returns.
            return _dbforms.BarkFactor.ShadowGet(ShadowId).OrderBy(t => t.SpcsAbrv).ToList();
        }


        /// <summary>
        /// adds a new item to the project, in the proper shadow
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ShadowId"></param>
        public override void additem(RulesBarkFactor item, int ShadowId)
        {
            _dbforms.BarkFactor.Add(item);
            // The version id is stamped after Add, so the item is already tracked when it is
            // assigned; this relies on changes being saved later, not inside Add.
            item.ShadowId = ShadowId;
        }


        /// <summary>
        /// removes an item from the project
        /// </summary>
        /// <param name="item"></param>
        public override void removeitem(RulesBarkFactor item)
        {
            _dbforms.BarkFactor.Remove(item);
        }

        /// <summary>
        /// takes an item directly from the project and duplicates it.
        /// </summary>
        /// <param name="old"></param>
        /// <param name="noo"></param>
        /// <param name="ShadowId"></param>
        /// <returns></returns>
        public override bool? duplicateitem(RulesBarkFactor old, RulesBarkFactor noo, int ShadowId)
        {
            // Stamping ShadowId first ties the copy to the target rule version, which may differ
            // from the version old belongs to.
            noo.ShadowId = ShadowId;
            noo.GroupSpeciesBarkFactor = old.GroupSpeciesBarkFactor;
            // Both the navigation object and its id are copied, so the copy points at the same
            // group as old whichever of the two the data layer reads.
            noo.GroupSpeciesBarkFactorId = old.GroupSpeciesBarkFactorId;
            noo.Intercept = old.Intercept;
            noo.Slope = old.Slope;
            noo.SpcsAbrv = old.SpcsAbrv;
            noo.Description = old.Description;

            _dbforms.BarkFactor.Add(noo);
            // Always reports success; no other outcome is produced here.
            return true; // that is all there is to this one.
        }

        #endregion overrides ===============================================================
    }
}
