using System.Collections.Generic;
using Db_Two2;
using ObneBex;
using DTOs;
using Common;

namespace BllComputeHelpers
{
    /// <summary>
    /// Computed tree view used by the summary stores. Results holds the DBH and the tree count the
    /// stores check.
    /// </summary>
    public interface IComputeTree : IBaseCompute
    {
        ComputeTreeResults Results { get; }

        /// <summary>
        /// Count trees are routed to processCountTree instead of processTree.
        /// </summary>
        bool _IsCountTree { get; }
        bool _IsNonVolumeTree { get; }
        bool _IsDashDashTree { get; }
        ClassesTreeSpecy Species { get; }
        /// <summary>
        /// Nullable; callers pass acres explicitly to the contribute methods.
        /// </summary>
        float? Acres { get; }
        DataTreeMain DbData();
        bool WasComputed { get; }
        UnitType PolesUnits{get;}
        UnitType PilingsUnits{get;}
        /// <summary>
        /// Pnp and Log hold separate segment sets, while GetComputeSegments returns the segments
        /// generally.
        /// </summary>
        IComputeSegment[] GetComputeSegments();
        List<DataTreeSegment> DbSegments{ get; set; }
        IComputeSegment[] ComputeSegments_Pnp { get; }
        IComputeSegment[] ComputeSegments_Log { get; }

        void logError(string message, ErrorCategory category, TreeErrorId error_id);
        void logWarning(string message, ErrorCategory category, TreeErrorId error_id);

        // contribute to messages are for already compute trees and contribte already computed results to stored values
        void ContributeToMetrics(CCoreVolumes cv);
        void ContributeToMetrics(CoreCounts cc);
        void ContributeToMetrics(CoreMetrics sm);
        // acreweight this tree (for counts) - which implies reduces the tree htpa and the output
        // of others are divided by the number of stands
        void ContributeToMetrics(CoreMetrics sm, float MultiStandAcreWeightage);
        /// <summary>
        /// contributs partial metrics (currently only implemented for counts - which ignores cc, bfbyl, and cfbyl)
        /// counts.it contributes calculates htpa (on single specie and single run this is all that matters)
        /// </summary>
        /// <param name="cm"></param>
        void ContributePartialToMetrics(CoreMetrics cm);
        /// <summary>
        /// Measured metrics are summed separately from the acre-weighted ones and finalized by
        /// FinalizeMeasuredMetrics.
        /// </summary>
        void ContributeMeasuredMetrics(CoreMetrics cm);
        /// <summary>
        /// contribute a calculated form factor to this tree - modifiers individual segment metrics (ignored for Z1 and Z2)
        /// </summary>
        /// <param name="dbh"></param>
        /// <param name="ff"></param>
        void ContributeForm(float? dbh, float? ff);
        float? ComputeDibAtHeight(float? ht);
        float? ComputeDobFromDib(float? dib);
        // methods

        bool ReCompute(One8Handler one8, OptionsCompute options, DataTreeMain dbData = null);
    }
}
