/*
 * Supplies pole grade rows to the generic forms base, keyed by shadow id: rows are read sorted by
 * SortOrder and are added, removed or duplicated through the PoleGrades set of _dbforms.
 */
using Db_Two2;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro
{
    public class PoleGradeFormsBase : FormsBase<ClassesPoleGrade, ClassesPoleGrade> {
        public override string FORM_TYPE {get { return "Pole Grades Table"; }}

        public PoleGradeFormsBase() : base() { }

        public PoleGradeFormsBase(BllCompute.ComputeProject project, BllCompute.ComputeStand stand, Common.Flags ProjectFlags) 
            : base(project, stand, ProjectFlags) { }

        /// <summary>
        /// Rows come back in ascending SortOrder.
        /// </summary>
        public override IList<ClassesPoleGrade> shadowgetFiltered(int ShadowId) {
            return _dbforms.PoleGrades.ShadowGet(ShadowId).OrderBy(t => t.SortOrder).ToList();
        }

        public override void additem(ClassesPoleGrade item, int ShadowId) {
            _dbforms.PoleGrades.Add(item);
            item.ShadowId = ShadowId;
        }

        public override void removeitem(ClassesPoleGrade item) {
            _dbforms.PoleGrades.Remove(item);
        }

        /// <summary>
        /// Only ClassName and SortOrder are copied from old, so any other field of noo keeps
        /// whatever it already held; the result is always true.
        /// </summary>
        public override bool? duplicateitem(ClassesPoleGrade old, ClassesPoleGrade noo, int ShadowId) {
            noo.ShadowId = ShadowId;
            noo.ClassName = old.ClassName;
            noo.SortOrder = old.SortOrder;
            _dbforms.PoleGrades.Add(noo);
            return true;
        }

    }
}
