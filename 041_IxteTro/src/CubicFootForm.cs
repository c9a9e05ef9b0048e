/*
 * Shows the cubic foot rules as an eight-column grid, four of whose columns are long-log settings;
 * like the board foot and dominance forms it passes ValidateGeneric, and the table is kept as
 * ShadowedObject.CuFtRule.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class CubicFootForm : CubicFootFormsBase
    {
        public CubicFootForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Cubic Foot Rules",
                "InputCode", "RuleName", "Reference", "CubicVolumeFormula", "LongLogButtLogRule", "LongLogTaperRule", "LongLogLengthDistribution", "LongLogLengthLimit"),
                new ValidateGeneric(), ShadowedObject.CuFtRule);
        }
    }
}
