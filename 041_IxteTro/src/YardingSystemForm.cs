/*
 * Sets up the form's table of yarding systems, with its title and the columns it shows, a
 * validator for its rows and the YardingSystem shadowed object.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class YardingSystemForm : YardingSystemFormsBase
    {
        public YardingSystemForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            InitTable(new TableFormControls(this, "Yarding Systems",
                "yarding.Order", "yarding.Code", "yarding.Category", "yarding.Description", "yarding.CostAmount", "UnitTypeDisplayCode"),
                new ValidateYarding(), ShadowedObject.YardingSystem);
        }
    }
}
