/*
 * Links a diameters table form to the LogDiams store of the inherited database handler. It reads,
 * adds, removes and copies ClassesLogDia rows, each scoped to the ShadowId that the caller passes
 * in.
 */
using BllCompute;
using Common;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro
{
    public class DiametersBase : FormsBase<Db_Two2.ClassesLogDia, Db_Two2.ClassesLogDia>
    {
        public override string FORM_TYPE { get { return "Diameters Table"; } }

        public DiametersBase() { }

        public DiametersBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags) { }

        /// <summary>
        /// The rows come back sorted ascending by Lower, whatever order the store returns them in.
        /// </summary>
        public override IList<Db_Two2.ClassesLogDia> shadowgetFiltered(int ShadowId)
             => _dbforms.LogDiams.ShadowGet(ShadowId).OrderBy(t => t.Lower).ToList();

        public override void additem(Db_Two2.ClassesLogDia item, int ShadowId)
        {
            item.ShadowId = ShadowId;
            _dbforms.LogDiams.Add(item);
        }

        public override void removeitem(Db_Two2.ClassesLogDia item)
             => _dbforms.LogDiams.Remove(item);

        /// <summary>
        /// Only Lower and Upper are copied from old onto noo. The copy is then tagged with the
        /// target ShadowId and added, and the result is always true.
        /// </summary>
        public override bool? duplicateitem(Db_Two2.ClassesLogDia old, Db_Two2.ClassesLogDia noo, int ShadowId)
        {
            noo.ShadowId = ShadowId;
            noo.Lower = old.Lower;
            noo.Upper = old.Upper;
            _dbforms.LogDiams.Add(noo);
            return true;
        }
    }
}
