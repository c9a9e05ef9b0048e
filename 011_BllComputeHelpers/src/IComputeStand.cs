using Db_Two2;
using DTOs;

namespace BllComputeHelpers
{ 
    /// <summary>
    /// Stand-level compute view. Metrics are looked up by a species and status key pair.
    /// </summary>
    public interface IComputeStand
    { 
        CoreMetrics StandMetrics { get; } // composite of all species
        CoreMetrics GetMetricsForKey(System.Tuple<string,string> key);
        System.Collections.Generic.List<IComputeTree> GetTreesForKey(System.Tuple<string,string> key);
        HelperStandSpecies StandSpeciesStorage { get; }
        DataStandMain DbData();

        // error logging - public because the interface is public and these need to be exposed inside the ebll
        void logError(string message, Common.ErrorCategory category, int error_id);
        void logWarning(string message, Common.ErrorCategory category, int error_id);
    }
}
