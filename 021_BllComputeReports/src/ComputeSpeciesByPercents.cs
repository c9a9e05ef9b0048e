/*
 * Builds a species-and-status percentage report for one stand or many. Each row holds a
 * species/status pair's metrics, its share of the TPA, LPA, CCF, MBF and tons totals, and a
 * tons-per-MBF ratio. A multi-stand call merges each key's metrics across cruised stands into one
 * acre-weighted set. A single-stand call uses each key's stand metrics as they are. Both paths
 * split metrics into a conifer bucket and a hardwood bucket, then summarizeFooter computes grand
 * totals and row percents, and packageFooter appends the totals, conifer and hardwood rows to
 * Footer.
 */
using BllCompute;
using BllComputeHelpers;
using BllSummarize;
using Common;
using Db_Two2;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using Tuple_Key = System.Tuple<string, string>;

namespace BllComputeReports
{
    public class ComputeSpeciesByPercents
    {
        /// <summary>
        /// Reads the field on each access, so callers see the sorted list that Compute assigns back
        /// to _results.
        /// </summary>
        public List<ComputesSpeciesPercents> Results { get { return _results;  } }
        /// <summary>
        /// Filled by packageFooter in the order totals, CONIFER, HARDWOOD, and each Compute call
        /// appends three more rows.
        /// </summary>
        public List<ComputesSpeciesPercents> Footer { get; private set; } = new List<ComputesSpeciesPercents>();
                
        List<ComputesSpeciesPercents> _results = new List<ComputesSpeciesPercents>();
        /// <summary>
        /// Species table used to look up each key's component code; the single-stand overload reads
        /// it but does not set it, so it relies on the multi-stand overload having run first.
        /// </summary>
        private List<ClassesTreeSpecy> _species;

        public bool Compute(One8Handler one8, ComputeProject project, List<ComputeStand> stands, int[] ids)
        {
            // sets the species table
            _species = project?.GetSpeciesTable(one8, project?.ProjectShadowSet?.ClassesTreeSpeciesShadowId ?? 0);

            // With exactly one stand, stands[0] is paired with ids[0], so ids must hold at least
            // one element; a false result for an uncruised stand is passed back.
            if (stands.Count() == 1)
            {
                return Compute(one8, stands[0], ids[0]);
            }

            var mets = new TwoSort<string, CoreMetrics>();
            var truecond = new CoreMetrics();
            var falsecond = new CoreMetrics();
            // Sums the proofed acres of cruised stands only and becomes the divisor for every
            // acre-weighted finalize below.
            var acres = 0.0f;
            foreach (var stand in stands)
            {
                if (stand.WasCruised == false)
                {
                    continue;
                }

                var keys = stand.StandSpeciesStorageKeys;
                acres += stand.StandMetrics.ProofedAcres ?? 0;

                foreach (var key in keys)
                {
                    var mets2 = stand.GetMetricsForKey(key);
                    // getMets returns a single accumulator per species/status key shared across
                    // all stands; each stand's metrics for that key are added and weighted by that
                    // key's own proofed acres.
                    getMets(mets, key, mets2.LbsPerCcf ?? 0f)
                        .ContributeToMetrics(mets2, mets2.ProofedAcres, false, false);

                    var spid = stand.StandSpeciesStorage.GetStaticSpid(key);
                    var _tsCompare = _species.FirstOrDefault(x => x.StaticsSpeciesId == spid);
                    // A component code of "C" sends the species to the conifer bucket; any other
                    // code, a null code or no matching table entry sends it to the hardwood
                    // bucket.
                    if (_tsCompare?.ComponentCode?.Equals("C") == true)
                    {
                        truecond.ContributeToMetrics(mets2, mets2.ProofedAcres, false, false);
                    }
                    else
                    {
                        falsecond.ContributeToMetrics(mets2, mets2.ProofedAcres, false, false);
                    }

                }
            }

            foreach (var tmp in mets.Values())
            {
                // Each merged key is finalized over the total cruised acres, not just the acres
                // where it occurred; stands of 40 and 60 acres give a divisor of 100.
                tmp.FinalizeAcreWeightedMetrics(acres, null);
                var record = new ComputesSpeciesPercents();
                record.SpeciesCode = tmp.SpeciesCode;
                record.StatusCode = tmp.StatusCode;
                record.SortKey = (string)tmp.SummaryKey;
                record.Metrics = tmp;

                _results.Add(record);
            }

            truecond.FinalizeAcreWeightedMetrics(acres, null);
            falsecond.FinalizeAcreWeightedMetrics(acres, null);

            // Rows are grouped by neighbourGroupAndApplyOrder, then ordered by the metrics'
            // MiscObject and then SummaryKey, and the sorted list replaces _results before
            // percents are computed.
            _results =
                _results
                .neighbourGroupAndApplyOrder()
                .OrderBy(x => x.Metrics.MiscObject)
                .ThenBy(x => x.SummaryKey)
                .ToList();

            var footer = summarizeFooter(_results);
            packageFooter(footer, truecond, falsecond);

            return true;
        }

