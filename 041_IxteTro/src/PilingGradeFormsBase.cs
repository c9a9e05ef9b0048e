/*
 * Adapts the generic form base to piling grade records. It lists the records for one ShadowId in
 * SortOrder order, and adds, removes or copies records through the PilingGrades collection of
 * _dbforms.
 */
using System.Collections.Generic;
using BllCompute;
using Common;
using Db_Two2;
using DevExpress.XtraEditors;
using System.Linq;

namespace IxteTro
{
    public class PilingGradeFormsBase : FormsBase<ClassesPilingGrade, ClassesPilingGrade>
    {
        public override string FORM_TYPE => "Piling Grades Table";

        public PilingGradeFormsBase()
        {

        }

        public PilingGradeFormsBase(ComputeProject project, ComputeStand stand,Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        {
        }

        /// <summary>
        /// OrderBy is a stable sort, so records with equal SortOrder keep the order ShadowGet
        /// returned them in.
        /// </summary>
        public override IList<ClassesPilingGrade> shadowgetFiltered(int ShadowId) => _dbforms.PilingGrades.ShadowGet(ShadowId).OrderBy(t => t.SortOrder).ToList();

        public override void additem(ClassesPilingGrade item, int ShadowId)
        {
            _dbforms.PilingGrades.Add(item);
            item.ShadowId = ShadowId;
        }

        public override void removeitem(ClassesPilingGrade item) => _dbforms.PilingGrades.Remove(item);

        /// <summary>
        /// Only ClassName and SortOrder are copied from the old record; the new one is tied to the
        /// given ShadowId. This always returns true, never null or false.
        /// </summary>
        public override bool? duplicateitem(ClassesPilingGrade old, ClassesPilingGrade noo, int ShadowId)
        {
            noo.ShadowId = ShadowId;
            noo.ClassName = old.ClassName;
            noo.SortOrder = old.SortOrder;



            _dbforms.PilingGrades.Add(noo);
            return true;

        }
    }
}
