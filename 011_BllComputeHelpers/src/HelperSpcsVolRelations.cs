/*
 * Groups a stand's species/status keys into SpMets entries, where each subclass decides which
 * entry a key maps to. The default keeps one entry per key, while the OcOh variant merges keys
 * into OC or OH by component code and drops excluded keys. processKeys adds each key's
 * acre-weighted metrics to its entry, and every segment of every tree to that entry's average log
 * and to an overall one. finalize completes all of them and can sort the entries by neighbour
 * group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
using DTOs;


namespace BllComputeHelpers
{
    /// <summary>
    /// One reported row, holding its metrics, species id, codes and its own average-log counts.
    /// </summary>
    public class SpMets : INeighbourSort, IMetrics
    {
        public CoreMetrics _mets;
        public int _spid;
        public string _SpeciesCode;
        public string _StatusCode;
        public float _dominant;
        public CoreCounts _aveLog = new CoreCounts();

        public SpMets()
        {

        }
        public SpMets( CoreMetrics mets, int spid , string SpeciesCode, string StatusCode, float DominantItem)
        {
            _spid = spid;
            _mets = mets;
            _SpeciesCode = SpeciesCode;
            _StatusCode = StatusCode;
            _dominant = DominantItem;
        }
        /// <summary>
        /// For species "X" and status "Y" the label is "X-Y"; an empty or null status gives just
        /// "X".
        /// </summary>
        public string getLabel()
        {
            if (!String.IsNullOrEmpty(_StatusCode))
                return _SpeciesCode + "-" + _StatusCode;
            else
                return _SpeciesCode;
        }

        public string SpeciesCode => _SpeciesCode;
        public CoreMetrics Metrics => _mets;
        public int SpeciesId => _spid;
    }

    public class HelperSpcsVolRelationsDefault : HelperSpcsVolRelations
    {
        /// <summary>
        /// An existing entry for the key is reused. A new one takes its species id from the stand,
        /// or 0 when the stand has none.
        /// </summary>
        protected override SpMets getMets(TwoSort<string, SpMets> storage, Tuple<string, string> key, IComputeStand stand)
        {
            SpMets ret = storage.Get(key);
            if (ret != null)
                return ret;

            var spid = stand.StandSpeciesStorage.GetStaticSpid(key) ?? 0;
            ret = new SpMets(new CoreMetrics(true), spid, key.Item1, key.Item2, 0.0f);
            ret._mets.SpeciesCode = key.Item1;
            ret._mets.StatusCode = key.Item2;
            storage.Add(ret, key);
            return ret;
        }
    }

    public class HelperSpcsVolRelationsOcOh : HelperSpcsVolRelations
    {
        private List<ClassesTreeSpecy> _species;
        private const string OTHER_CONIFER_CODE = "OC";
        private const string OTHER_HARDWOOD_CODE = "OH";
        private List<string> _excludes;

        public HelperSpcsVolRelationsOcOh(List<ClassesTreeSpecy> species, List<Tuple<string,string>> excludes)
        {
            _species = species;
            // Exclusions are packed into strings the same way isExcluded packs the key, so plain
            // string equality decides membership.
            _excludes = excludes.Select(x => ParseCore.packageSpeciesAndStatus(x.Item1, x.Item2)).ToList();
        }

        private bool isExcluded(Tuple<string,string>key)
        {
            return _excludes.Contains(ParseCore.packageSpeciesAndStatus(key.Item1, key.Item2));
        }

        /// <summary>
        /// Excluded keys and species missing from the list return null, and processKeys then skips
        /// them. A component code of "C" maps to OC and any other value to OH. The status is
        /// dropped, so all statuses of a species fall into one entry, with species id 0.
        /// </summary>
        protected override SpMets getMets(TwoSort<string, SpMets> storage, Tuple<string, string> key, IComputeStand stand)
        {
            if (isExcluded(key))
                return null;

            string sp_code = key.Item1;
            ClassesTreeSpecy cts = _species.FirstOrDefault(x => x.SpcsAbrv == sp_code);
            if (cts == null)
            {
                ErrorHandler.LogError("ERROR. SpcsVolRelationsip Report. Could not find species row for " + sp_code);
                return null;
            }
            string SpeciesCode = cts.ComponentCode == "C" ? OTHER_CONIFER_CODE : OTHER_HARDWOOD_CODE;
            Tuple<string,string> new_key = new Tuple<string, string>(SpeciesCode, "");

            SpMets ret = storage.Get(new_key);
            if (ret != null)
                return ret;

            ret = new SpMets(new CoreMetrics(true), 0, SpeciesCode, "", 0.0f);
            ret._mets.SpeciesCode = SpeciesCode;
            ret._mets.StatusCode = "";
            storage.Add(ret, new_key);
            return ret;


        }
    }


    public abstract class HelperSpcsVolRelations
    {
        private TwoSort<string, SpMets> _storage = new TwoSort<string, SpMets>();
        private CoreCounts _avelog = new CoreCounts();
        public CoreCounts AverageLog => _avelog;

        protected abstract SpMets getMets(TwoSort<string, SpMets> storage, Tuple<string, string> key, IComputeStand stand);

        /// <summary>
        /// For each key the entry is resolved first; a null entry skips the key. The key's metrics
        /// are then weighted by ProofedAcres, with null counting as 0, and then its trees' segments
        /// are added.
        /// </summary>
        public void processKeys(ICollection<Tuple<string, string>> keys, IComputeStand stand)
        {
            foreach (var key in keys)
            {
                SpMets spm = getMets(_storage, key, stand);
                if (spm == null) continue;

                var im   = stand.GetMetricsForKey(key);
                spm._mets.ContributeToMetrics(im, im.ProofedAcres ?? 0);
                processTrees(_avelog, spm, stand, key);
            }

        }

        public void processTrees(CoreCounts avelog, SpMets spm, IComputeStand stand, Tuple<string, string> key)
        {
            foreach (var tree in stand.GetTreesForKey(key))
            {
                processTree(avelog, spm, tree);
            }
        }

        /// <summary>
        /// A tree that is null or has no segments contributes nothing.
        /// </summary>
        private void processTree(CoreCounts avelog, SpMets spm,  IComputeTree tree)
        {
            var segs = tree?.GetComputeSegments();
            if (segs == null || segs.Count() <= 0) return;

            foreach (var currSeg in segs)
            {
                processSegment(avelog, spm,  tree, currSeg);
            }
        }

        /// <summary>
        /// A segment with no length is logged and skipped. Otherwise it is weighted by the tree's
        /// StandTpa, with null counting as 0, and added both to the entry's average log and to the
        /// overall one.
        /// </summary>
        private void processSegment(CoreCounts avelog, SpMets spm, IComputeTree tree, IComputeSegment seg)
        {
            if (seg._SG.Length == null)
            {
                seg.logError("Null segment length.", ErrorCategory.IncorrectInput, SegmentErrorId.NULL_SEGMENT_LENGTH);
                return;
            }

            float currtpa = tree.Results.Metrics.StandTpa ?? 0;

            spm._aveLog.ContributeToMetrics(seg._SG, currtpa);
            avelog.ContributeToMetrics(seg._SG, currtpa);
        }

        /// <summary>
        /// Each entry's metrics are finalized over totalacres, and each average log is averaged
        /// over its own nLogs. There is no guard, so a second call finalizes again.
        /// </summary>
        public List<SpMets> finalize(float totalacres, bool doSort)
        {
            List<SpMets> retval = _storage.Values().ToList();
            foreach (var spm in retval)
            {
                spm._mets.FinalizeAcreWeightedMetrics(totalacres);
                spm._aveLog.FinalizeAverageDimensions(spm._aveLog.nLogs);
            }

            _avelog.FinalizeAverageDimensions(_avelog.nLogs);
            if (!doSort) return retval;

            return neighbourSort(retval);
        }



        /// <summary>
        /// neighbourGroup maps each species code to a group number, which becomes a three-digit
        /// prefix. Group 7, species "AB" and empty status give "007:AB:", so sorting by SummaryKey
        /// orders entries by group, then species, then status.
        /// </summary>
        public List<SpMets> neighbourSort(List<SpMets> data)
        {
            var groups = HelperSpeciesCommon.neighbourGroup(data);
            foreach (var d in data)
            {
                int group = groups[d._SpeciesCode ?? ""];
                d._mets.SummaryKey = string.Format("{0:000}:{1}:{2}", group, d._SpeciesCode, d._StatusCode);;
            }
            return data.OrderBy(x => x._mets.SummaryKey).ToList();
        }
    }

}
