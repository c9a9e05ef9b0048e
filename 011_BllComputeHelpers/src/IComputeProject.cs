using Common;

namespace BllComputeHelpers
{
    /// <summary>
    /// Project-level compute queries.
    /// </summary>
    public interface IComputeProject
    {
        /// <summary>
        /// returns the common unit for a project. This will return null or throw an exception if both Pole and Pilings pull from
        /// their saved units and the saved unites are different
        /// </summary>
        /// <param name="st_unit_id"></param>
        /// <returns></returns>
        UnitType? GetCommonUnit(int st_unit_id);
    }
}
