/*
 * Breaks a species/status group's volume down into a fixed number of classes, while also keeping a
 * running total and log counts. Each segment adds acre-weighted volume to the total and to one
 * class, and whole trees add only to the total. After FinalizeAcreWeightedMetrics, the getters
 * report per-class net MBF, CCF and tons, or each class's percentage of a total. With zero
 * classes, PerClasses stays null and every getter returns null.
 */
using System.Linq;
using Common;
using Db_Two2;
using DTOs;

namespace BllComputeHelpers
{
    public class HelperLogStock
    {
        private int _nClasses;
        public bool IsFinalized { get; private set; }
        public IComputeSegment RepSeg { get; set; }
        public string SpeciesCode { get; set; }
        public string StatusCode { get; set; }
        public float SpeciesLbsPerCcf { get; set; }

        public CCoreVolumes[] PerClasses;
        public CCoreVolumes TotalVolumes = new CCoreVolumes();
        public CoreCounts Counts = new CoreCounts();

        /// <summary>
        /// The species, status and pounds-per-CCF come from the tree, and a missing LbsPerCcf
        /// becomes 0.
        /// </summary>
        public HelperLogStock(int nClasses, IComputeTree tree)
        {
            SpeciesCode = tree.DbData().SpcsAbrv;
            StatusCode = tree.DbData().DamageCode;
            SpeciesLbsPerCcf = (float) (tree.Species.LbsPerCcf ?? 0);

            
            _nClasses = nClasses;
            // With zero classes no per-class storage is allocated, so PerClasses stays null.
            if (_nClasses == 0) return;

            PerClasses = initVolumeStorage(nClasses);
        }

        private CCoreVolumes[] initVolumeStorage(int nClasses)
        {
            CCoreVolumes[] ret = new CCoreVolumes[nClasses];
            for (int i = 0; i < nClasses; i++)
            {
                ret[i] = new CCoreVolumes();
            }

            return ret;
        }

        public HelperLogStock(string SpcsCode, string StatCode, float LbsPerCcf)
        {
            SpeciesCode = SpcsCode;
            StatusCode = StatCode;
            SpeciesLbsPerCcf = LbsPerCcf;
            _nClasses = 0;
        }

        public HelperLogStock()
        {
            _nClasses = 0;
        }

        public HelperLogStock(int nClasses)
        {
            _nClasses = nClasses;
            if (_nClasses == 0) return;

            PerClasses = initVolumeStorage(nClasses);
        }

        public float?[] GetNetMbfs()
        {
            if (_nClasses == 0) return null;

            float?[] ret = new float?[_nClasses];
            for (int i = 0; i < _nClasses; i++)
            {
                ret[i] = PerClasses[i].TotalNettMbf;
            }
            return ret;
        }

        /// <summary>
        /// A total of 0 returns an array of nulls rather than dividing. Otherwise each entry is the
        /// class's share of totalnet in percent, e.g. 25 of 200 gives 12.5.
        /// </summary>
        public float?[] GetNetMbfPercents(double totalnet)
        {
            if (_nClasses == 0) return null;

            float?[] ret = new float?[_nClasses];
            if (totalnet == 0) return ret;
            
            for (int i = 0; i < _nClasses; i++)
            {
                ret[i] = (float)(100.0 * PerClasses[i].TotalNettMbf / totalnet);
            }
            return ret;
        }

        /// <summary>
        /// When no total is supplied, it is the sum of NettBdFtPa over all classes. The !(x &gt; 0)
        /// test also returns all-null entries for a zero, negative or null total.
        /// </summary>
        public float?[] GetNetBdftPaPercents(double? totalnet = null)
        {
            if (_nClasses == 0) return null;

            float?[] ret = new float?[_nClasses];
            if (totalnet == null)
            {
                totalnet = PerClasses.Sum(x => x.NettBdFtPa);
            }
            var totalnet2 = totalnet;
            if (!(totalnet2 > 0)) return ret;
            
            for (int i = 0; i < _nClasses; i++)
            {
                ret[i] = (float)(100.0 * PerClasses[i].NettBdFtPa/totalnet);
            }
            return ret;
        }

        public float?[] GetNetCcfs()
        {
            if (_nClasses == 0) return null;

            float?[] ret = new float?[_nClasses];
            for (int i = 0; i < _nClasses; i++)
            {
                ret[i] = PerClasses[i].TotalNettCcf;
            }
            return ret;
        }

        public float?[] GetNetCcfPercents(double totalnet)
        {
            if (_nClasses == 0) return null;

            float?[] ret = new float?[_nClasses];
            if (totalnet == 0) return ret;

            for (int i = 0; i < _nClasses; i++)
            {
                ret[i] = (float)(100.0 * PerClasses[i].TotalNettCcf / totalnet);
            }
            return ret;
        }

        /// <summary>
        /// This has the same shape as the board-foot version, using NettCuFtPa for both the default
        /// total and each class share.
        /// </summary>
        public float?[] GetNetCuftPaPercents(double? totalnet = null)
        {
            if (_nClasses == 0) return null;

            float?[] ret = new float?[_nClasses];
            if (totalnet == null)
            {
                totalnet = PerClasses.Sum(x => x.NettCuFtPa);
            }
            var totalnet2 = totalnet;
            if (!(totalnet2 > 0)) return ret;

            for (int i = 0; i < _nClasses; i++)
            {
                ret[i] = (float)(100.0 * PerClasses[i].NettCuFtPa/totalnet);
            }
            return ret;
        }

        public float?[] GetNetTons()
        {
            if (_nClasses == 0) return null;

            float?[] ret = new float?[_nClasses];
            for (int i = 0; i < _nClasses; i++)
            {
                ret[i] = PerClasses[i].TotalTons;
            }
            return ret;
        }

        /// <summary>
        /// classNdx must be in the range 0 to nClasses-1, and PerClasses must exist. The segment is
        /// added to both the running total and that class. A null scaling gives the counts a tpa of
        /// 0.
        /// </summary>
        public void ContributeToMetrics(IComputeSegment seg, int classNdx, float Acres, CCoreRatios scaling)
        {
            var CosmopolitanNdx = PerClasses[classNdx];
            seg.ContributeToAcreWeightedMetrics(TotalVolumes, Acres, scaling);
            seg.ContributeToAcreWeightedMetrics(CosmopolitanNdx, Acres, scaling);
            seg.ContributeToMetrics(Counts, Acres, scaling?.tpa ?? 0);
        }

        /// <summary>
        /// A whole tree feeds only TotalVolumes; the per-class slots and Counts are not touched.
        /// </summary>
        public void ContributeToMetrics(IComputeTree tree, float acres)
        {
            TotalVolumes.ContributeToAcreWeightedMetrics(tree.Results.Metrics, acres);
        }

        /// <summary>
        /// The totals are finalized even with zero classes. In that case the early return also
        /// skips averaging the log dimensions in Counts. Nothing prevents a second call from
        /// finalizing again.
        /// </summary>
        public void FinalizeAcreWeightedMetrics(float Acres)
        {
            IsFinalized = true;
            ((CoreMetrics)TotalVolumes).FinalizeAcreWeightedMetrics(Acres);
            if (_nClasses == 0) return;

            for (int i = 0; i < _nClasses; i++)
            {
                ((CoreMetrics)PerClasses[i]).FinalizeAcreWeightedMetrics(Acres);
            }

            Counts.FinalizeAverageDimensions(Counts.nLogs);
        }
    }
}