        /// <summary>
        /// Creates the key's accumulator the first time the key appears, stamping species, status,
        /// the packaged summary key and the LbsPerCcf of the first contributing stand; LbsPerCcf
        /// values from later stands are not applied.
        /// </summary>
        private CoreMetrics getMets(TwoSort<string, CoreMetrics> mets, Tuple_Key key, float lbsPerCcf)
        {
            var mtmp = mets.Get(key);
            if (mtmp != null)
            {
                return mtmp;
            }

            mtmp = new CoreMetrics(true);
            mtmp.SpeciesCode = key.Item1;
            mtmp.StatusCode = key.Item2;
            mtmp.SummaryKey = ParseCore.packageSpeciesAndStatus(key.Item1, key.Item2);
            mtmp.LbsPerCcf = lbsPerCcf;
            mets.Add(mtmp, key);

            return mtmp;
        }

        public bool Compute(One8Handler one8, ComputeStand stand, int StandId)
        {
            // Returns false without adding rows when the stand was not cruised.
            if (stand.WasCruised == false)
            {
                return false;
            }

            var keys = stand.StandSpeciesStorageKeys;
            var dod = stand.DominantPriority;

            var set = new List<CoreMetrics>();
            var truecond = new CoreMetrics();
            var falsecond = new CoreMetrics();
            foreach (var key in keys)
            {
                var mets = stand.GetMetricsForKey(key);
                var spec = new ComputesSpeciesPercents();
                spec.SpeciesCode = key.Item1;
                spec.StatusCode = key.Item2;
                spec.SortKey = Common.ParseCore.packageSpeciesAndStatus(key.Item1, key.Item2);
                spec.Metrics = mets;
                // Derived from the stand's dominance priority applied to this key's metrics; rows
                // are later sorted on it in descending order.
                spec.InnerSortKey = BllComputeHelpers.HelperDominance.PickDominantItem(dod, mets);
                _results.Add(spec);
                set.Add(mets);

                var spid = stand.StandSpeciesStorage.GetStaticSpid(key);
                var _tsCompare = _species.FirstOrDefault(x => x.StaticsSpeciesId == spid);
                if(_tsCompare?.ComponentCode?.Equals("C") == true)
                {
                    truecond.ContributeToMetrics(mets, mets.ProofedAcres, false, false);
                }
                else
                {
                    falsecond.ContributeToMetrics(mets, mets.ProofedAcres, false, false);
                }
            }

            _results = _results.OrderByDescending(x => x.InnerSortKey).Select(x => x).ToList();

            // Conifer and hardwood buckets are finalized over the stand's proofed acres.
            truecond.FinalizeAcreWeightedMetrics(stand.StandMetrics.ProofedAcres, null);
            falsecond.FinalizeAcreWeightedMetrics(stand.StandMetrics.ProofedAcres, null);

            var footer = summarizeFooter(_results);
            packageFooter(footer, truecond, falsecond);

            return true;
        }

