/*
 * Supplies the piling-length rows of one shadow to the shared forms logic and writes edits through
 * the PilingLengths set of _dbforms. Rows are read sorted by Length, and a copy takes only Length,
 * Lower and Upper from its source, under the target ShadowId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BllCompute;
using Db_Two2;
using Common;

namespace IxteTro
{
	public class PilingLengthFormsBase : FormsBase<ClassesPilingLength,ClassesPilingLength>
    {
        public override string FORM_TYPE => "Piling Lengths Table";

        public PilingLengthFormsBase() : base()
        {

        }

        public PilingLengthFormsBase(
            ComputeProject project, ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        {

        }

        public override IList<ClassesPilingLength> shadowgetFiltered(
            int ShadowId)
        {
            // Sorts ascending by Length, so stored lengths 10, 5, 20 come back as 5, 10, 20.
            return _dbforms.PilingLengths.ShadowGet(ShadowId).OrderBy(t => t.Length).ToList();
        }

        public override void additem(
            ClassesPilingLength item,
            int ShadowId)
        {
            _dbforms.PilingLengths.Add(item);
            item.ShadowId = ShadowId;
        }

        public override void removeitem(ClassesPilingLength item)
        {
            _dbforms.PilingLengths.Remove(item);
        }

        public override bool? duplicateitem(
            ClassesPilingLength old, ClassesPilingLength noo, int ShadowId)
        {
            // Only the shadow and these three values are set here; any other field of noo keeps
            // whatever the caller gave it.
            noo.ShadowId = ShadowId;
            noo.Length = old.Length;
            noo.Lower = old.Lower;
            noo.Upper = old.Upper;
            _dbforms.PilingLengths.Add(noo);

            // No path here returns false or null.
            return true;
        }

    }
}
