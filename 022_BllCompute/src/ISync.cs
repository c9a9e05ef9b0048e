using System.Threading.Tasks;

namespace BllCompute
{
    public interface ISync
    {
        /// <summary>
        /// Returns an int? result of the recompute; regrow grows every tree in the stand instead of
        /// the selected tree only.
        /// </summary>
        Task<int?> forceRecomputeAndRefresh(int? StandId = null, bool regrow = false);// regrow no mere drill down for growth codes for selected tree, instead regrow whole stand(all trees).
        /// <summary>
        /// Kept synchronous so saving edits is not held up.
        /// </summary>
        bool tryValidateSave(); // not async - don't hang up processing save edits
        Task<bool> ValidateSaveRecalc(bool doRefresh = true); // bool indicates whether edits were saved or not, or recomputed after edits were saved.
        Task<int?> changeProject(int pid, bool reload = true, bool bPleaseWait = true);
        ComputeProject getCurrentComputeProject();
    }
}
