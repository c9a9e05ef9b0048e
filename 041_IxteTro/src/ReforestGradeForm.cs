/*
 * Sets up the reforestation grade table form by passing the base InitTable four grid columns, the
 * generic validator and the ReforestGrade table kind.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class ReforestGradeForm : ReforestGradeFormBase
    {
        public ReforestGradeForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Reforestation Grades",
                "ClassName", "SortOrder", "Lower", "Upper"),
                new ValidateGeneric(), ShadowedObject.ReforestGrade);
        }
    }
}
