/*
 * Produces a 50-year growth table for one stand. The stand is regrown at five-year steps across a
 * year range, and each step's stand metrics and per-species share of trees per acre become a row,
 * with an increment row placed between steps. Compute drives the sequence. contributeClasses gives
 * each species/status pair a fixed column the first time it appears, and these column fields
 * persist across all steps so every row uses the same layout. buildResults runs only after all
 * steps, so the column count reflects every species seen, and the stand is regrown to its original
 * date at the end.
 */
using BllCompute;
using BllComputeHelpers;
using BllSummarize;
using Common;
using DbAccess;
using ObneBex;
using DTOs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Db_Two2;
using CtlLandadex;

namespace BllComputeReports
{
    public class ComputeGrowth50Year
    {
        /// <summary>
        /// Up to six species/status pairs get their own column; any further pair goes into one of
        /// two shared columns at indexes 6 and 7, conifer or hardwood, so the label array holds
        /// eight slots.
        /// </summary>
        private const int N_MAX_SPECIES_IN_SET = 6;
        private const string OTHER_CONIFER_CODE = "O-C";
        private const string OTHER_HARDWOOD_CODE = "O-H";
        private const int OTHER_CONIFER_INDEX = 6;
        private const int OTHER_HARDWOOD_INDEX = 7;

        private List<ComputesSpeciesAgeClassRecord> _results = new List<ComputesSpeciesAgeClassRecord>();
        private List<ClassesTreeSpecy> _species;
        /// <summary>
        /// Maps each packed species/status code to its column; overflow codes map to 6 or 7, so
        /// several codes can share one column.
        /// </summary>
        private Dictionary<string, int> _spcsColumns = new Dictionary<string, int>();
        private int _nClasses;
        private string[] _classes = new string[N_MAX_SPECIES_IN_SET + 2];
        private ComputeGrowth _grower;
        private List<int> _standList;
        private int[] _standArr;
        private bool _isKeyboardStand;
        private List<StaticsSpecy> _statics;
        /// <summary>
        /// Next free named column; it is never reset, so column assignments accumulate over every
        /// step this instance processes.
        /// </summary>
        private int _classTrackingIndex = 0;

        class GrownResults
        {
            public int year;
            public CoreMetrics mets;
            public List<ComputesSpeciesSummary> sp_mets;
        }

        public List<ComputesSpeciesAgeClassRecord> Results => _results;
        public List<string> Labels { get; private set; }


        /// <summary>
        /// Returns false when the stand is not grown, when no usable year range exists, or when any
        /// growth step fails; otherwise fills Results and Labels.
        /// </summary>
        public async Task<bool> Compute(DbHandler dbh, ComputeProject project,
            ComputeStand stand, int id, OptionsCompute options)
        {
            if (!(project.IsGrown(id)))
                return false;

            _species = project?.GetCurrentProjectSpecies(dbh._One8Handler);

            _statics = dbh._One8Handler.StaticSpecies.ReadAll().ToList();

            // Kept so the stand can be regrown to it after the stepped growth; a null date becomes
            // DateTime's default value.
            var origGrownTo = stand._DbData.GrownDate ?? default(DateTime);

            _grower = new ComputeGrowth(project);
            _standArr = new[] { id };
            _standList = _standArr.ToList();
            _isKeyboardStand = !stand.WasCruised;

            var yr_rng = getGrowthRange(dbh._One8Handler, stand, project._DbData.Id, _standArr);
            int range_min = yr_rng.from, range_to = yr_rng.to;

            // A zero or equal bound leaves no span to step through; a stand with no data date gets
            // year 1 for both bounds and stops here.
            if (range_min == 0 || range_to == 0 || range_min == range_to)
                return false;

            List<GrownResults> interim = new List<GrownResults>();
            var warnings = new List<string>();
            // Steps by five years; with 2010 to 2060 it grows to June 30 of 2010, 2015 and so on
            // through 2060, eleven rows. If the span is not a multiple of five, the last step
            // falls before range_to.
            for (int year = range_min; year <= range_to; year += 5)
            {
                var dt = new DateTime(year, 6, 30);
                if (!await growStand(dbh, project, options, dt, warnings))
                    return false;
                interim.AddIfNotNull(collectResults(dbh, project, options, id, year));
            }

            if (warnings.Count > 0)
            {
                var unique = warnings.Distinct().ToList();
                ErrorHandler.ShowErrorMessage("Warnings during tree growth. Will continue with report.\n"
                    + string.Join("\n", unique) + "\n");
            }

            buildResults(interim);

            // Always eight entries; slots never assigned stay null.
            Labels = new List<string>(_classes);

            // Regrows the stand to the grown date it had before the report; warnings from this
            // growth are not collected.
            await growStand(dbh, project, options, origGrownTo);

            return true;
        }

