/*
 * Reports one year of growth per species. Each qualifying stand is grown to a year before its
 * grown date and its species metrics are recorded; it is then grown back to the grown date and
 * measured again. The per-species differences are combined across stands, weighted by each stand's
 * proofed acres, into one row per species/status pair, with a footer summarizing all rows. The two
 * growth passes must run in that order, because the before metrics are read from the stand state
 * the first pass leaves.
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
    public class ComputeGrowthBySpecies
    {
        private List<ComputesSpeciesSummary> _results = new List<ComputesSpeciesSummary>();
        
        private ComputeGrowth _grower;

        public List<ComputesSpeciesSummary> Results => _results;
        public ComputesSpeciesSummary Footer { get; private set; } = new ComputesSpeciesSummary();
  

        /// <summary>
        /// Returns false if any growth step fails; warnings are collected only in the first pass.
        /// </summary>
        public async Task<bool> Compute(DbHandler dbh, ComputeProject project, 
            OptionsCompute options, List<ComputeStand> stands, int[] ids)
        {
            _grower = new ComputeGrowth(project);
            // Each entry pairs a stand id with its grown date, the date both passes are measured
            // from.
            var grown = getGrownStands(dbh, project._DbData.Id, ids);

            var warnings = new List<string>();
            // Delta -1 grows each stand to one year before its grown date; a grown date of
            // 2020-06-30 gives 2019-06-30.
            if (!await growStands(dbh, project, options, grown, -1, warnings))
                return false;

            if (warnings.Count > 0)
            {
                var unique = warnings.Distinct().ToList();
                ErrorHandler.ShowErrorMessage("Warnings during tree growth. Will continue with report.\n" 
                    + string.Join("\n", unique) + "\n");
            }
                

            var metsBefore = new Dictionary<int, List<ComputesSpeciesSummary>>();
            foreach (var item in grown)
            {
                var stand = stands.FirstOrDefault(x => x._DbData.Id == item.Id);
                if (stand != null)
                {
                    var mets = buildMetrics(dbh, project, options, stand);
                    metsBefore.Add(item.Id, mets);
                }
            }

            // Delta 0 regrows each stand to its own grown date, the after state for the deltas.
            if (!await growStands(dbh, project, options, grown, 0))
                return false;

            //aggregate the deltas
            var storage = new TwoSort<string, CoreMetrics>();
            // Total acres of the stands that contributed deltas, passed on when the weighted sums
            // are finalized.
            float sumProofedAcres = 0;

            foreach (var item in grown)
            {
                var stand = stands.FirstOrDefault(x => x._DbData.Id == item.Id);
                if (stand != null)
                {
                    var mets = buildMetrics(dbh, project, options, stand);
                    // A stand whose before metrics are null yields null deltas and is skipped,
                    // adding no acres.
                    var deltas = getDeltas(metsBefore[item.Id], mets);

                    if (deltas != null)
                    {
                        // A stand with no proofed acres contributes with zero weight.
                        var proofedAcres = stand.StandMetrics.ProofedAcres ?? 0;
                        sumProofedAcres += proofedAcres;

                        foreach (var row in deltas)
                        {
                            var spcs = row.SpeciesCode;
                            var stat = row.StatusCode;
                            var mets_row = row.Metrics;

                            // The first row seen for a species/status pair fixes the stored
                            // LbsPerCcf and SiteIndex; later stands only add their weighted
                            // values.
                            var mets_after = getMets(storage, spcs, stat, mets_row.LbsPerCcf ?? 0, mets_row.SiteIndex);
                            mets_after.ContributeToMetrics(mets_row, proofedAcres);
                        }
                    }
                }
            }

            foreach (var mets in storage.Values())
            {
                // Every species is finalized against the acres of all contributing stands, not
                // only those that carried that species.
                mets.FinalizeAcreWeightedMetrics(sumProofedAcres);
                var result = buildResultRow(mets);
                _results.Add(result);
            }

            Footer = summarizeFooter(_results);

            return true;
        }

        /// <summary>
        /// SortKey comes from the packed species/status code set in getMets.
        /// </summary>
        private ComputesSpeciesSummary buildResultRow(CoreMetrics mets)
        {
            return new ComputesSpeciesSummary()
            {
                SpeciesCode = mets.SpeciesCode,
                StatusCode = mets.StatusCode,
                SortKey = (string)mets.SummaryKey,
                Metrics = mets
            };
        }

        /// <summary>
        /// Keeps only requested ids that belong to the project, have both dates, and whose grown
        /// year differs from the data year. A stand with data in 2015 grown to 2020 qualifies,
        /// while one grown within 2015 does not, and the order follows standIds.
        /// </summary>
        private List<IdObject<DateTime>> getGrownStands(DbHandler dbh, int projectId, int[] standIds)
        {
            var stands = dbh._One8Handler.Stands.ReadFromParent(projectId)
                .Where(x => x.GrownDate.HasValue && x.DateOfStandData.HasValue)
                .Select(x => new {x.Id, x.DateOfStandData, x.GrownDate});

            var grown_stands = new List<IdObject<DateTime>>();
            foreach (var id in standIds)
            {
                var item = stands.FirstOrDefault(x => x.Id == id);
                if(item != null && item.DateOfStandData?.Year != item.GrownDate?.Year)
                    grown_stands.Add(new IdObject<DateTime>() { Id = id, Obj = item.GrownDate.Value } );
            }
            return grown_stands;
        }

        /// <summary>
        /// Grows the stands one at a time, each to its own grown date shifted by delta years; the
        /// first failure stops the loop.
        /// </summary>
        private async Task<bool> growStands(DbHandler dbh, ComputeProject project, OptionsCompute options
            , List<IdObject<DateTime>> stands, int delta, List<string> warnings = null)
        {
            foreach (var item in stands)
            {
                project.GetGrown(dbh, options, item.Id);
                var year = item.Obj.AddYears(delta);

                if (!await growStands(dbh, project, options, year, new[] {item.Id}, warnings))
                    return false;
            }
            return true;
        }

        private async Task<bool> growStands(DbHandler dbh, ComputeProject project, OptionsCompute options
            , DateTime dtGrowTo, int[] stands, List<string> warnings = null)
        {
            var ms = await _grower.GrowStands(dbh, stands.ToList(), dtGrowTo, options, warnings);
            if (ms != null)
            {
                ErrorHandler.ShowErrorMessage(ms);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for a stand the project does not report as grown.
        /// </summary>
        private List<ComputesSpeciesSummary> buildMetrics(DbHandler dbh, ComputeProject project, OptionsCompute options, ComputeStand stand)
        {
            var id = stand._DbData.Id;
            if (!project.IsGrown(id))
                return null;

            var grownStand = project.GetGrown(dbh, options, id);
            return grownStand?.GetComputedStandInput(dbh._One8Handler).ToList();
        }

        //sum the specific deltas 
        private List<ComputesSpeciesSummary> getDeltas(List<ComputesSpeciesSummary> previous, List<ComputesSpeciesSummary> current)
        {
            if (previous == null) //should NEVER occur atm but used when comparing across projects atm not able to compare batch to divorced thins etc.
                return null;

            var deltas = new List<ComputesSpeciesSummary>();
            // Each current row is paired with the first previous row that HelperCore.findMatch
            // accepts; a row with no match is passed null, and null deltas are dropped.
            foreach (var row in current)
            {
                var pre = (previous != null)
                    ? previous.FirstOrDefault(x => HelperCore.findMatch(x, row))
                    : null;

                var delta = row.computeDelta(pre);
                deltas.AddIfNotNull(delta);
            }
            return deltas;
        }

        //keep one culculation and incorporate every acre possible to scale upon.
        //it gets more accurate for site index and things that depend on age 
        //(tph, rd, mean annual increment etc)
        private CoreMetrics getMets(TwoSort<string, CoreMetrics> storage
            , string spcs, string stat, float lbsPerCcf, int? SiteIndex)
        {
            // One accumulator per species/status pair; later stands add into the same object.
            var mets = storage.Get(spcs, stat);
            if (mets != null)
                return mets;

            mets = new CoreMetrics(true)
            {
                SpeciesCode = spcs,
                StatusCode = stat,
                SummaryKey = ParseCore.packageSpeciesAndStatus(spcs, stat), //an optional key to summarize
                LbsPerCcf = lbsPerCcf,
                SiteIndex = SiteIndex
            };

            storage.Add(mets, spcs, stat);
            return mets;
        }

        /// <summary>
        /// The footer totals the already weighted species rows without regrouping them.
        /// </summary>
        private ComputesSpeciesSummary summarizeFooter(List<ComputesSpeciesSummary> sp_mets)
        {
            return new SummarizeSpeciesForGrowth().SummarizeWithoutGrouping(sp_mets);
        }
    }
}
