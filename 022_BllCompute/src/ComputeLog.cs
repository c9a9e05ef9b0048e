/*
 * ComputeLog takes over an existing segment and computes one log's cubic and board-foot volume,
 * picking the formula by the rule name held on the tree. Both compute methods first reduce the
 * segment's rounded diameters and length by the caller's adjustments. They return 0 when any
 * reduced value is not positive, and null after logging an error when the rule name is not
 * recognised. The assign methods scale a per-log volume by the stand's trees per acre and write
 * the per-acre results into the segment's Volumes record.
 */
using BllComputeHelpers;
using Common;
using System;
using System.Collections.Generic;

namespace BllCompute
{
    /// <summary>
    /// Redirects to the correct volume formula based on the rule specifically tasked for this record.
    /// </summary>
    public class ComputeLog : ComputeSegment
    {
        /// <summary>
        /// The base constructor takes the old segment's tree and database data before the old
        /// segment's CopyOver is handed this new instance.
        /// </summary>
        public ComputeLog(ComputeSegment old) : base(old._tree, old.DbData())
        {
            old.CopyOver(this);
        }

        public override void ClearOutput()
        {
            base.ClearOutput();
            flushOutput();
        }

        IEnumerable<object> getDetails()
        {
            List<Tuple<string, string>> details = new List<Tuple<string, string>>();
            return details;
        }

        public int LogNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Compute Cubic Volume.
        /// </summary>
        /// <param name="adjlen"></param>
        /// <param name="adjdia"></param>
        /// <returns></returns>
        public float? ComputeCubicFeet(int adjlen, int adjdia, float? topht = null, float? buttht = null)
        {
            // Example: TopDibRounded 12 with adjdia 1 gives 11, and a Length of 32.4 rounds to 32,
            // so adjlen 2 gives 30. A null Length becomes 0 and falls into the zero return below.
            float topDib = _SG.TopDibRounded - adjdia;
            float buttDib = _SG.ButtDibRounded - adjdia;
            float adjustedLength = (float)(_SG.Length?.Round() ?? 0) - (float)adjlen;
            // Returning 0 here means a valid empty log, which callers can tell apart from the null
            // returned for an unknown formula.
            if (adjustedLength <= 0 || topDib <= 0 || buttDib <= 0)
            {
                return 0;
            }

            float? cuFt = null;
            // ToUpper makes this match case-insensitive, unlike the board-foot switch.
            // NORTHWESTBYWEST uses the same routine as NORTHWEST.
            switch (_tree.CuFtRule.CubicVolumeFormula.ToUpper())
            {
                case "NORTHWEST":
                    cuFt = ProcessLogVolumes.northwest_cubic_adjusted(adjustedLength, topDib, buttDib);
                    break;
                case "NORTHWESTBYWEST":
                    cuFt = ProcessLogVolumes.northwest_cubic_adjusted(adjustedLength, topDib, buttDib);
                    break;
                case "NATIONAL":
                    cuFt = ProcessLogVolumes.national_cubic(adjustedLength, topDib, buttDib);
                    break;
                case "SMALIAN":
                    cuFt = ProcessLogVolumes.smalian_cubic(adjustedLength, topDib, buttDib);
                    break;
                case "WEYCO":
                    cuFt = ProcessLogVolumes.weyco_cubic(adjustedLength, topDib, buttDib);
                    break;
                case "SWEYCO":
                    cuFt = ProcessLogVolumes.sweyco_cubic(adjustedLength, topDib, buttDib);
                    break;
                case "SORENSON":
                    cuFt = ProcessLogVolumes.sorenson_cubic(adjustedLength, topDib, buttDib);
                    break;
                case "SUBNEILOID":
                    cuFt = ProcessLogVolumes.subneiloid_cubic(adjustedLength, topDib, buttDib);
                    break;
                case "NEWTON":
                    // Newton and Huber also need a middle diameter. The tree's diameter is read at
                    // the midpoint of the given or segment heights, so top 40 and butt 8 give a
                    // reading at 24. That diameter is not reduced by adjdia.
                    float? top = topht ?? _SG.TopHeight;
                    float? butt = buttht ?? _SG.ButtHeight;
                    int midDib = Common.ComputeCore.Round(_tree.ComputeDibAtHeight((top + butt) / 2));
                    cuFt = ProcessLogVolumes.newton_cubic(adjustedLength, topDib, buttDib, midDib);
                    break;
                case "HUBER":
                    var top1 = topht ?? _SG.TopHeight;
                    var butt1 = buttht ?? _SG.ButtHeight;
                    int midDib1 = Common.ComputeCore.Round(_tree.ComputeDibAtHeight((top1 + butt1) / 2));
                    cuFt = ProcessLogVolumes.huber_cubic(adjustedLength, topDib, buttDib, midDib1);
                    break;
                default:
                    // The error is recorded on the segment and also through the shared
                    // ErrorHandler before null signals the failure.
                    logError("Invalid option for Cubic Foot Formula ", Common.ErrorCategory.InternalError, SegmentErrorId.INVALID_CUBIC_FORMULA);
                    Common.ErrorHandler.LogError("ComputeLog::ComputeCubicFeet. Internal Error. Invalid option for Cubic Foot Formula");
                    return null;
            }

            return cuFt;
        }


