/*
 * Edits the RulesASubO rows of one shadow through the shared _dbforms.ASubO set, in place of the
 * generic FormsBase hooks. Listing returns that shadow's rows sorted by SpcsAbrv. Adding and
 * duplicating both put a row into the set and stamp it with the given ShadowId.
 */
namespace IxteTro
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using BllCompute;

    using Common;

    using Db_Two2;

    public class ASubOFormsBase : FormsBase<RulesASubO, RulesASubO>
    {
        public override string FORM_TYPE => "A SubO Table";

        public ASubOFormsBase()
        {
        }

        public ASubOFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        {
        }
        /// <summary>
        /// Sorting by SpcsAbrv happens in memory after ShadowGet, and the result is a new list each
        /// call.
        /// </summary>
        public override IList<RulesASubO> shadowgetFiltered(int ShadowId) =>
            _dbforms.ASubO
                .ShadowGet(ShadowId)
                .OrderBy(t => t.SpcsAbrv).ToList();

        public override void additem(RulesASubO item, int ShadowId)
        {
            _dbforms.ASubO.Add(item);

            // The ShadowId is assigned after the row has been added to the set.
            item.ShadowId = ShadowId;
        }

        public override void removeitem(RulesASubO item) =>
            _dbforms.ASubO.Remove(item);

        /// <summary>
        /// Copies every rule field from old onto noo, both the GroupSpeciesASubO reference and its
        /// Id, so the copy points at the same group. It then moves noo into the target shadow and
        /// adds it. Always reports true.
        /// </summary>
        public override bool? duplicateitem(RulesASubO old, RulesASubO noo, int ShadowId)
        {
            noo.ShadowId = ShadowId;
            noo.GroupSpeciesASubO = old.GroupSpeciesASubO;
            noo.GroupSpeciesASubOId = old.GroupSpeciesASubOId;
            noo.MinAge = old.MinAge;
            noo.MaxAge = old.MaxAge;
            noo.Avalue = old.Avalue;
            noo.Bvalue = old.Bvalue;
            noo.Cvalue = old.Cvalue;
            noo.SpcsAbrv = old.SpcsAbrv;
            noo.Description = old.Description;

            _dbforms.ASubO.Add(noo);

            return true;
        }
    }
}
