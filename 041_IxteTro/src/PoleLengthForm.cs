/*
 * Shows the pole length classes as a Length, Lower and Upper grid, matching the piling lengths
 * form but stored as ShadowedObject.PoleLength with ValidatePnP.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class PoleLengthForm : PoleLengthFormsBase
    {
        public PoleLengthForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Pole Lengths",
                "Length", "Lower", "Upper"),
                new ValidatePnP(), ShadowedObject.PoleLength);
        }
    }
}
