/*
 * Base contract for compute helpers: GetErrors returns their Errors collection.
 */
using Common;

namespace BllComputeHelpers
{
    public interface IBaseCompute
    {
        Errors GetErrors();
    }
}
