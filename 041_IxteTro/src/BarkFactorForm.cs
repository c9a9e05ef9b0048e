/*
 * Shows the bark factors as a four-column grid of species code, description, intercept and slope,
 * passing ValidateBarkFactor and ShadowedObject.BarkFactor to InitTable.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class BarkFactorForm : BarkFactorFormsBase
    {
        public BarkFactorForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Bark Factors",
                "SpcsAbrv", "Description", "Intercept", "Slope"),
                new ValidateBarkFactor(), ShadowedObject.BarkFactor);
        }
    }
}
