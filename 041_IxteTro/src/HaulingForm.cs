/*
 * Shows the hauling costs as an eight-column grid, checked by ValidateHauling and kept as
 * ShadowedObject.HaulingCost; every field except UnitTypeDisplayCode is read through each row's
 * cost member.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class HaulingForm : HaulingFormsBase
    {
        public HaulingForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Hauling Costs",
                "cost.Destination", "cost.AvgLoad", "UnitTypeDisplayCode", "cost.RoundTripMiles", "cost.CostPerHour", "cost.Hours", "cost.Minutes", "cost.LoadUnloadHours"),
                new ValidateHauling(), ShadowedObject.HaulingCost);
        }
    }
}
