/*
 * Calls ClearCopyId on repositories reached through a One8Handler, in two fixed lists.
 * ClearClassesCopyIds walks 54 repositories and ClearDataCopyIds 21, and the two lists share only
 * Shadows. Both methods are static, keep no state and act only on the handler passed in, so they
 * can run in either order or alone. What ClearCopyId does lies in the repositories themselves.
 */
using Common;

namespace ObneBex
{
    public class HouseKeeping
    {
        /// <summary>
        /// The calls run one after another with no error handling here, so an exception from any
        /// ClearCopyId stops the ones after it.
        /// </summary>
        public static void ClearClassesCopyIds(One8Handler db)
        {
            db.Adjustments.ClearCopyId();
            db.ASubO.ClearCopyId();
            db.ASubOSpeciesGroups.ClearCopyId();
            db.BarkFactor.ClearCopyId();
            db.BarkFactorSpeciesGroups.ClearCopyId();
            db.BoardFootRules.ClearCopyId();
            db.Companies.ClearCopyId();
            db.CostCombines.ClearCopyId();
            db.Costs.ClearCopyId();
            db.CostTypes.ClearCopyId();
            db.CubicFootRules.ClearCopyId();
            db.Folders.ClearCopyId();
            db.FormFactor.ClearCopyId();
            db.FormFactorSpeciesGroups.ClearCopyId();
            db.HaulingCosts.ClearCopyId();
            db.LineItems.ClearCopyId();
            db.LogDiams.ClearCopyId();
            db.LogGrades.ClearCopyId();
            db.LogLengths.ClearCopyId();
            db.LogPrices.ClearCopyId();
            db.LogPriceSpecs.ClearCopyId();
            db.LogSorts.ClearCopyId();
            db.NormalityRules.ClearCopyId();
            db.PilingDims.ClearCopyId();
            db.PilingGrades.ClearCopyId();
            db.PilingLengths.ClearCopyId();
            db.PilingPrices.ClearCopyId();
            db.PilingPriceSpecs.ClearCopyId();
            db.PoleDiams.ClearCopyId();
            db.PoleGrades.ClearCopyId();
            db.PoleLengths.ClearCopyId();
            db.PolePrices.ClearCopyId();
            db.PolePriceSpecs.ClearCopyId();
            db.PoleTops.ClearCopyId();
            db.PoleUnitPrices.ClearCopyId();
            db.PriorityRules.ClearCopyId();
            db.ReforestGrades.ClearCopyId();
            // Shadows is also in ClearDataCopyIds, so running both methods calls its ClearCopyId
            // twice.
            db.Shadows.ClearCopyId();
            db.SortGradeSpeciesGroups.ClearCopyId();
            db.SortGradeGroupMaps.ClearCopyId();
            db.Species.ClearCopyId();
            db.SpeciesComboMaps.ClearCopyId();
            db.SpeciesCombos.ClearCopyId();
            db.StandDiams.ClearCopyId();
            db.StandSource.ClearCopyId();
            db.StaticSpecies.ClearCopyId();
            db.SuppleData.ClearCopyId();
            db.SuppleTitles.ClearCopyId();
            db.TreeSource.ClearCopyId();
            db.TreeStatus.ClearCopyId();
            db.UnitTypes.ClearCopyId();
            db.YardingSystems.ClearCopyId();
            db.Yield.ClearCopyId();
            db.YieldSpeciesGroups.ClearCopyId();
        }



        /// <summary>
        /// Independent of ClearClassesCopyIds; it covers its own list and needs nothing run before
        /// it.
        /// </summary>
        public static void ClearDataCopyIds(One8Handler db)
        {
            db.Ages.ClearCopyId();
            db.ATMs.ClearCopyId();
            db.CruiserGroupMaps.ClearCopyId();
            db.CruiserGroups.ClearCopyId();
            db.DataProjects.ClearCopyId();
            db.DataShadows.ClearCopyId();
            db.PlotFactors.ClearCopyId();
            db.Plots.ClearCopyId();
            db.RuleShadows.ClearCopyId();
            db.Sections.ClearCopyId();
            db.Segments.ClearCopyId();
            db.Shadows.ClearCopyId();
            db.SiteIndexes.ClearCopyId();
            db.SiteIndexMap.ClearCopyId();
            db.StandHaulings.ClearCopyId();
            db.StandMetrics.ClearCopyId();
            db.Stands.ClearCopyId();
            db.SuppleShadows.ClearCopyId();
            db.TreeDbhMetrics.ClearCopyId();
            db.Trees.ClearCopyId();
            db.Users.ClearCopyId();
        }
    }
}
