using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    /// <summary>
    /// Stand diameter classes are no shadowed object of the project: the table shown first is the
    /// one whose id the caller passes.
    /// </summary>
    public class StandDiameterForm : StandDiameterFormsBase
    {
        private int? _shadowId;

        public StandDiameterForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags, int? ShadowId) : base(project, stand, ProjectFlags)
        {
            _shadowId = ShadowId;
            InitTable(new TableFormControls(this, "Stand Diameters", "Item", "MinDbh", "MaxDbh"), new ValidateGeneric(), null);
        }

        protected override bool shadowInit()
        {
            _grid._currentDefaultShadowTableId = _shadowId;
            _grid._currentDefaultShadowTableName = _dbforms.Shadows.GetName(_shadowId);
            return base.shadowInit();
        }
    }
}
