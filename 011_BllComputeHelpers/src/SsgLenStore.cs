/*
 * Accumulates log volumes for one species/status per sort, grade and length class, each entry
 * holding metrics per diameter class. Segments arrive through processSegment, and count trees go
 * to one of two count rows chosen by KeepSeparate. finalize then acre-weights every row by total
 * acres. init must run first, since it creates both count rows.
 */
using Db_Two2;
using Common;
using DTOs;

namespace BllComputeHelpers
{
    public class SsgLenStore : SsgBase
    {
        /// <summary>
        /// Keyed by sort id, grade id and length class index.
        /// </summary>
        private ThreeSort<HelperLogStock> _store = new ThreeSort<HelperLogStock>();
        private HelperLogStock _countRow;
        /// <summary>
        /// Receives count trees only when the caller asks to keep them separate.
        /// </summary>
        private HelperLogStock _countRowWithDbh;
        public ThreeSort<HelperLogStock> Store => _store;
        public HelperLogStock CountRow => _countRow;

        #region Override
        public override void init(ISpeciesLogBase parent, string spcscode, string statcode, float lbsPerCCf)
        {
            base.init(parent, spcscode, statcode, lbsPerCCf);
            _countRow = new HelperLogStock(spcscode, statcode, lbsPerCCf);
            _countRowWithDbh = new HelperLogStock(spcscode, statcode, lbsPerCCf);
        }

        public override void processCountTree(IComputeTree tree, float acres, bool KeepSeparate)
        {
            if (!KeepSeparate)
                _countRow.ContributeToMetrics(tree, acres);
            else
                _countRowWithDbh.ContributeToMetrics(tree, acres);
        }

        /// <summary>
        /// Cull segments are skipped silently. A null length is an error, and a length outside the
        /// classes is an error too; in each case nothing is added.
        /// </summary>
        public override void processSegment(IComputeSegment seg, float acres, CCoreRatios scaling)
        {
            if (seg._SG.CullSegment)
                return;

            if (seg._SG.Length == null)
            {
                seg.logError("Null segment length.", ErrorCategory.InternalError, SegmentErrorId.NULL_SEGMENT_LENGTH);
                return;
            }

            // The cast truncates, so a 16.9 length is looked up as 16.
            int length = (int)seg._SG.Length.Value;

            int? lenClass = _parent.GetLenClassIndex(length);
            int lnIndex = lenClass ?? 0;
            if (lenClass == null)
            {
                seg.logError($"Segment len ({seg._SG.Length}) out of range of len classes", ErrorCategory.SpeciesSortGradeValidation, SegmentErrorId.LENGTH_CLASS_OUT_OF_RANGE);
                return;
            }

            // The entry is created before the diameter check, so a segment with an out-of-range
            // diameter still leaves an empty entry for its sort, grade and length class.
            HelperLogStock hlt = getOrAdd(seg, lnIndex);

            int dia = seg._SG.TopDibRounded;
            int? diaClass = _parent.GetDiaClassIndex(dia);
            if (diaClass == null)
            {
                seg.logWarning("Segment dia out of range of dia classes", ErrorCategory.SpeciesSortGradeValidation, SegmentErrorId.DIAMETER_CLASS_OUT_OF_RANGE);
                return;
            }
            int diaIndex = diaClass.Value;
            hlt.ContributeToMetrics(seg, diaIndex, acres, scaling);
        }

        /// <summary>
        /// Count rows and every stored entry are finalized with the same total acres.
        /// </summary>
        public override void finalize(float totalacres)
        {
            _countRow.FinalizeAcreWeightedMetrics(totalacres);
            _countRowWithDbh.FinalizeAcreWeightedMetrics(totalacres);
            foreach (HelperLogStock hlt in _store.Values())
            {
                hlt.FinalizeAcreWeightedMetrics(totalacres);
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// A missing sort or grade maps to id 0. The first segment seen for a key becomes the new
        /// entry's RepSeg, and the entry is sized by the parent's diameter class count.
        /// </summary>
        private HelperLogStock getOrAdd(IComputeSegment seg, int classIndex)
        {
            HelperLogStock hlt = _store.Get(seg.Sort?.Id ?? 0, seg.Grade?.Id ?? 0, classIndex);
            if (hlt != null)
                return hlt;
            hlt = new HelperLogStock(_parent.nDiaClasses, seg.Tree);
            hlt.RepSeg = seg;
            _store.Add(hlt, seg.Sort?.Id ?? 0, seg.Grade?.Id ?? 0, classIndex);
            return hlt;
        }
        #endregion
    }
}
