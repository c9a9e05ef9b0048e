/*
 * Contract for a per species/status store: init with parent and codes, then feed count trees and
 * measured trees, then finalize with total acres.
 */
using DTOs;
using Common;

namespace BllComputeHelpers
{
    public interface ISsgStorage
    {
        void init(ISpeciesLogBase parent, string spcscode, string statcode, float lbsPerCCf);
        void processCountTree(IComputeTree tree, float acres, bool SeparateCountRows);
        void processTree(IComputeTree tree, float acres, CCoreRatios scaling);
        void finalize(float totalacres);
        string SpeciesCode { get; }
        string StatusCode { get; }
    }
}