        /// <summary>
        /// Compute and assign per-acre values for gross and nett cubic volume.
        /// </summary>
        /// <param name="cuft"></param>
        /// <param name="bAssignGross"></param>
        public void assignPerAcreCubics(float cuft, bool bAssignGross)
        {
            // A null stand TPA becomes 0, so every per-acre value written below is then 0.
            float tpa = _tree.Results.Metrics.StandTpa ?? 0;

            // With truncation on, 12.7 cubic feet becomes 12 before scaling, so a TPA of 5 gives
            // 60 per acre rather than 63.5. Tons use the sort's pounds per CCF when a sort exists
            // and has one, and the species value otherwise.
            cuft = _tree.TruncateCubicFeet ? cuft.Floor() : cuft;
            float cuftPa = cuft * tpa;

            var ccf = Common.ComputeCore.Cvt2Ccf(cuftPa);
            var tons = Common.ComputeCore.ComputeTons(ccf, (float?)(_sort?.LbsPerCcf ?? _tree.Species.LbsPerCcf)) ?? 0;
            // Net values are always overwritten, but gross values are written only when the caller
            // asks for them.
            if (bAssignGross)
            {
                _SG.Volumes.GrosCuFtPa = cuftPa;
                _SG.Volumes.GrosTonsPa = tons;
            }
            _SG.Volumes.NettCuFtPa = cuftPa;
            _SG.Volumes.NettTonsPa = tons;
        }

        /// <summary>
        /// Forwards bf call to species-determined volume method.  Returning null indicates a failure, 0 indicates a valid error condition.
        /// </summary>
        /// <param name="adjlen"></param>
        /// <param name="adjdia"></param>
        /// <returns></returns>
        public float? ComputeBoardFeet(int adjlen, int adjdia)
        {
            // Two lengths are kept because Scribner-type tables take the rounded integer inputs,
            // while Doyle and International take the unrounded length. For example, a Length of
            // 16.6 gives 17 and 16.6.
            int topDib = _SG.TopDibRounded - adjdia;
            float topDibFp = topDib;
            int length = (_SG.Length?.Round() ?? 0) - adjlen;
            float lengthFp = (float)(_SG.Length ?? 0) - adjlen;
            // Either form of length or diameter being non-positive yields 0, the valid-empty
            // result, rather than null.
            if (lengthFp <= 0 || length <= 0 || topDibFp <= 0 || topDib <= 0)
            {
                return 0;
            }

            float? bdFt = null;
            Errors errs = new Errors();
            // Table names must match exactly here, including case.
            switch (_tree.BdFtRule.VolumeTable)
            {
                case "DoyleFormula":
                    bdFt = ProcessLogVolumes.doyle_bdft(lengthFp, topDibFp, errs);
                    break;
                case "DoyleLenFormula":
                    bdFt = ProcessLogVolumes.doyle_bdft_len(lengthFp, topDibFp, errs);
                    break;
                case "California":
                case "Gilchrist":
                case "Omak":
                case "Scribner":
                    bdFt = ProcessLogVolumes.scribner_bdft(length, topDib, errs);
                    break;
                case "Targee":
                case "IdahoScribner":
                    bdFt = ProcessLogVolumes.idaho_scribner_bdft(length, topDib, errs);
                    break;
                case "International1/4LogRule":
                    bdFt = ProcessLogVolumes.international_qrtr_bdft(lengthFp, topDibFp);
                    break;
                case "International1/8LogRule":
                    bdFt = ProcessLogVolumes.international_eighth_bdft(lengthFp, topDibFp);
                    break;
                default:
                    logError("Invalid option for Board Foot Formula ", Common.ErrorCategory.InternalError, SegmentErrorId.INVALID_BOARD_FORMULA);
                    Common.ErrorHandler.LogError("ComputeLog::ComputeBoardFeet. Internal Error. Invalid option for Board Foot Formula");
                    return null;
            }
            // Only the first collected error is logged, with the General category. The volume is
            // still returned, so a value can come back together with a logged error.
            if (errs.Count > 0)
            {
                var e = errs.GetFirstItem();
                logError(e._message, Common.ErrorCategory.General, e._error_id);
            }
            return bdFt;
        }

        /// <summary>
        /// Compute and assign per-acre values for gross and nett board feet
        /// </summary>
        /// <param name="bdft"></param>
        /// <param name="bAssignGross"></param>
        public void assignPerAcreBoards(float bdft, bool bAssignGross)
        {
            // Unlike the cubic path, board feet are neither truncated nor converted to tons.
            float tpa = _tree.Results.Metrics.StandTpa ?? 0;

            float bdFtPa = bdft * tpa;
            if (bAssignGross)
            {
                _SG.Volumes.GrosBdFtPa = bdFtPa;
            }
            _SG.Volumes.NettBdFtPa = bdFtPa;
        }
    }
}
