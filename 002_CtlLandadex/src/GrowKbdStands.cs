/*
 * Grows the parent project's stands forward to a target date and saves the results as stand metric
 * rows per species, age and status, plus tree DBH metric rows linked to them. GrowStands drives
 * the run: it clears earlier grown data for the given stands, grows each stand through
 * HelperYieldGrow, inserts stand metric rows not already stored, re-reads them to get their ids,
 * then links each grown tree to its row and inserts the tree rows. getExisting, buildStands and
 * buildTrees are its lookup and mapping steps. A per-instance flag refuses a second run while one
 * is active.
 */
using ObneBex;
using Db_Two2;
using Common;
using DbAccess;
using DTOs;
using BllCompute;
using System.Collections.Generic;
using System;
using System.Linq;
using BllComputeHelpers;
using BllCrud;
namespace CtlLandadex
{


    public class GrowKbdStands
    {
        /// <summary>
        /// Owning project; it supplies the project id, the species classes and the computed stands.
        /// </summary>
        private ComputeProject _parent;
        /// <summary>
        /// Set while GrowStands runs and cleared on every exit, including exceptions, by the
        /// finally block.
        /// </summary>
        private bool _alreadyComputing;
        private Crudder _crudder = new Crudder();

        public GrowKbdStands(ComputeProject parent)
        {
            this._parent = parent;
        }

        /// <summary>
        /// Returns null on success, a message when a run is already active or a save fails, or the
        /// growth helper's errors joined by newlines.
        /// </summary>
        public string GrowStands(DbHandler dbh, OptionsCompute options, DateTime? dtGrowTo, int[] StandIds, List<string> warnings = null)
        {
            One8Handler db = dbh._One8Handler;
            if (_alreadyComputing)
            {
                return "Already Computing, wait for previous run to finish";
            }
            _alreadyComputing = true;
            try
            {
            List<string> _simpleListOfErrors = new List<string>();
            // Earlier grown data for these stands is deleted before the existing metrics are read.
            _crudder.DeleteStandGrownKeyboard(db, StandIds);
            int projectId = _parent._DbData.Id;

            List<DataStandMetric> _existing = getExisting(db, projectId);

            List<int> _grows = new List<int>();
            HelperYieldGrow helper = new HelperYieldGrow();

            List<ClassesTreeSpecy> clsSpcs = _parent.GetCurrentProjectSpecies(db);
            List<DataStandMetric> toAdd = new List<DataStandMetric>();
            List<CoreMetrics> treesToAdd = new List<CoreMetrics>();
            string toReturn = null;
            foreach (int id in StandIds)
            {
                ComputeStand computeStand = _parent.GetComputed(dbh, options, id);
                if (computeStand == null || computeStand.IsEmpty())
                {
                    continue;
                }
                DataStandMain dataStand = computeStand.DbData();

                DateTime? grownDate = dataStand.GrownDate;
                // With no target passed and no stored grown date, the stand has nothing to grow to
                // and is skipped.
                if (!grownDate.HasValue && !dtGrowTo.HasValue)
                {
                    continue;
                }
                // A passed dtGrowTo overrides the stored date; with dtGrowTo null, growTo falls
                // back to the stand's GrownDate, so a stand stored with date D grows to D.
                grownDate = dtGrowTo;
                DateTime? growTo = grownDate.HasValue ? grownDate : dataStand.GrownDate;

                int yearsToGrownTo = growTo.ComputeGrowthYear();
                _grows.Add(id);
                dataStand.GrownDate = growTo;
                int growBy = computeStand._DbData.DateOfStandData.ComputeGrownBy(yearsToGrownTo);

                // Cruised stands grow from their computed input metrics, others from their
                // keyboard species metrics.
                List<CoreMetrics> cruise = computeStand.WasCruised ?
                    computeStand.GetComputedStandInput(db)?.Select(x => x.Metrics).ToList()
                    : computeStand.KbdSpcsMetrics;
                List<CoreMetrics> grown = helper.Grow(db, id, computeStand, cruise, clsSpcs, growBy,
                    computeStand.StandMetrics.ProofedAcres ?? 0, _simpleListOfErrors, warnings);
                if (grown?.Count > 0)
                {

                    // Only rows whose stand, species, age and status are not yet stored are
                    // queued; every grown tree is still kept.
                    List<DataStandMetric> grownStand = buildStands(_existing, id, grown);
                    if (grownStand?.Count > 0)
                    {
                        toAdd.AddRange(grownStand);
                    }
                    treesToAdd.AddRange(grown);
                }
            }

            if (dtGrowTo.HasValue)
            {
                // Only stands that reached the growth step get the new date.
                _crudder.UpdateGrowthDate(db, _grows.ToArray(), dtGrowTo.Value);
            }


            if (toAdd.Count > 0)
            {
                // A result of zero or less stops the run before any tree rows are written.
                int? result = db.Insert(toAdd);
                if (result <= 0)
                {
                    _alreadyComputing = false;
                    return "Error. Could not save grown stand data.";
                }
                _existing = getExisting(db, projectId); //we recomputed so we need the new ids
            }

            List<DataTreeDbhMetric> treeMetrics = new List<DataTreeDbhMetric>();
            foreach (var tree in treesToAdd)
            {
                // Each grown tree must find its stand metric row by stand id, age, species and
                // status; one miss returns an error before any tree row is inserted.
                DataStandMetric match = _existing.FirstOrDefault(ds => ds.DataStandMainId == tree.DbId &&
                    ds.Age == tree.Misc2 &&
                    ds.StaticsSpeciesId == tree.spid && ds.Status == tree.StatusCode);

                if (match == null)
                {
                    _alreadyComputing = false;
                    return "Error. Could not save grown tree data.";
                }
                DataTreeDbhMetric tMetric = buildTrees(match.Id, tree);
                treeMetrics.Add(tMetric);
            }

            var result1 = db.Insert(treeMetrics);
            _alreadyComputing = false;
            if (result1 <= 0)
            {
                return "Error. Could not save grown tree data.";
            }

            // Growth errors do not stop the saves; they are reported after the data has been
            // written.
            if (_simpleListOfErrors.Count > 0)
                toReturn = "Error during tree growth.\n" + string.Join("\n", _simpleListOfErrors) + "\n";

            return toReturn;
            }
            finally
            {
                _alreadyComputing = false;
            }
        }


