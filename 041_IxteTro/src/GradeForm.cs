/*
 * Shows the log grades as a seventeen-column grid, validated by ValidateGrade and kept as
 * ShadowedObject.LogGrade; the base class receives the project, stand and flags as given.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class GradeForm : GradeFormsBase
    {
        public GradeForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            // Dotted names reach into each row's logGrade member; SpeciesGroupDisplayCode alone is
            // read from the row itself.
            InitTable(new TableFormControls(this, "Grades",
                "logGrade.InputCode", "logGrade.Abbreviation", "logGrade.Description", "SpeciesGroupDisplayCode", "logGrade.MarketingCategory", "logGrade.MinimumDiameter", "logGrade.MinimumLength", "logGrade.MaximumDiameter", "logGrade.MinimumBDFTPerLog", "logGrade.MinimumRingsPerInch", "logGrade.PercentSurfaceClear", "logGrade.MaximumKnotSizePerInch", "logGrade.KnotsPerFoot", "logGrade.SlopeOfGrain", "logGrade.ProductRecoveryMinimum", "logGrade.MaximumButtDiameter", "logGrade.LbsPerCcf"),
                new ValidateGrade(), ShadowedObject.LogGrade);
        }
    }
}
