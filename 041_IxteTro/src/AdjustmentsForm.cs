/*
 * Shows the Adjustments table for a project and stand as a seven-column grid from ZZv3d13_SpcsAbrv
 * to CubicFootMultiplier, passing ValidateAdjustment and ShadowedObject.Adjustment to InitTable.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class AdjustmentsForm : AdjustmentsFormsBase
    {
        public AdjustmentsForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Adjustments",
                "ZZv3d13_SpcsAbrv", "DisplayCode", "Status", "MinimumAge", "MaximumAge", "BoardFootMultiplier", "CubicFootMultiplier"),
                new ValidateAdjustment(), ShadowedObject.Adjustment);
        }
    }
}
