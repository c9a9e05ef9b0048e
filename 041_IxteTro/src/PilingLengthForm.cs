/*
 * Shows the piling length classes as a grid of Length with its Lower and Upper values, using
 * ValidatePnP and ShadowedObject.PilingLength.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class PilingLengthForm : PilingLengthFormsBase
    {
        public PilingLengthForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Piling Lengths",
                "Length", "Lower", "Upper"),
                new ValidatePnP(), ShadowedObject.PilingLength);
        }
    }
}