        /// <summary>
        /// Ids found in the project's keyboard list take their range from the stand's data date,
        /// and the rest are read from the growth database. When both kinds are present, the
        /// data-date branch runs last and overrides the database range.
        /// </summary>
        public (int from, int to) getGrowthRange(ObneBex.One8Handler db, ComputeStand stand, int pid, int[] StandIds)
        {
            int year_from = 0, year_to = 0;
            var kybd_stands = db.DataProjects.GetKeyboardStandsForProject(pid).ToList();

            var cruised = kybd_stands.Intersect(StandIds).ToList();
            var growBatch = StandIds.Except(cruised).ToList();

            if (growBatch.Count > 0)
            {
                using (var growthDbh = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler)
                    (year_from, year_to) = growthDbh.LandadexTrees.ReadGrowthRange(growBatch.ToArray());
            }

            if (cruised.Count > 0)
            {
                var cal_year = stand._DbData.DateOfStandData ?? default(DateTime);
                year_from = cal_year.Year;
                // Example: a data date in 2012 gives 2012 to 2062, while a missing date gives the
                // same year twice, which Compute rejects.
                year_to = (cal_year == default(DateTime)) ? year_from : year_from + 50; //because the grower makes a synthetic 50 yr cycle
            }

            return (year_from, year_to);
        }

        /// <summary>
        /// Output order is the first step, then for each later step its increment row followed by
        /// its own row: row0, pai1, row1, pai2, row2.
        /// </summary>
        private void buildResults(List<GrownResults> interim)
        {
            _results.Clear();

            if (interim?.Count > 0)
            {
                var bl = buildResultRow(interim[0]);
                _results.Add(bl);

                for (int i = 1; i < interim.Count; ++i)
                {
                    var inter = interim[i];
                    var baseline = buildResultRow(inter);
                    // With steps at 2010, 2015 and 2020, the increment row placed before the 2020
                    // row compares 2020 with 2010.
                    var pai = buildPaiRow(baseline, bl); //always to first row, not previous

                    _results.Add(pai);
                    _results.Add(baseline);
                }
            }
        }

