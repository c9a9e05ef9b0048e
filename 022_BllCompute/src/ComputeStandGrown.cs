/*
 * Computes a stand from grown data, using one of two sources of input. When keyboard rows are
 * given, loadTrees returns null and processKeyboardMetrics turns each row into a species summary.
 * Those summaries are then summed into the stand metrics _S, with per-acre and total volume and
 * weight filled in. Otherwise the stand's trees are loaded with their grown segments merged in,
 * and each tree is computed as a ComputeTreeGrown paired with its grown record. SetStand sets
 * GrownBy from the cruise and grown dates, and flushOutput resets the summary list that
 * getKeyboardSpeciesSummaries returns.
 */
using System.Collections.Generic;
using Common;
using ObneBex;
using Db_Two2;
using BllComputeHelpers;
using Db_Growth;
using DTOs;
using BllSummarize;
using static BllComputeHelpers.HelperYieldRetrieveWithDominance;
using System;
using System.Linq;
using static Common.ParseCore;

namespace BllCompute
{
    public class ComputeStandGrown : ComputeStand
    {
        /// <summary>
        /// Grown tree records, matched to database trees through DataTreeMainId in processTree.
        /// </summary>
        protected List<DataTreeGrown> _landadexTrees;
        List<ComputesSpeciesSummary> _kbdResults;
        List<StandKeyboardInput> _kbdGrown;
        ProcessProjectGrown _parent;
        public int GrownBy { get; private set; }

        public override bool WasKeyboardEntry
        {
            // A null list counts as empty here, since a null count compared with 0 is false.
            get { return (base.WasKeyboardEntry || (_kbdGrown?.Count > 0) || (_kbdResults?.Count > 0) ); }
        }

        public ComputeStandGrown(ProcessProjectGrown parent, List<DataTreeGrown> landadexTrees, List<StandKeyboardInput> kbds)
        {
            _parent = parent;
            _landadexTrees = landadexTrees;
            _kbdGrown = kbds;
        }

        public override void SetStand(One8Handler one8, DataStandMain stand, List<CoreMetrics> kbdInput, ComputeProject project)
        {
            base.SetStand(one8, stand, kbdInput, project);
            // A fresh list for each stand keeps summaries from an earlier stand from being reused.
            _kbdResults = new List<ComputesSpeciesSummary>();
            // for grown stands we know the year stand was cruised and the year the stand is grown to
            // this lets us set the grow span for each tree
            var tm1 = _dbData?.DateOfStandData ?? default(DateTime);
            var tm2 = _dbData?.GrownDate ?? default(DateTime);
            // When either date is missing, GrownBy keeps whatever value it already had.
            if (tm1 == default(DateTime) || tm2 == default(DateTime))
            {
                return;
            }
            GrownBy = ComputeCore.ComputeGrownBy(tm1, tm2);
        }
        protected override void flushOutput()
        {
            base.flushOutput();
            _kbdResults = new List<ComputesSpeciesSummary>();
        }
        protected override List<ComputesSpeciesSummary> getKeyboardSpeciesSummaries(One8Handler one8, bool fillInMissingVolumes = false)
        {
            return _kbdResults;
        }

        /// <summary>
        /// Fills Stocking only where it is not positive, which includes null. For each such row,
        /// the project species is found by the metrics' spid, and a normality percent is computed
        /// from age and site index. Rows whose species is not in the project stay unchanged.
        /// </summary>
        public static void UpdateNormalities(One8Handler db, ComputeProject project, List<ComputesSpeciesSummary> data, Domination dom)
        {
            var spcs_tbl = project.GetCurrentProjectSpecies(db);
            foreach (var tr in data)
            {
                var mets = tr.Metrics;
                if (mets.Stocking > 0f)
                {
                    continue;
                }
                var spcs = spcs_tbl.FirstOrDefault(x => x.StaticsSpeciesId == mets.spid);
                if (spcs == null)
                {
                    continue;
                }
                var nn = HelperYieldRetrieveWithDominance.ComputeNormalityPercent(db, dom, mets, spcs.Id, mets.Age, mets.SiteIndex);
                mets.Stocking = (float?)nn;
            }
        }

        protected override List<DataTreeMain> loadTrees(One8Handler one8)
        {
            // for grown we all in only the trees from the LANDADEX data
            // there is no overlap possibility
            if (_kbdGrown?.Count > 0)
            {
                // Keyboard rows take the place of tree loading entirely.
                return null;
            }
            var trs = one8.Stands.RawSqlLoadTreesForStandAlternate(one8, _dbData.Id);
            // A null list and an empty list both give null.
            if (!(trs?.Count > 0))
            {
                return null;
            }
            var sgs = _parent.Gdb.GrownSegments.SpeedReadSegmentsForStand(_dbData.Id);
            // Attaches the stand's grown segments to the raw trees before they go on to be
            // computed.
            one8.Stands.MergeRawSegments(trs, sgs);
            return trs;
        }

