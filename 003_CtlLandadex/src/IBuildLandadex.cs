/*
 * Contract for the per-stand builders that turn one stand into LANDADEX inputs: keyfile lines and
 * stand, plot and tree init rows, each adding problems to a shared errors list.
 */
using BllCompute;
using Db_LandadexOut;
using ObneBex;
using System.Collections.Generic;

namespace CtlLandadex
{
    public interface IBuildLandadex
    {
        List<string> GenerateKeyfileEntries(int StandId, int RunNumber, int startYr, int cruisedYr, List<string> errors);
        LANDADEX_StandInit BuildStandInit(GrowthHandler gdb, ComputeStand cpstand, int InvYear, List<string> errors, bool doRemap = true);
        List<LANDADEX_PlotInit> BuildPlotInit(ComputeStand cpstand, int InvYear, List<string> errors, int? minHeightToGrow = null, bool doRemap = true);
        List<LANDADEX_TreeInit> BuildTrees(ComputeStand cpstand, List<string> errors, int? minHeightToGrow = null);
    }
}
