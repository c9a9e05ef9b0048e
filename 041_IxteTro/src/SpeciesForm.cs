/*
 * Sets up the species table form by passing InitTable its grid columns, a ValidateSpecies
 * validator and the TreeSpecies table kind.
 */
using BllCompute;
using BllEdit;
using Common;

namespace IxteTro
{
    public class SpeciesForm : SpeciesFormsBase
    {
        public SpeciesForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            // Names starting with "species." bind into each row's species object, while the
            // DisplayCode fields are read from the row itself; each caption is the text after the
            // last dot.
            InitTable(new TableFormControls(this, "Species",
                "species.InputCode", "species.SpcsAbrv", "species.Abbreviation", "species.Description", "species.CommonName", "species.ScientificName", "ASubODisplayCode", "FormFactorDisplayCode", "BarkFactorDisplayCode", "YieldDisplayCode", "BoardFootDisplayCode", "CubicFootDisplayCode", "species.WoodtypeCode", "species.ComponentCode", "species.MinDia", "species.MinLen", "species.MaxDia", "species.MaxLen", "species.MaxHeight", "species.MaxTreeDBH", "species.Trim", "species.LbsPerCcf", "species.BioMass", "species.PercentCarbon", "species.PercentDryWeight", "species.ZZv2d1_LandadexSpcsAbrv"),
                new ValidateSpecies(), ShadowedObject.TreeSpecies);
        }
    }
}
