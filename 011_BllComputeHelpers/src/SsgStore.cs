/*
 * Accumulates log volumes for one species/status per sort and grade. Each entry holds two tallies,
 * one by diameter class and one by length class. processSegment adds each usable segment to both
 * tallies, count trees go to one of two count rows, and finalize acre-weights all of them by total
 * acres. init must run before processing, because it creates the count rows.
 */
using System.Collections.Generic;
using Db_Two2;
using Common;
using DTOs;

namespace BllComputeHelpers
{
    public class SsgStore : SsgBase
    {
        /// <summary>
        /// Pair of tallies for one sort/grade key, sized by the diameter and length class counts.
        /// The parameterless constructor leaves both tallies null.
        /// </summary>
        public class volumes
        {
            public volumes() { }
            public volumes(int nDiaClasses, int nLenClasses, IComputeSegment seg)
            {
                diaVolumes = new HelperLogStock(nDiaClasses);
                lenVolumes = new HelperLogStock(nLenClasses);
                // Both tallies share the first segment seen for the key as their RepSeg.
                diaVolumes.RepSeg = seg;
                lenVolumes.RepSeg = seg;
            }
            public HelperLogStock diaVolumes { get; private set; }
            public HelperLogStock lenVolumes { get; private set; }
        }
        /// <summary>
        /// Keyed by sort id and grade id only; length and diameter are class indexes inside each
        /// tally.
        /// </summary>
        private TwoSort<volumes> _store = new TwoSort<volumes>();
        private HelperLogStock _countRow;
        private HelperLogStock _countRowWithDbh;
        public ICollection<volumes> Values => _store.Values();
        public HelperLogStock CountRow => _countRow;

        #region Override
        public override void init(ISpeciesLogBase parent, string spcscode, string statcode, float lbsPerCCf)
        {
            base.init(parent, spcscode, statcode, lbsPerCCf);
            _countRow = new HelperLogStock();
            _countRowWithDbh = new HelperLogStock();
        }

        /// <summary>
        /// KeepSeparate chooses which count row gets the tree; count trees never reach the
        /// sort/grade entries.
        /// </summary>
        public override void processCountTree(IComputeTree tree, float acres, bool KeepSeparate)
        {
            if (!KeepSeparate)
                _countRow.ContributeToMetrics(tree, acres);
            else
                _countRowWithDbh.ContributeToMetrics(tree, acres);
        }

        public override void processSegment(IComputeSegment seg, float acres, CCoreRatios scaling)
        {
            if (seg._SG.CullSegment)
                return;

            if (seg._SG.Length == null)
            {
                seg.logError("Null segment length.", ErrorCategory.InternalError, SegmentErrorId.NULL_SEGMENT_LENGTH);
                return;
            }

            // The entry is created before the diameter and length checks, so a rejected segment
            // can still leave an empty sort/grade entry.
            volumes hlts = getOrAdd(seg);

            int dia = seg._SG.TopDibRounded;
            int? diaClass = _parent.GetDiaClassIndex(dia);
            // Zero here is only a placeholder; a null class returns before it is used.
            int diaIndex = diaClass ?? 0;
            if (diaClass == null)
            {
                seg.logWarning("Segment dia out of range of dia classes", ErrorCategory.SpeciesSortGradeValidation, SegmentErrorId.DIAMETER_CLASS_OUT_OF_RANGE);
                return;
            }
            // Diameter is checked before length here, the opposite of SsgLenStore, so a segment
            // out of range on both logs only the diameter warning.
            int length = (int)seg._SG.Length.Value;
            int? lenClass = _parent.GetLenClassIndex(length);
            int lenIndex = lenClass ?? 0;
            if (lenClass == null)
            {
                seg.logError($"Segment len ({seg._SG.Length}) out of range of len classes", ErrorCategory.SpeciesSortGradeValidation, SegmentErrorId.LENGTH_CLASS_OUT_OF_RANGE);
                return;
            }

            // Reached only when both classes resolved, so a segment adds to both tallies or to
            // neither.
            hlts.diaVolumes.ContributeToMetrics(seg, diaIndex, acres, scaling);
            hlts.lenVolumes.ContributeToMetrics(seg, lenIndex, acres, scaling);
        }

        /// <summary>
        /// Both count rows and both tallies of every entry are finalized with the same total acres.
        /// </summary>
        public override void finalize(float totalacres)
        {
            _countRow.FinalizeAcreWeightedMetrics(totalacres);
            _countRowWithDbh.FinalizeAcreWeightedMetrics(totalacres);
            foreach (volumes hlts in _store.Values())
            {
                hlts.diaVolumes.FinalizeAcreWeightedMetrics(totalacres);
                hlts.lenVolumes.FinalizeAcreWeightedMetrics(totalacres);
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// A missing sort or grade falls back to id 0, so such segments share one key.
        /// </summary>
        private volumes getOrAdd(IComputeSegment seg)
        {
            volumes hlts = _store.Get(seg.Sort?.Id ?? 0, seg.Grade?.Id ?? 0);
            if (hlts != null)
                return hlts;
            hlts = new volumes(_parent.nDiaClasses, _parent.nLenClasses, seg);
            _store.Add(hlts, seg.Sort?.Id ?? 0, seg.Grade?.Id ?? 0);
            return hlts;
        }
        #endregion
    }
}
