/*
 * Shows the piling grades as a ClassName and SortOrder grid; ValidatePnP, shared with the other
 * pole and piling forms, goes to InitTable with ShadowedObject.PilingGrade.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class PilingGradeForm : PilingGradeFormsBase
    {
        public PilingGradeForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Piling Grades",
                "ClassName", "SortOrder"),
                new ValidatePnP(), ShadowedObject.PilingGrade);
        }
    }
}
