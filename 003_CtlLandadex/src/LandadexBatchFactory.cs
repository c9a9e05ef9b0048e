/*
 * Selects computed stands that can be grown and splits them into LandadexBatch groups that share
 * cruised status, inventory year and variant. PrepStands must run first: it loads each requested
 * stand, keeps the qualifying ones, and fills _variants, the stand-id-to-variant map that later
 * batching reads. BuildBatches then separates cruised from non-cruised stands and fills in missing
 * diameter and trees-per-acre on the non-cruised stands' species rows, writing them back through
 * Crudder. It then buckets each group by inventory year and then by variant. Problems are
 * collected as text in the caller's errors list; the exception is a null species row, which
 * throws.
 */
using Common;
using DbAccess;
using BllCompute;
using System;
using System.Collections.Generic;
using System.Linq;
using ObneBex;
using DTOs;
using BllCrud;
using BllComputeHelpers;

namespace CtlLandadex
{
    public class LandadexBatchFactory
    {
        // Build a master list of stands. Then break down into batches
        public LandadexBatchFactory(ComputeProject parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// A stand is kept only if it loads, is not empty, was cruised, has at least one tree
        /// passing the height filter, and has both State and County. A stand failing only the
        /// State/County check is reported in errors; the other rejected stands are skipped
        /// silently.
        /// </summary>
        public List<ComputeStand> PrepStands(DbHandler dbh, GrowthHandler gdb, OptionsCompute options, int[] StandIds, List<string> errors)
        {
            var results = new List<ComputeStand>();
            foreach (var StandId in StandIds)
            {
                ComputeStand cpstand = _parent.GetComputed(dbh, options, StandId);
                // Stands that are missing, empty or not cruised are skipped here.
                if (cpstand == null || cpstand.IsEmpty() || cpstand?.WasCruised == false)
                {
                    continue;
                }

                var trees = cpstand.ComputedTrees;

                // Under SHORT_YIELD a tree counts only if it has Results and a computed height
                // above YieldGrowthShortTreesAt: with a threshold of 5, height 5 is dropped and
                // 5.1 kept. Other strategies use 0, which turns the filter off.
                var minHeightToGrow = options.GrowthStrategy == GrowthStrategyOption.SHORT_YIELD ? options.YieldGrowthShortTreesAt : 0;
                if (minHeightToGrow > 0)
                {
                    trees = trees.Where(x => 
                    {
                        var treeResults = x.Results;
                        if (treeResults == null)
                        {
                            return false;
                        }
                        var h = treeResults.Metrics.ComputedHeight;
                        return h > minHeightToGrow;
                    }).ToList();
                }



                // The filtered list only decides whether the stand qualifies; the stand's own
                // ComputedTrees is left unchanged.
                if (trees?.Count > 0)
                {
                    var probeStand = cpstand._DbData;
                    if (string.IsNullOrEmpty(probeStand.State) || string.IsNullOrEmpty(probeStand.County))
                    {
                        errors.Add(probeStand.StandName + " is missing State or County");
                    }
                    else
                    {
                        results.Add(cpstand);
                    }
                }
            }

            if (results.Count <= 0)
            {
                return results;
            }

            var StandIds2 = results.Select(x => x._DbData.Id).ToArray();
            // Variants are looked up only for the kept stands. Getting back fewer entries than ids
            // means some stands have no stored variant, so defaults are requested for them.
            _variants = gdb.LandadexStand.GetVariants(StandIds2);
            if (_variants?.Count < StandIds2.Length)
            {
                gdb.LandadexStand.UpdateDefaultVariants(_variants, dbh._One8Handler, StandIds2);
            }

            return results;
        }
        /// <summary>
        /// Cruised batches come first in the result, then non-cruised ones. The non-cruised stands'
        /// species rows are preprocessed before batching, so their metrics and database rows are
        /// updated even if no batch is produced for them.
        /// </summary>
        public List<LandadexBatch> BuildBatches(One8Handler one8, List<ComputeStand> cpstands, List<string> errors)
        {
            var results = new List<LandadexBatch>();

            var cruised = cpstands.Where(x=> x.WasCruised).ToList();
            var nonCruise = cpstands.Where(x => !x.WasCruised).ToList();

            // Preprocess the KbStands
            preProcessKbStands(one8, nonCruise, errors);

            if (cruised?.Count > 0)
            {
                var x = buildBatches(true, cruised, errors);
                if (x?.Count > 0)
                {
                    results.AddRange(x);
                }
            }

            if (nonCruise?.Count > 0)
            {
                var x = buildBatches(false, nonCruise, errors);
                if (x?.Count > 0)
                {
                    results.AddRange(x);
                }
            }
            return results;
        }

        /// <summary>
        /// Runs each species row of each non-cruised stand through preProcessKbStand, skipping
        /// stands without rows. The insufficient-inputs error is added only when every row of a
        /// stand got false back.
        /// </summary>
        private void preProcessKbStands(One8Handler one8, List<ComputeStand> cpstands, List<string> errors)
        {
            foreach (var cps in cpstands)
            {
                var kbMets = cps.KbdSpcsMetrics;
                if (!(kbMets?.Count > 0))
                {
                    continue;
                }
                var numValidRows = 0;
                foreach(var mets in kbMets)
                {
                    if (!preProcessKbStand(one8, cps, mets, errors))
                    {
                        numValidRows++;
                    }
                }

                if (numValidRows == kbMets.Count)
                {
                    errors.Add($"Keybard Stand (Name: {cps._DbData.StandName}, ID: {cps._DbData.Id}) has insufficient inputs for LANDADEX. ");
                }
            }
        }

        /// <summary>
        /// Cases are tried in order and the first match wins. Positive TPA and DBH leave the row
        /// alone; positive TPA and basal area derive DBH from them; otherwise the species'
        /// yield-table result supplies the values. A null row throws instead of being reported.
        /// </summary>
        private bool preProcessKbStand(One8Handler one8, ComputeStand cp, CoreMetrics mets, List<string> errors)
        {
            if (mets == null)
            {
                throw new ApplicationException("Unexpected null Kbd Metrics");
            }

            if (mets.StandTpa > 0 && mets.Dbh > 0)
            {
                return true;
            }

            if (mets.StandTpa > 0 && mets.Bapa > 0)
            {
                var dbh = ComputeCore.ComputeDbhFromPerAcreMetrics(mets.Bapa, mets.StandTpa);
                assignUpdates(one8, mets, dbh, mets.StandTpa);
                return true;
            }

            var oneAcreSpcMetrics = cp.ComputeFromYieldTables(one8, mets, mets.SpeciesCode, false, errors);
            // DBH falls back to 0.1 in three cases: there is no yield result, the row's Age is
            // below Item2 of the result while Item2 is at least 10, or the yield values lack
            // positive TPA or basal area. For example, Age 8 with Item2 12 gives 0.1, while Age 20
            // with Item2 12 and positive yield values gives a DBH derived from the yield basal
            // area and TPA.
            float? dbhComputed = (oneAcreSpcMetrics == null || (mets.Age < oneAcreSpcMetrics?.Item2 && oneAcreSpcMetrics?.Item2 >= 10)
                || !(oneAcreSpcMetrics?.Item1.StandTpa > 0 && oneAcreSpcMetrics?.Item1.Bapa > 0))
                ?
                    0.1f
                :
                    ComputeCore.ComputeDbhFromPerAcreMetrics(oneAcreSpcMetrics?.Item1.Bapa, oneAcreSpcMetrics?.Item1.StandTpa);

            // The row's TPA is replaced by the yield TPA only when the row's own TPA is not
            // positive and Age is at least Item2. A null yield result makes that comparison false,
            // so the row keeps its own TPA even if it is null or zero.
            var tpaComputed = (!(mets.StandTpa > 0) && mets.Age >= oneAcreSpcMetrics?.Item2)
                        ? oneAcreSpcMetrics?.Item1.StandTpa
                        : mets.StandTpa;
            assignUpdates(one8, mets, dbhComputed, tpaComputed);

            return true;
        }

        /// <summary>
        /// The in-memory row is always updated, but the database copy is updated only when DbId is
        /// set.
        /// </summary>
        private void assignUpdates(One8Handler one8, CoreMetrics mets, float? dbh, float? tpa)
        {
            mets.Dbh = dbh;
            mets.StandTpa = tpa;
            
            if (mets.DbId == null)
            {
                // This really shouldn't happen.
                return;
            }
            var id = (int)mets.DbId;
            _crudder.UpdateDbhAndTpa(one8, id, dbh, tpa);
        }

        private List<LandadexBatch> buildBatches(bool wasCruised, List<ComputeStand> cpstands, List<string> errors)
        {
            // Within each distinct year group, generate one or more LandadexBatch by distinct variant
            var results = new List<LandadexBatch>();
            // Stands without DateOfStandData are dropped by sortByYear with an error, so they
            // never reach a batch.
            var dict_listStands_byYear = sortByYear(cpstands, errors);
            foreach (var jj in dict_listStands_byYear)
            {
                var batches = buildBatches(wasCruised, jj.Key, jj.Value);
                if (batches?.Count > 0)
                {
                    results.AddRange(batches);
                }
            }
            return results;
        }

       private List<LandadexBatch> buildBatches(bool wasCruised, int year, List<ComputeStand> cpstands)
        {
            // We know all the stands in cpstands have the same invYear.
            // Generate 1 or more batches by distinct  variant
            var results = new List<LandadexBatch>();
            // Variants come from every stand PrepStands kept, not just this year's, so a variant
            // may match none of these stands; such empty subsets are skipped.
            var variants = _variants?.Values?.Distinct()?.ToList();
            foreach(var variant in variants)
            {
                var subset = filterStands(cpstands, variant, variants.Count);
                if (subset?.Count > 0)
                {
                    LandadexBatch batch = new LandadexBatch
                    {
                        invYear = year,
                        variant = variant,
                        wasCruised = wasCruised,
                        stands = subset
                    };
                    results.Add(batch);
                }
            }
            return results;
        }

        /// <summary>
        /// With a single distinct variant the list is returned whole, including any stands missing
        /// from _variants; otherwise only stands mapped to the given variant remain. For example,
        /// {1:"v1",2:"v2",3:"v1"} with stands 1, 2 and 3 yields [1,3] for "v1" and [2] for "v2".
        /// </summary>
        private List<ComputeStand> filterStands(List<ComputeStand> src, string variant, int uniqueCount)
        {
            if (uniqueCount == 1)
            {
                return src;
            }

            // All we need to do is filter by the variant
            var dummy = _variants.Where(x => x.Value == variant).Select(x => x.Key).ToList();
            return src.Where(x => dummy.Contains(x._DbData.Id)).ToList();
        }

        private Dictionary<int, List<ComputeStand>> sortByYear(List<ComputeStand> cpstands, List<string> errors)
        {
            Dictionary<int, List<ComputeStand>> map = new Dictionary<int, List<ComputeStand>>();
            foreach(var jj in cpstands)
            {
                if (jj._DbData.DateOfStandData == null)
                {
                    errors.Add(jj._DbData.StandName + " is missing InvYear Date");
                    continue;
                }
                var invYear = ComputeCore.ComputeGrowthYear(jj._DbData.DateOfStandData);

                // Add to the various buckets
                var lst = map.getOrAddEntry(invYear);
                lst.Add(jj);
            }
            return map;
        }

        /// <summary>
        /// _crudder persists the values set in assignUpdates. _variants is filled by PrepStands and
        /// read by both buildBatches overloads and filterStands.
        /// </summary>
        private Crudder _crudder = new Crudder();
        private ComputeProject _parent;
        Dictionary<int, string> _variants;
    }
}