        protected override IComputeTree processTree(One8Handler one8, OptionsCompute options, DataTreeMain tree)
        {
            // Pairs the tree with the first grown record whose DataTreeMainId equals the tree's
            // Id.
            var cpTree = new ComputeTreeGrown(_landadexTrees.FirstOrDefault(x => x.DataTreeMainId == tree.Id));
            computeTheTree(cpTree, one8, options, tree);
            return cpTree;
        }

        private void computeTheTree(ComputeTree cpTree, One8Handler one8, OptionsCompute options, DataTreeMain tree)
        {
            cpTree.SetTree(tree);
            // The tree gets the stand, plot count and proofed acres before Compute runs, with
            // missing acres passed as 0.
            cpTree.SetParentInfo(this, _nplots, _S.ProofedAcres ?? 0f);
            cpTree.Compute(one8, options);
        }

        protected override DTOs.CoreMetrics processKeyboardMetrics(One8Handler one8)
        {
            // Stand metrics come from this path only when keyboard rows exist; otherwise it
            // returns null.
            if (!(_kbdGrown?.Count > 0))
            {
                return null;
            }
            return loadKbdInput(one8);
        }

        /// <summary>
        ///  the LANDADEX is minimal input, for only the fields we clearly care about
        ///  so attempt to convert that to full fledged database records
        /// after that, if everything "joins" we then treat it like nm as a regular
        /// compute tree
        /// </summary>
        private CoreMetrics loadKbdInput(One8Handler db)
        {
            var spcs_tbl = _project.GetCurrentProjectSpecies(db);

            // _kbdResults must already exist, as SetStand or flushOutput creates it.
            foreach (var kbd in _kbdGrown)
            {
                var sum = buildKbdResult(db, kbd.mets, spcs_tbl);
                _kbdResults.Add(sum);
            }
            var mets = sumrizeResults(db, _kbdResults);
            // The summed metrics become the stand metrics _S.
            _S = mets;
            return mets;
        }

        private CoreMetrics sumrizeResults(One8Handler db, List<ComputesSpeciesSummary> results)
        {
            var sumrizer = new SummarizeSpeciesByAge();
            var crs = sumrizer.SummarizeWithoutGrouping(results);
            if (crs?.Metrics != null)
            {
                // The stand's acreage is written onto the summed metrics only when they exist.
                crs.Metrics.ProofedAcres = ComputeStand.GetStandAcreage(_dbData);
            }
            return crs.Metrics;
        }

        // assumes all computational logic has been applied
        private ComputesSpeciesSummary buildKbdResult(One8Handler one8, CoreMetrics mets, List<ClassesTreeSpecy> spcs_tbl)
        {
            var std = _dbData;
            // Age serves as the summary key, so SortKey is the age padded to three digits; for
            // example, age 7 gives "007".
            mets.SummaryKey = mets.Age;
            mets.ProofedAcres = ComputeStand.GetStandAcreage(_dbData);
            var tr = new ComputesSpeciesSummary()
            {
                Metrics = mets,
                Id = std.Id,
                SpeciesCode = mets.SpeciesCode,
                StatusCode = mets.StatusCode,
                Age = mets.Age,
                nTrees = ComputeCore.Round(mets.nTrees),
                SortKey = string.Format("{0:000}", mets.SummaryKey),
                BirthYear = HelperCore.getBirthYear(std, this, mets.Age),
                CruiseDate = std.DateOfStandData,
                StandId = std.Id,
                StandName = std.StandName,
                TractName = std.TractName,
                Township = std.Township,
                Range = std.Range,
                Section = std.Section,
            };
            tr.Acres = (float)(StandMetrics.ProofedAcres ?? 0f);
            tr.Metrics.DbId = tr.Metrics.MiscObject.parse_i();// to serialize thru to the output log
            // we need to load up the tons per acre because statics did not
            // and the compute on kbd did not do it for us
            mets.CcfPa = ComputeCore.Cvt2Ccf(mets.CuFtPa);
            mets.MbfPa = ComputeCore.Cvt2Mbf(mets.BdFtPa);

            // The species is matched by abbreviation, and when none matches, a null pounds-per-CCF
            // is passed on.
            var spcs = spcs_tbl?.FirstOrDefault(x => x.SpcsAbrv == mets.SpeciesCode);
            mets.TonsPa = ComputeCore.ComputeTons(mets.CcfPa, (float?)spcs?.LbsPerCcf);
            // Totals use _S.ProofedAcres from before the loop, since loadKbdInput replaces _S only
            // after every row is built.
            mets.SetTotalCcf(ComputeCore.ComputeCcf(mets.CuFtPa, _S.ProofedAcres));
            mets.SetTotalMbf(ComputeCore.ComputeMbf(mets.BdFtPa, _S.ProofedAcres));
            mets.SetTotalTons(ComputeCore.ComputeTonsFromTonsPa(mets.TonsPa, _S.ProofedAcres));
            return tr;
        }
    }
}