        /// <summary>
        /// Joins stand metrics to stands on the stand id and keeps the metrics whose stand belongs
        /// to project pid.
        /// </summary>
        private List<DataStandMetric> getExisting(One8Handler db, int pid)
        {
            return db.StandMetrics.QueryRead().Join(db.Stands.QueryRead(),
                       src => src.DataStandMainId,
                   std => std.Id, (src, std) => new { src, std })
                               .Where(h => h.std.DataProjectMainId == pid)
                               .Select(h => h.src).ToList();
        }

        /// <summary>
        /// Maps grown metrics to new rows for stand id, with Age parsed from Misc2 and no tree age
        /// link, and returns only those with no row in existing sharing stand, species, age and
        /// status.
        /// </summary>
        private List<DataStandMetric> buildStands(List<DataStandMetric> existing, int id, List<CoreMetrics> grown)
        {
            List<DataStandMetric> toAdd = grown.Select(x => new DataStandMetric()
            {
                DataStandMainId = id,
                StaticsSpeciesId = x.spid,//statics uses varDistId differently
                DataStandTreeAgeId = null,
                Age = x.Misc2.parse_s(),
                SpcsAbrv = x.SpeciesCode,
                Status = x.StatusCode
            }).ToList();

            List<DataStandMetric> toReturn = new List<DataStandMetric>();

            foreach (DataStandMetric dsm in toAdd)
            {
                DataStandMetric found = existing.FirstOrDefault(x =>
                        x.DataStandMainId == dsm.DataStandMainId &&
                        x.StaticsSpeciesId == dsm.StaticsSpeciesId &&
                        x.Age == dsm.Age &&
                        x.Status == dsm.Status
                    );
                if (found == null)
                {
                    toReturn.Add(dsm);
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Copies the grown values into a tree metric row tied to stand metric id; net board and
        /// cubic feet come from BdFtPa and CuFtPa, and Tpa from StandTpa.
        /// </summary>
        private DataTreeDbhMetric buildTrees(int id, CoreMetrics grown)
        {
            DataTreeDbhMetric dtm = new DataTreeDbhMetric()
            {
                DataStandMetricId = id,
                GrownAge = grown.Age,
                TotalHeight = grown.Height,
                Dbh = grown.Dbh,
                Bapa = grown.Bapa,
                Tpa = grown.StandTpa,
                Lpa = grown.Lpa,
                GrossBdFtPa = grown.GrossBdFtPa,
                GrossCuFtPa = grown.GrossCuFtPa,
                NetBdFtPa = grown.BdFtPa,
                NetCuFtPa = grown.CuFtPa,
                SiteIndex = grown.SiteIndex,
                Stocking = grown.Stocking
            };
            return dtm;
        }

    }



}
