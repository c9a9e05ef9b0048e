/*
 * Shows the form factors as a four-column grid of species code, description and the A and B
 * values, validated by ValidateFormFactor and kept as ShadowedObject.FormFactor.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class FormFactorForm : FormFactorFormsBase
    {
        public FormFactorForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Form Factors",
                "SpcsAbrv", "Description", "Avalue", "Bvalue"),
                new ValidateFormFactor(), ShadowedObject.FormFactor);
        }
    }
}
