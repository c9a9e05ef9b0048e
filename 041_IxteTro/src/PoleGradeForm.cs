/*
 * Mirrors the piling grades form for poles: a ClassName and SortOrder grid passed to InitTable
 * with ValidatePnP and ShadowedObject.PoleGrade.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class PoleGradeForm : PoleGradeFormsBase
    {
        public PoleGradeForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Pole Grades",
                "ClassName", "SortOrder"),
                new ValidatePnP(), ShadowedObject.PoleGrade);
        }
    }
}
