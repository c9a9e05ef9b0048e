/*
 * Turns a keyboard-input stand into LANDADEX input rows; such a stand carries per-species metric
 * rows (KbdSpcsMetrics) rather than individual trees. Keyfile entries are handed to _landadexKeys
 * and the stand row to the base class's buildStandInit, while the plot and tree rows are built
 * here. The whole stand becomes a single plot whose ids all equal the stand id, and each species
 * row becomes one tree record on that plot. Failures are reported by appending to the shared
 * errors list and returning null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BllCompute;
using Common;
using DbAccess;
using DTOs;
using Db_LandadexOut;
using ObneBex;

namespace CtlLandadex
{
    /// <summary>
    /// Relies on base-class members _landadexKeys, _parent, buildStandInit, getStateData,
    /// getCountyData and strip_errors; the constructor only forwards its arguments.
    /// </summary>
    class BuildLandadexOutKeyboard : BuildLandadexOutBase, IBuildLandadex
    {
        public BuildLandadexOutKeyboard(ComputeProject parent, RemapSiteIndex remapper)
            : base(parent, remapper)
        {
        }

        // Note: We don't support keyboard plot records. Doing that would make this more complicated in that we have
        // more tables to join and more variability to account for.
        public List<string> GenerateKeyfileEntries(int StandId, int RunNumber, int startYr, int cruisedYr, List<string> errors)
        {
            return _landadexKeys.GenerateKeyfileEntries_KbdInput(StandId, RunNumber, startYr, cruisedYr, errors);
        }

        public LANDADEX_StandInit BuildStandInit(ObneBex.GrowthHandler gdb, ComputeStand cpstand, int InvYear, List<string> errors, bool doRemap = true)
        {
            return buildStandInit(gdb, cpstand, InvYear, errors, true);
        }


        /// <summary>
        /// Returns a one-element list that describes the stand as a single plot. Id, PLOT_ID,
        /// STANDPLOT_ID and STAND_ID all carry the stand id, VARIANT is fixed to "pn", and state
        /// and county are looked up from the stand. Returns null without adding an error when
        /// StandMetrics is missing.
        /// </summary>
        public List<LANDADEX_PlotInit> BuildPlotInit(ComputeStand cpstand, int InvYear, List<string> errors, int? minHeightToGrow = null, bool doRemap = true)
        {
            var standId = cpstand._DbData.Id;
            if (cpstand?.StandMetrics == null)
            {
                return null;
            }

            var state = getStateData(cpstand);
            var county = getCountyData(cpstand, state);
            var plotRow = new LANDADEX_PlotInit()
            {
                Id = standId,
                PLOT_ID = standId,
                STANDPLOT_ID = $"{standId}",
                STAND_ID = $"{standId}",
                VARIANT = "pn",
                INV_YEAR = InvYear,
                GROUPS = "All_Plots",
                BASAL_AREA_FACTOR = 0,
                INV_PLOT_SIZE = 1,
                BRK_DBH = 999,
                NUM_PLOTS = 1,
                STATE = state,
                COUNTY = county
            };
            return new List<LANDADEX_PlotInit>() { plotRow };
        }

        /// <summary>
        /// Emits one tree row per KbdSpcsMetrics entry, in list order, and accepts 1 to 100
        /// entries; zero or more than 100 log an error and return null. The rows then pass through
        /// strip_errors, and an empty result there is also reported and returned as null.
        /// </summary>
        public List<LANDADEX_TreeInit> BuildTrees(ComputeStand cpstand, List<string> errors, int? minHeightToGrow = null)
        {
            var standId = cpstand._DbData.Id;
            var mets = cpstand.KbdSpcsMetrics;
            var numRows = mets?.Count();
            if (!(numRows > 0))
            {
                errors.Add($"Error. KbdStand StandName: {cpstand?._DbData?.StandName}, StandId: {standId}. No rows to process.");
                return null;
            }
            if (numRows > 100)
            {
                errors.Add($"Error. KbdStand StandName: {cpstand?._DbData?.StandName}, StandId: {standId}. Too many KbdInput entries for stand.");
                return null;
            }

            // Row ids run consecutively from a base derived from the stand id, so three metric
            // rows get base, base+1 and base+2.
            var treeStartId = Helper.BuildKbdInputIdBase(standId);
            var landadexTrees = new List<LANDADEX_TreeInit>(); // Could be up to 100 entries, 1 per LandadexSpecies
            for (int i = 0; i < mets.Count(); i++)
            {
                var met = mets[i];
                var spc = _parent.LandadexSpeciesId(met);
                // Each row represents a species' per-acre count, with TREE_COUNT taken from
                // StandTpa. HISTORY is 9 for status code "D" and 1 for any other code, including
                // null.
                var treeRow = new LANDADEX_TreeInit()
                {
                    Id = treeStartId + i,
                    STAND_ID = $"{standId}",
                    PLOT_ID = standId,
                    STANDPLOT_ID = $"{standId}",
                    TREE_ID = met.DbId,
                    TREE_COUNT = met.StandTpa,
                    HISTORY = met.StatusCode == "D" ? 9 : 1,
                    SPECIES = spc,
                    DIAMETER = met.Dbh,
                    AGE = met.Age
                };
                landadexTrees.Add(treeRow);
            }

            // Strip errors, based on a set of experiments testing KCP trees on different species
            var treerowsStripped = strip_errors(landadexTrees.ToList(), mets, errors);
            if (!(treerowsStripped?.Count > 0))
            {
                errors.Add($"Error. CruisedStand Name: {cpstand?._DbData?.StandName}, StandId: {standId}. No rows were generated");
                return null;
            }

            if (!(treerowsStripped?.Count > 0))
            {
                errors.Add($"Error. KbdStand Name: {cpstand?._DbData?.StandName}, StandId: {standId}. No rows were generated");
                return null;
            }

            return treerowsStripped;
        }

        private List<CoreMetrics> splitSingleEntry(List<CoreMetrics> sp_mets)
        {
            // Copy all of the data. Doesn't matter that Ids are wrong
            var original = new CoreMetrics(sp_mets[0]);
            var split = original;
            split.StandTpa /= 2;
            sp_mets[0].StandTpa = original.StandTpa;

            sp_mets.Add(split);
            return sp_mets;
        }

    }
}