        /// <summary>
        /// Totals the rows without grouping into one CoreMetrics, then fills in each row's percents
        /// against those totals and its tons per MBF. For example, 150 tons over 20 MBF gives 7.5,
        /// and zero MBF gives 0. It iterates _results rather than sp_mets, and both callers pass
        /// _results.
        /// </summary>
        private CoreMetrics summarizeFooter(List<ComputesSpeciesPercents> sp_mets)
        {
            var s = new SummarizeSpeciesPercents();
            var tmp = s.SummarizeWithoutGrouping(sp_mets);
            var footer = tmp.Metrics;

            foreach (var row in _results)
            {
                computePercents(row, footer);
                row.TonsPerMbf = (row.Metrics.TotalMbf == 0) ? (0.0f) : (float)((row.Metrics.TotalTons / row.Metrics.TotalMbf) ?? 0.0f);
            }

            return footer;
        }

        private void computePercents(ComputesSpeciesPercents dst, CoreMetrics mets)
        {
            // Each percent is 100 times the row value divided by the total; a row of 20 MBF
            // against a total of 80 gives 25. A zero total yields 0, and a null from the nullable
            // arithmetic also falls back to 0.
            dst.PercentTpa = (mets.StandTpa == 0) ? 0.0f : (float)( (((100.0f * (dst.Metrics.StandTpa))) / (mets.StandTpa)) ?? 0.0f );
            dst.PercentLpa = (mets.Lpa == 0) ? 0.0f : (float)( (((100.0f * (dst.Metrics.Lpa))) / (mets.Lpa)) ?? 0.0f );
            dst.PercentCcf = (mets.TotalCcf == 0) ? 0.0f : (float)( (((100.0f * (dst.Metrics.TotalCcf))) / (mets.TotalCcf)) ?? 0.0f );
            dst.PercentMbf = (mets.TotalMbf == 0) ? 0.0f : (float)( (((100.0f * (dst.Metrics.TotalMbf))) / (mets.TotalMbf)) ?? 0.0f );
            dst.PercentTons = (mets.TotalTons == 0) ? 0.0f : (float)( (((100.0f * (dst.Metrics.TotalTons))) / (mets.TotalTons)) ?? 0.0f );
        }

        /// <summary>
        /// The totals row carries only metrics and tons per MBF, with no percents, while the
        /// conifer and hardwood rows get percents measured against those totals.
        /// </summary>
        private void packageFooter(CoreMetrics footer, CoreMetrics conifer, CoreMetrics hardwood)
        {
            var tmp = new ComputesSpeciesPercents();
            tmp.Metrics = footer;
            tmp.TonsPerMbf = (footer.TotalMbf == 0) ? (0.0f) : (float)((footer.TotalTons / footer.TotalMbf) ?? 0.0f);
            Footer.Add(tmp);

            var conifer_fmt = new ComputesSpeciesPercents();
            conifer_fmt.SpeciesCode = "CONIFER";
            conifer_fmt.Metrics = conifer;
            computePercents(conifer_fmt, footer);
            conifer_fmt.TonsPerMbf = (conifer_fmt.Metrics.TotalMbf == 0) ? (0.0f) : (float)( (((conifer_fmt.Metrics.TotalTons)) / (conifer_fmt.Metrics.TotalMbf)) ?? 0.0f);
            Footer.Add(conifer_fmt);

            var hardwood_fmt = new ComputesSpeciesPercents();
            hardwood_fmt.SpeciesCode = "HARDWOOD";
            hardwood_fmt.Metrics = hardwood;
            computePercents(hardwood_fmt, footer);
            hardwood_fmt.TonsPerMbf = (hardwood_fmt.Metrics.TotalMbf == 0) ? (0.0f) : (float)( (((hardwood_fmt.Metrics.TotalTons)) / (hardwood_fmt.Metrics.TotalMbf)) ?? 0.0f);
            Footer.Add(hardwood_fmt);
        }
    }
}
