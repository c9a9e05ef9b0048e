/*
 * Sets up the stand source table form with four grid columns, the ValidateStandSource validator
 * and the StandSource table kind.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class StandSourceForm : StandSourceFormsBase
    {
        public StandSourceForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Stand Sources",
                "Order", "Code", "Category", "Description"),
                new ValidateStandSource(), ShadowedObject.StandSource);
        }
    }
}
