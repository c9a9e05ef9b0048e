/*
 * Handles the rows of the form factor table through _dbforms.FormFactor: it lists one shadow's
 * rows sorted by species abbreviation, adds and removes rows, and copies a row into a shadow.
 */
using System.Collections.Generic;
using System.Linq;
using Db_Two2;

namespace IxteTro
{
    public class FormFactorFormsBase : FormsBase<RulesFormFactor, RulesFormFactor>
    {
        public override string FORM_TYPE => "Form Factor Table";

        public FormFactorFormsBase()
        {
        }

        public FormFactorFormsBase(BllCompute.ComputeProject project, BllCompute.ComputeStand stand,
            Common.Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
        }

        public override IList<RulesFormFactor> shadowgetFiltered(int ShadowId)
        {
            // Sorting by SpcsAbrv returns rows in species-abbreviation order, whatever order
            // ShadowGet gives them in.
            return _dbforms.FormFactor.ShadowGet(ShadowId).OrderBy(t => t.SpcsAbrv).ToList();
        }

        public override void additem(RulesFormFactor item, int ShadowId)
        {
            _dbforms.FormFactor.Add(item);
            // ShadowId is set after Add here, while duplicateitem sets it before Add.
            item.ShadowId = ShadowId;
        }

        public override void removeitem(RulesFormFactor item)
        {
            _dbforms.FormFactor.Remove(item);
        }

        /// <summary>
        /// The result is always true, and noo is always added.
        /// </summary>
        public override bool? duplicateitem(RulesFormFactor old, RulesFormFactor noo, int ShadowId)
        {
            noo.ShadowId = ShadowId;

            // The group object and its id are both copied, so the copy keeps the same group link
            // as old.
            noo.GroupSpeciesFormFactor = old.GroupSpeciesFormFactor;
            noo.GroupSpeciesFormFactorId = old.GroupSpeciesFormFactorId;
            noo.Avalue = old.Avalue;
            noo.Bvalue = old.Bvalue;
            noo.SpcsAbrv = old.SpcsAbrv;
            noo.Description = old.Description;
            _dbforms.FormFactor.Add(noo);
            return true;
        }
    }
}
