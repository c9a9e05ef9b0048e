/*
 * Grows cruised stands forward to a target year, choosing one of two growth paths for each stand.
 * GrowCruisedStands.GrowStands first deletes earlier grown data for the selected stands. It then
 * sends each cruised, non-empty stand that has a target date or a stored grown date to either the
 * yield-table grower or the LANDADEX grower. Each grower keeps its results in memory until both
 * are saved after the loop, and the date adjuster's Finish runs last. GrowCruisedStandByYield
 * inserts its stand-metric rows first, then reads them back so that each grown tree row can carry
 * the database id of its stand metric.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BllCompute;
using BllCrud;
using Common;
using Db_Growth;
using Db_Two2;
using DbAccess;
using DTOs;
using ObneBex;

namespace CtlLandadex

{
    /// <summary>
    /// Gathers yield-table growth results over many GrowStand calls; nothing reaches the database
    /// until save runs.
    /// </summary>
    public class GrowCruisedStandByYield
    {
        public bool GrowStand(One8Handler db, OptionsCompute options, AdjustGrownDate dateAdjuster, int GrowTo,
            ComputeStand cp, List<ClassesTreeSpecy> spcs_tbl, List<string> errors, List<string> warnings)
        {
            // A null stand and a stand that was not cruised both fail here; with a null stand, the
            // message's name part is empty.
            if (cp?.WasCruised != true)
            {
                errors.Add($@"Error during attempt to grow stand {cp?.DbData()?.StandName} with yield tables");
                return false;
            }


            var build_inventory_list = cp.GetComputedStandInput(db);
            // An empty or null input list ends the stand with false but adds no error message.
            if ((build_inventory_list?.Count ?? 0) <= 0)
                return false;

            // A stand with no database id is skipped without an error, so standId below is never
            // the 0 fallback.
            if (cp.StandMetrics.DbId == null)
                return false;

            var standId = cp.StandMetrics.DbId ?? 0;

            var stdx = cp.DbData();

            var revisedStartYear = ComputeCore.ComputeGrownBy(cp._DbData.DateOfStandData, GrowTo);

            var inventory_list = build_inventory_list.Select(x => x.Metrics).ToList();
            // Acres default to 0 when ProofedAcres is null.
            var computed = helper.Grow(db, standId, cp, inventory_list, spcs_tbl, revisedStartYear,
                cp.StandMetrics.ProofedAcres ?? 0, errors, null);

            if ((computed?.Count ?? 0) <= 0)
                return false;

            //build query for on-screen display 
            var newStand = buildStands(standId, computed);
            if (newStand?.Count > 0)
                list_stand_metrics.AddRange(newStand);

            //build query to save core metrics
            list_grown.AddRange(computed);

            // The grown date is adjusted only after growth has produced results and both
            // collectors have been filled.
            dateAdjuster.Adjust(db, stdx, GrowTo);

            return true;
        }

        //save BLL collector to database
        public string save(One8Handler db, int ProjectId)
        {
            if (list_stand_metrics.Count > 0)
            {
                var count = db.Insert(list_stand_metrics);
                if (count <= 0) return "Error. Could not save grown stand data.";
            }

            // Reads the rows just inserted back from the database, because tree rows need the ids
            // the database gave them.
            var existing_standIds = getExisting(db, ProjectId);

            var trees = new List<DataTreeDbhMetric>();
            foreach (var tree in list_grown)
            {
                // The first match wins if the project holds several rows with the same stand, age,
                // species and status.
                var stand = existing_standIds
                    .FirstOrDefault(x => x.DataStandMainId == tree.DbId &&
                                         x.Age == tree.Misc2 &&
                                         x.StaticsSpeciesId == tree.spid &&
                                         x.Status == tree.StatusCode);
                if (stand == null)
                    return "Error. Could not save grown tree data.";

                var sendTree = buildTree(stand.Id, tree);
                trees.Add(sendTree);
            }

            if (trees.Count > 0)
            {
                var count = db.Insert(trees);
                if (count <= 0) return "Error. Could not save grown tree data.";
            }

            return null;
        }

        /// <summary>
        /// Returns every stand metric of the project's stands, not only the rows inserted by this
        /// save.
        /// </summary>
        private List<DataStandMetric> getExisting(One8Handler db, int pid)
        {
            var query =
                from src in db.StandMetrics.QueryRead()
                join std in db.Stands.QueryRead() on src.DataStandMainId equals std.Id
                where std.DataProjectMainId == pid
                select src;

            return query.ToList();
        }

        /// <summary>
        /// Each grown result becomes a stand row under the same stand id, with Age taken from Misc2
        /// and no tree-age link.
        /// </summary>
        private List<DataStandMetric> buildStands(int id, List<CoreMetrics> grown)
        {
            var list = grown.Select(x => new DataStandMetric()
            {
                DataStandMainId    = id,
                StaticsSpeciesId   = x.spid,
                DataStandTreeAgeId = null,
                Age                = Common.ConvertExtensions.parse_s(x.Misc2),
                SpcsAbrv           = x.SpeciesCode,
                Status             = x.StatusCode
            }).ToList();

            return list;
        }

        /// <summary>
        /// Net board and cubic volumes come from BdFtPa and CuFtPa, and Tpa comes from StandTpa.
        /// </summary>
        private DataTreeDbhMetric buildTree(int id, CoreMetrics grown)
        {
            var list = new DataTreeDbhMetric()
            {
                DataStandMetricId = id,
                GrownAge          = grown.Age,

                TotalHeight    = grown.Height,
                Dbh            = grown.Dbh,
                Bapa           = grown.Bapa,
                Tpa            = grown.StandTpa,
                Lpa            = grown.Lpa,
                GrossBdFtPa    = grown.GrossBdFtPa,
                GrossCuFtPa    = grown.GrossCuFtPa,
                NetBdFtPa      = grown.BdFtPa,
                NetCuFtPa      = grown.CuFtPa,
                SiteIndex      = grown.SiteIndex,
                Stocking       = grown.Stocking
            };

            return list;
        }

        /// <summary>
        /// Same field mapping as buildTree, applied to a whole list under one stand metric id.
        /// </summary>
        private List<DataTreeDbhMetric> buildTrees(int id, List<CoreMetrics> grown)
        {
            var list = grown.Select(t => new DataTreeDbhMetric()
            {
                DataStandMetricId = id,
                GrownAge          = t.Age,

                TotalHeight    = t.Height,
                Dbh            = t.Dbh,
                Bapa           = t.Bapa,
                Tpa            = t.StandTpa,
                Lpa            = t.Lpa,
                GrossBdFtPa    = t.GrossBdFtPa,
                GrossCuFtPa    = t.GrossCuFtPa,
                NetBdFtPa      = t.BdFtPa,
                NetCuFtPa      = t.CuFtPa,
                SiteIndex      = t.SiteIndex,
                Stocking       = t.Stocking
            }).ToList();

            return list;
        }

        Crudder _crudder                                = new Crudder();
        /// <summary>
        /// Collected by GrowStand and written by save; a new instance is made for each batch, so
        /// the list starts empty.
        /// </summary>
        private List<DataStandMetric>     list_stand_metrics = new List<DataStandMetric>();
        private List<CoreMetrics>         list_grown         = new List<CoreMetrics>();

        private BllComputeHelpers.HelperYieldGrow helper = new BllComputeHelpers.HelperYieldGrow();
    }


    /// <summary>
    /// Runs one growth batch over a set of stands of the parent project.
    /// </summary>
    public class GrowCruisedStands
    {
        private ComputeProject _parent;

        public GrowCruisedStands(ComputeProject parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Returns null when every stand and both saves succeed, otherwise one message that joins
        /// all the errors.
        /// </summary>
        public string GrowStands(DbHandler dbh, OptionsCompute options, DateTime? dtGrowTo, List<int> StandIds,
            List<string> warnings = null)
        {
            var handlerOne = dbh._One8Handler;

            // The project's species are loaded once and used by both growers.
            _species = _parent.GetCurrentProjectSpecies(handlerOne);

            var isYieldGrowth = options.GrowthStrategy == GrowthStrategyOption.SHORT_YIELD;

            // Fresh grower instances give each batch empty collectors.
            _cruisedYieldGrow = new GrowCruisedStandByYield();
            _cruisedLandadexGrow   = new GrowCruisedStandByLandadex();

            _cruisedLandadexGrow.init(_parent, _species);


            var errors = new List<string>();

            AdjustGrownDate grownDate = new AdjustGrownDate();
            // Start is called before any stand is grown, and Finish is called after both saves.
            grownDate.Start(dtGrowTo);

            //do computations on existing stands BEFORE creating new stands with LANDADEX
            _crudder.DeleteStandGrownKeyboard(handlerOne, StandIds.ToArray());

            using (var handlerGrown = new DbHandler(WhichDb.SuperAceGrowth))
            {
                //1 - delete existing grown data because the shapefile is loaded every time, so DbIds will change
                handlerGrown.ToggleAutoDetect(false);

                var handlerLandadex = handlerGrown._GrowthHandler;
                // Grown rows for these stands are removed from the growth database before
                // regrowing.
                _crudder.DeleteStandGrown(handlerLandadex, StandIds.ToArray());

                foreach (var StandId in StandIds)
                {
                    var computed = _parent.GetComputed(dbh, options, StandId);

                    //for unselected stands we return null
                    //for unexpected types we expect a safe return
                    if (computed == null || computed.IsEmpty())
                        continue;

                    if (computed?.WasCruised == false)
                        continue;


                    // A null computed result is skipped by the first check above.
                    var stdx = computed.DbData();

                    int revisedStartYear;
                    // A stand with neither a stored grown date nor a target date is left ungrown
                    // and gives no error.
                    if (stdx.GrownDate != null || dtGrowTo != null)
                    {
                        // The target date takes precedence over the stand's stored grown date.
                        revisedStartYear = ComputeCore.ComputeGrowthYear(dtGrowTo ?? stdx.GrownDate);

                        var ok = false;
                        // The yield path runs only for the SHORT_YIELD strategy with a known
                        // height at or below the threshold; with a threshold of 20, a height of 15
                        // uses yield tables, while a height of 25 or a null height uses LANDADEX.
                        if (isYieldGrowth && computed?.StandMetrics?.Height <= options.YieldGrowthShortTreesAt)
                        {
                            ok = _cruisedYieldGrow.GrowStand(handlerOne, options, grownDate, revisedStartYear, computed,
                                _species, errors, warnings); //computes project
                        }
                        else
                        {
                            ok = _cruisedLandadexGrow.GrowStand(handlerOne, handlerLandadex, options, grownDate,
                                revisedStartYear, computed, errors,
                                warnings); //computes project
                        }

                        // The stand's in-memory grown date changes only when a target was given
                        // and growth succeeded.
                        if (dtGrowTo != null && ok)
                            stdx.GrownDate = dtGrowTo;
                    }
                }

                // Both collectors are written only after every stand is grown, so per-stand errors
                // do not stop the batch; save errors are added to the error list.
                var saveError = _cruisedLandadexGrow.save(handlerLandadex);
                if (saveError != null) errors.Add(saveError);

                // The yield save links tree rows through stand metrics of the parent project, so
                // it needs that project's id.
                saveError = _cruisedYieldGrow.save(handlerOne, _parent.DbData().Id);
                if (saveError != null) errors.Add(saveError);
            } //end using handlerGrown

            // Runs after the growth database handler has been disposed, using the main database
            // handler.
            grownDate.Finish(handlerOne);

            // Each error goes on its own line, after a fixed heading line.
            if (errors.Count != 0)
                return @"Error during tree growth." + "\n" + string.Join("\n", errors) + "\n";

            return null;
        }

        /// <summary>
        /// Created anew at the start of each GrowStands call.
        /// </summary>
        private GrowCruisedStandByYield _cruisedYieldGrow;
        private GrowCruisedStandByLandadex   _cruisedLandadexGrow;

        private List<ClassesTreeSpecy> _species;

        Crudder _crudder = new Crudder();
    }
}