        private async Task<bool> growStand(DbHandler dbh, ComputeProject project, OptionsCompute options, DateTime dtGrowTo
            , List<string> warnings = null)
        {
            var ms = await _grower.GrowStands(dbh, _standList, dtGrowTo, options, warnings);
            if (ms != null)
            {
                ErrorHandler.ShowErrorMessage(ms);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Species are visited in neighbour-group order, then by MiscObject, so the first six pairs
        /// met in that order take columns 0 to 5 and keep them for the whole report.
        /// </summary>
        private void contributeClasses(ComputeStand stand, List<ComputesSpeciesSummary> sp_mets)
        {
            foreach (var sps in sp_mets.neighbourGroupAndApplyOrder().OrderBy(x => x.Metrics.MiscObject).ToList()) //client order by miscObject
            {
                var short_code = ParseCore.packageSpeciesAndStatus(sps.SpeciesCode, sps.StatusCode);
                if (!_classes.Contains(short_code))
                {
                    // Once six named columns are taken, any further pair is routed to the shared
                    // conifer or hardwood column instead of getting its own slot.
                    var newIndex = _classTrackingIndex < N_MAX_SPECIES_IN_SET
                        ? (short_code, _classTrackingIndex++)
                        : convertOverflow(stand, sps);
                    if (newIndex != null)
                    {
                        // A pair already in the map is not added again; an overflow pair's own
                        // code never lands in the label array, so it reaches this branch on every
                        // step.
                        if (!_spcsColumns.ContainsKey(short_code))
                            _spcsColumns.Add(short_code, newIndex.Value.Item2);
                        _classes[newIndex.Value.Item2] = newIndex.Value.Item1;
                    }
                }

            }

            // Below six named columns, the width is the count used; once six are used, the width
            // becomes eight so both shared columns exist, even if neither was filled.
            _nClasses = (_classTrackingIndex < N_MAX_SPECIES_IN_SET)
                ? _classTrackingIndex
                : N_MAX_SPECIES_IN_SET + 2;
            return;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a pair contributeClasses has not registered, so classes
        /// must be contributed before any lookup.
        /// </summary>
        private int retrieveClassIndex(string spcs_code, string status_code)
        {
            var short_code = ParseCore.packageSpeciesAndStatus(spcs_code, status_code);
            return _spcsColumns[short_code];
        }

            /// <summary>
            /// Returns the column's label, so overflow species resolve to the shared code and are
            /// summarized together.
            /// </summary>
            private string retrieveClass(string spcs_code, string status_code)
        {
            var col_indx = retrieveClassIndex(spcs_code, status_code);
            return _classes[col_indx];
        }

        private (string, int)? convertOverflow(ComputeStand stand, ComputesSpeciesSummary sps)
        {
            int code_index;

            var st_spid = _statics.FirstOrDefault(x => x.SpcsAbrv == sps.SpeciesCode);
            var spp = _species.FirstOrDefault(x => x.StaticsSpeciesId == st_spid?.Id);
            // Species whose component code is not "C", including ones missing from the statics or
            // project species lists, are treated as hardwood.
            var code = spp?.ComponentCode?.Equals("C") == true ? OTHER_CONIFER_CODE : OTHER_HARDWOOD_CODE;
            code_index = spp?.ComponentCode?.Equals("C") == true ? OTHER_CONIFER_INDEX : OTHER_HARDWOOD_INDEX;
            return (code, code_index);
        }

        #region grid format (totally different from the rest)

        /// <summary>
        /// Registers columns from this step, stamps each species row with its column label, then
        /// sorts and summarizes by that label, so species in the same shared column are combined.
        /// </summary>
        private GrownResults collectResults(DbHandler dbh, ComputeProject project
            , OptionsCompute options, int id, int grownToYear)
        {
            var stand = project.GetGrown(dbh, options, id);

            var sp_mets = stand?.GetComputedStandInput(dbh._One8Handler);

            contributeClasses(stand, sp_mets);

            foreach (var sps in sp_mets)
                sps.SummaryKey = retrieveClass(sps.SpeciesCode, sps.StatusCode);

            sp_mets = sp_mets.OrderBy(x => x.SummaryKey).ToList();
            sp_mets = new SummarizeSpeciesByAge().SummarizeWithGrouping(sp_mets);

            return new GrownResults
            {
                year = grownToYear,
                mets = stand.StandMetrics,
                sp_mets = sp_mets
            };
        }

        #endregion

        #region process results (one row per info row)

        /// <summary>
        /// The percentage array is sized from the final column count, which is why rows are built
        /// only after every step has been collected.
        /// </summary>
        private ComputesSpeciesAgeClassRecord buildResultRow(GrownResults result)
        {
            var ro = new ComputesSpeciesAgeClassRecord
            {
                Age = result.year,
                Metrics = result.mets,
                PercentBySpecies = new float?[_nClasses]
            };

            // A stand with zero trees per acre divides by 1 rather than by zero.
            var divisor = result.mets.StandTpa > 0 ? result.mets.StandTpa : 1f;
            foreach (var sp_met in result.sp_mets)
            {
                // Example: 30 of 120 trees per acre gives 0.25, stored as 25.
                var pct = (sp_met.Metrics.StandTpa / divisor).Round(100) * 100f;
                var col_indx = retrieveClassIndex(sp_met.SpeciesCode, sp_met.StatusCode);
                ro.PercentBySpecies[col_indx] = pct;
            }

            return ro;
        }

        /// <summary>
        /// The null Age marks the row as an increment row rather than a grown step.
        /// </summary>
        private ComputesSpeciesAgeClassRecord buildPaiRow(ComputesSpeciesAgeClassRecord result
            , ComputesSpeciesAgeClassRecord baseline)
        {
            var pai = result.generatePaiRow(baseline);
            pai.Age = null;

            return pai;
        }

        #endregion
    }
}
