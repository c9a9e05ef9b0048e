/*
 * Shows the dominance rules as a three-column grid of Item, Priority and Minimum, passing
 * ValidateGeneric and ShadowedObject.DomPriority to the base class's InitTable.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class DominanceForm : DominanceFormsBase
    {
        public DominanceForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Dominance Rules",
                "Item", "Priority", "Minimum"),
                new ValidateGeneric(), ShadowedObject.DomPriority);
        }
    }
}
