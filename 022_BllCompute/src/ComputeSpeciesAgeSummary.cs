/*
 * Builds per-stand summary rows grouped by species key, status, class species and tree age.
 * Compute skips stands that were not cruised. It fills one ThreeSort bucket per species storage
 * key with metrics records fed by that key's trees, then finalizes each record and gives it the
 * species' site index. buildResults then turns every record into a new T, copying stand identity
 * fields and a normality value. The bucket list is instance state, cleared at the start of each
 * Compute, so one instance should not run two computations at once.
 */
using ObneBex;
using Db_Two2;
using BllComputeHelpers;
using DTOs;
using Common;
using System.Collections.Generic;
using System.Linq;
using System;


namespace BllCompute
{
    public class ComputeSpeciesAgeSummary<T> where T : ComputesSpeciesSummary, new()
    {
        /// <summary>
        /// Null until Compute first returns true; a call that returns false leaves the previous
        /// results in place.
        /// </summary>
        public IEnumerable<T> Results
        {
            get { return _results; }
        }

        public bool Compute(One8Handler one8, ComputeStand cpstand, DataStandMain dbstand = null)
        {
            if (!cpstand.WasCruised)
            {
                return false;
            }

            // A stand with no metrics or no proofed acres gives 0 acres to every new metrics
            // record.
            float Acres = cpstand.StandMetrics?.ProofedAcres ?? 0F;

            _perKey3Sort.Clear();
            var skeys = cpstand.StandSpeciesStorageKeys;
            if (dbstand == null)
            {
                // The stand's database row is read only when the caller did not pass one;
                // buildResults copies its identity fields into every row.
                dbstand = one8.Stands.ReadOne(cpstand._DbData.Id);
            }

            foreach (var skey in skeys)
            {
                // Missing ids fall back to 0, so keys without them still get a bucket.
                var ss = cpstand.StandSpeciesStorage.GetStaticSpid(skey) ?? 0;
                var statusid = cpstand.StandSpeciesStorage.GetPseudoStatusId(skey) ?? 0;
                var lsrow = new ThreeSort<CoreMetrics>();
                // The bucket is added before it is filled, so a key whose trees all have no count
                // still leaves an empty bucket, which yields no rows.
                _perKey3Sort.Add(lsrow);

                foreach (var tree in cpstand.GetTreesForKey(skey))
                {
                    var classesSpeciesId = tree.DbData().ClassesTreeSpeciesId ?? 0;
                    var metricsrec = getMetricsRecord(
                        lsrow,
                        statusid,
                        classesSpeciesId,
                        ss,
                        tree.Results,
                        Acres
                        );

                    if (metricsrec != null)
                    {
                        tree.ContributeToMetrics(metricsrec);
                        tree.ContributeMeasuredMetrics(metricsrec);
                    }
                }

                // Uses the first site index entry whose static species id matches, or null when
                // none matches.
                int? site40 =
                    cpstand
                    .SiteIndices
                    .Where(x => x.StaticSpeciesId == ss)
                    .FirstOrDefault()
                    ?.SiteIndex
                    ;

                // Every record in this key's bucket gets the same site index, whatever its age or
                // status.
                foreach (var metrics in lsrow.Values())
                {
                    metrics.FinalizeMetrics(
                        -1F,
                        1F,
                        1F
                    );
                    metrics.FinalizeMeasuredMetrics();
                    metrics.SiteIndex = site40;
                }
            }

            _results = buildResults(one8, cpstand, dbstand);

            return true;
        }

        private IEnumerable<T> buildResults(One8Handler db, ComputeStand cpstand, DataStandMain dbstand)
        {
            var results = new List<T>();
            var dom = cpstand.DominantPriority;
            foreach (var lsrow in _perKey3Sort)
            {
                foreach (var row in lsrow.Keys)
                {
                    var m = lsrow.Get(row.Item1, row.Item2, row.Item3);
                    var Age = row.Item1;
                    var sid = row.Item2;
                    var mpid = m.spid;
                    var spcode = m.SpeciesCode;

                    // Records without a site index get a null normality, which makes
                    // DominantPriority an empty string and leaves Misc1 and Stocking null.
                    double? normality = m.SiteIndex.HasValue
                        ? HelperYieldRetrieveWithDominance.ComputeNormalityPercent(db, dom, m, sid, m.Age, m.SiteIndex)
                        : null;

                    var hp = new T();
                    hp.Metrics = m;
                    hp.Id = dbstand.Id;
                    hp.StandId = dbstand.Id;
                    hp.StandName = dbstand.StandName;
                    hp.TractName = dbstand.TractName;
                    hp.Township = dbstand.Township;
                    hp.Range = dbstand.Range;
                    hp.Section = dbstand.Section;
                    hp.Metrics.DbId = dbstand.Id;
                    hp.SpeciesCode = m.SpeciesCode;
                    hp.StatusCode = m.StatusCode;
                    hp.Age = m.Age;
                    // The summary key is the age, padded to three digits, so an age of 45 gives
                    // "045".
                    hp.SortKey = $"{m.SummaryKey:000}";
                    hp.InnerSortKey = HelperDominance.PickDominantItem(dom, m);
                    hp.DominantPriority = $"{normality:0.0}";
                    hp.Metrics.Misc1 = (float?)normality;
                    // Misc1 and Stocking both receive the same normality percent.
                    hp.Metrics.Stocking = (float?)normality;
                    hp.BirthYear = HelperCore.getBirthYear(dbstand, cpstand, m.Age);
                    hp.CruiseDate = dbstand.DateOfStandData;
                    hp.StandSource = dbstand.ZZv2d2_StandSourceCode;

                    results.Add(hp);
                }
            }
            return results;
        }

        CoreMetrics getMetricsRecord(
            ThreeSort<CoreMetrics> lsrow,
            int StatusId,
            int ClassesSpeciesId,
            int spid,
            ComputeTreeResults tree,
            float Acres
            )
        {
            // Returns null for trees with a count of zero or less, so Compute skips their
            // contribution.
            if (tree.TreeCount <= 0)
            {
                return null;
            }

            var Age = tree.Metrics.Age;

            // Trees with the same status, class species and age share one record, so their
            // contributions accumulate together.
            CoreMetrics result = lsrow.Get(StatusId, ClassesSpeciesId, Age);
            if (result != null)
            {
                return result;
            }

            result = new CoreMetrics(null, Acres);
            result.SummaryKey = Age;
            result.SpeciesCode = tree.Metrics.SpeciesCode;
            result.StatusCode = tree.Metrics.StatusCode;
            result.spid = spid;
            result.Age = Age;
            // A missing pounds-per-CCF value is stored as 0.
            result.LbsPerCcf = tree.Metrics.LbsPerCcf ?? 0f;
            lsrow.Add(result, StatusId, ClassesSpeciesId, Age);
            return result;
        }

        List<ThreeSort<CoreMetrics>> _perKey3Sort = new List<ThreeSort<CoreMetrics>>();
        IEnumerable<T> _results;
    }
}
