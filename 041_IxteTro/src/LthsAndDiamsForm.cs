using BllCompute;
using Common;

namespace IxteTro
{
    /// <summary>
    /// The project's log lengths and diameters, opened from the project's tables: the two-table
    /// form of the project's data set.
    /// </summary>
    public class LthsAndDiamsForm : DualDiaLthForm
    {
        public LthsAndDiamsForm(int projectId, Flags flags, ComputeProject project, int shadowSetForDataId) : base(project, null, flags)
        {
            Text = "Log Lengths & Diameters Tables";
        }
    }
}
