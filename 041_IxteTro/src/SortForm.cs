/*
 * Sets up the log sort table form by passing InitTable the grid columns, a ValidateSort validator
 * and the LogSort table kind.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class SortForm : SortFormsBase
    {
        public SortForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            // Dotted names bind to each row's logSort member, and each caption is the text after
            // the last dot; SpeciesGroupDisplayCode binds on the row itself.
            InitTable(new TableFormControls(this, "Sorts",
                "logSort.InputCode", "logSort.Abbreviation", "logSort.Description", "SpeciesGroupDisplayCode", "logSort.MarketingCategory", "logSort.MinimumDiameter", "logSort.MinimumLength", "logSort.MaximumDiameter", "logSort.MinimumBDFTPerLog", "logSort.MinimumRingsPerInch", "logSort.PercentSurfaceClear", "logSort.MaximumKnotSizePerInch", "logSort.KnotsPerFoot", "logSort.SlopeOfGrain", "logSort.ProductRecoveryMinimum", "logSort.MaximumButtDiameter", "logSort.LbsPerCcf"),
                new ValidateSort(), ShadowedObject.LogSort);
        }
    }
}
