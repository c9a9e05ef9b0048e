using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    /// <summary>
    /// The shadowed object passed in names which cost table the project default comes from.
    /// </summary>
    public class CostForm : CostFormsBase
    {
        public CostForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags, ShadowedObject shadowing) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Costs",
                "StaticSpcsAbrv", "CostTypeDisplayCode", "CostCombineDisplayCode", "LineItemDescription", "UnitTypeDisplayCode", "cost.CostAmount", "cost.CombinePercent", "cost.AcresPerYear", "cost.YearsApplied", "cost.CostCategory", "cost.PrintOrder"),
                new ValidateCost(), shadowing);
        }
    }
}
