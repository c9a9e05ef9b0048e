/*
 * Plain data holder for a group of stands sharing cruised status, variant and inventory year.
 */
using BllCompute;
using System.Collections.Generic;

namespace CtlLandadex
{
    public class LandadexBatch
    {
        public bool wasCruised;
        public string variant;
        public int invYear;
        public List<ComputeStand> stands;
    }
}
