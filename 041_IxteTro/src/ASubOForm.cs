/*
 * Shows the A Sub O table for the given project and stand as a grid of seven columns, validated by
 * ValidateASubO and kept under ShadowedObject.ASubO.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class ASubOForm : ASubOFormsBase
    {
        public ASubOForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "A Sub O",
                "SpcsAbrv", "Description", "MinAge", "MaxAge", "Avalue", "Bvalue", "Cvalue"),
                new ValidateASubO(), ShadowedObject.ASubO);
        }
    }
}
