/*
 * Summarises whole trees, not segments, into one CoreMetrics per dbh key. Count trees and measured
 * trees both go through processTree, which adds acre-weighted and measured metrics. finalize
 * completes both kinds for every row, and segment input is ignored.
 */
using System;
using Db_Two2;
using DTOs;
using Common;

namespace BllComputeHelpers
{
    public class SsgSmryStore : SsgBase
    {
        public OneSort<CoreMetrics> Store => _store;

        #region Override
        public override void processSegment(IComputeSegment seg, float acres, CCoreRatios scaling) { }

        public override void init(ISpeciesLogBase parent, string spcscode, string statcode, float lbsPerCCf)
        {
            // Only the SEPARATE_BOTH count option is accepted; any other throws before base init
            // runs.
            if (parent.CountOption != CountRatioOption.SEPARATE_BOTH) throw new ApplicationException("Invalid configuration");
            base.init(parent, spcscode, statcode, lbsPerCCf);
        }

        public override void processCountTree(IComputeTree tree, float acres, bool KeepSeparate)
        {
            // KeepSeparate is ignored, and scaling is passed as null.
            processTree(tree, acres, null);
        }

        public override void processTree(IComputeTree tree, float acres, CCoreRatios scaling)
        {
            // A tree with a zero or negative count adds nothing and creates no row.
            if (tree == null || tree.Results.TreeCount <= 0)
                return;

            CoreMetrics cm = getOrAdd(tree, acres);
            if (cm == null)
                return;
            tree.ContributeToMetrics(cm, acres);
            tree.ContributeMeasuredMetrics(cm);
        }

        public override void finalize(float totalacres)
        {
            foreach (CoreMetrics cm in _store.Values())
            {
                cm.FinalizeAcreWeightedMetrics(totalacres);
                cm.FinalizeMeasuredMetrics();
            }
        }
        #endregion
        #region methods
        protected virtual CoreMetrics getOrAdd(IComputeTree tree, float Acres)
        {
            // The key is dbh rounded to a whole number, so 11.6 becomes 12; with no tree or no dbh
            // the key is 0.
            int dia = (int)(tree?.Results.DobBh ?? 0).Round();
            return getOrAdd(dia, Acres);
        }

        protected CoreMetrics getOrAdd(int diam, float Acres)
        {
            CoreMetrics cm = _store.Get(diam);
            if (cm != null)
                return cm;
            // The acres of the first tree seen for a key become the new row's acres.
            cm = new CoreMetrics(null, Acres);
            _store.Add(cm, diam);
            return cm;
        }
        #endregion
        private OneSort<CoreMetrics> _store = new OneSort<CoreMetrics>();
    }
}
