/*
 * Shows the board foot rules as an eight-column grid from InputCode to Taper; it shares
 * ValidateGeneric with the cubic foot and dominance forms and is kept as ShadowedObject.BdFtRule.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class BoardFootForm : BoardFootFormsBase
    {
        public BoardFootForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Board Foot Rules",
                "InputCode", "Name", "ReferenceBook", "VolumeTable", "Diameter", "SplitLogLength", "SplitLogRule", "Taper"),
                new ValidateGeneric(), ShadowedObject.BdFtRule);
        }
    }
}
