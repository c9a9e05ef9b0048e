using Db_Two2;
using DTOs;
using Common;

namespace BllComputeHelpers
{
    /// <summary>
    /// Read view of a computed segment plus its hooks for contributing to metrics and logging
    /// errors.
    /// </summary>
    public interface IComputeSegment : IBaseCompute
    {
        // readonly returns for pieces of data
        DataTreeSegment DbData();
        /// <summary>
        /// Computed values such as length, rounded top dib and the cull flag that the stores read.
        /// </summary>
        ComputeSegmentResults _SG { get; }
        IComputeTree Tree { get; }
        /// <summary>
        /// May be null; the stores then key the segment under id 0. The same holds for Grade.
        /// </summary>
        ClassesLogSort Sort {get;}
        ClassesLogGrade Grade { get; }
        bool IsPole(ClassesLogSort logsort);

        /// <summary>
        /// logs an error for the segment
        /// </summary>
        /// <param name="message"></param>
        /// <param name="category"></param>
        /// <param name="ErrorId"></param>
        void logError(string message, ErrorCategory category, SegmentErrorId ErrorId);

        /// <summary>
        /// logs a warning for the segment
        /// </summary>
        /// <param name="message"></param>
        /// <param name="category"></param>
        /// <param name="ErrorId"></param>
        void logWarning(string message, ErrorCategory category, SegmentErrorId ErrorId);


        /// Note - these use the ratios stored in the _Ratios for the segment as the scaling and contribute
        ///     to the stored CoreMetrics as appropriate (for board feet)

        /// <summary>
        /// contributes the segment volumes to the results (whatever they may be, either board feet
        /// or cubic feet) using the ratios stored in the database - this should only be used by
        /// the tree as it contributes Aggreate
        /// </summary>
        /// <param name="cv"></param>
        void ContributeToMetrics(CCoreVolumes cv, CCoreRatios scaling);

        /// <summary>
        /// contributes the segment volume to the non result acre weighted metrics (whatever they may be, either
        /// board feet or cubic feet) using the ratios stored in the database, should only used by the
        /// tree as it contributes Aggregates
        /// </summary>
        /// <param name="cv"></param>
        /// <param name="Acres"></param>
        void ContributeToAcreWeightedMetrics(CCoreVolumes cv, float Acres, CCoreRatios scaling);

        /// <summary>
        /// contributes the segment to th count values. Never contributes to total cubic or board
        /// </summary>
        /// <param name="cc"></param>
        void ContributeToMetrics(CoreCounts cc,
            float? AdjustForMultiStandAcres = null, float scaling = 0f);
    }
}
