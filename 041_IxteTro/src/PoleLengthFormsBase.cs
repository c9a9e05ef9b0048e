/*
 * Supplies pole-length table rows to the generic forms base for one shadow id: it reads that
 * shadow's rows sorted by lower bound, adds and removes rows in the PoleLengths set, and clones a
 * row under a given shadow id.
 */
using Db_Two2;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro
{
    public class PoleLengthFormsBase : FormsBase<ClassesPoleLength, ClassesPoleLength>
    {
        public override string FORM_TYPE { get { return "Pole Lengths Table"; } }
        public PoleLengthFormsBase() : base() { }
        public PoleLengthFormsBase(BllCompute.ComputeProject project, BllCompute.ComputeStand stand, Common.Flags ProjectFlags) : base(project, stand, ProjectFlags) { }

        public override IList<ClassesPoleLength> shadowgetFiltered(int ShadowId)
        {
            // Rows come back in ascending order of Lower, so rows with Lower 40, 10 and 25 are
            // returned as 10, 25, 40.
            return _dbforms.PoleLengths.ShadowGet(ShadowId).OrderBy(t => t.Lower).ToList();
        }
        public override void additem(ClassesPoleLength item, int ShadowId)
        {
            _dbforms.PoleLengths.Add(item);
            item.ShadowId = ShadowId;
        }
        public override void removeitem(ClassesPoleLength item)
        {
            _dbforms.PoleLengths.Remove(item);
        }
        /// <summary>
        /// Only Length, Lower and Upper are copied from old; any other fields of noo keep their
        /// values, and the method always returns true.
        /// </summary>
        public override bool? duplicateitem(ClassesPoleLength old, ClassesPoleLength noo, int ShadowId)
        {
            noo.ShadowId = ShadowId;
            noo.Length = old.Length;
            noo.Lower = old.Lower;
            noo.Upper = old.Upper;
            _dbforms.PoleLengths.Add(noo);
            return true;
        }
    }
}
