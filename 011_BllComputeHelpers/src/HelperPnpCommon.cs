/*
 * Derives the butt and top diameters that pole and piling grading check, converting inside-bark to
 * outside-bark diameters through the tree and using 0 for any value it cannot get.
 */
namespace BllComputeHelpers
{
    public class HelperPnpCommon
    {
        public static (float, float) ComputeBaseDiameters(bool isPole,
            float buttht, IComputeTree tree)
        {
            // Poles are measured 6 above butt height, pilings 3.
            int offset = isPole ? 6 : 3;
            float dibf3 = tree.ComputeDibAtHeight(buttht + offset) ?? 0f;
            float dobf3 = tree.ComputeDobFromDib(dibf3) ?? 0f;
            return (dibf3, dobf3);              // diameter inside &outside
        }

        public static float ComputeTopDob(float? topdib, IComputeTree tree)
        {
            var dob = tree.ComputeDobFromDib(topdib);
            if (!dob.HasValue) return 0f;
            return dob.Value;
        }

        public static (float, float, float, float) GetDiameters(bool isPole, IComputeSegment seg)
        {
            IComputeTree tree = seg.Tree;
            int StaticSpeciesId = tree.Species.StaticsSpeciesId ?? 0;
            byte segnum = seg._SG.SegmentNumber ?? 0;
            float buttht = seg._SG.ButtHeight ?? 0f;
            float length = seg._SG.Length ?? 0f;
            float topdib = seg._SG.TopDib ?? 0f;
            (float btdibf3, float btdobf3) = ComputeBaseDiameters(isPole, buttht, tree);
            // Top dob is derived from the segment's top dib, which is itself 0 when missing.
            float topdobf3 = tree.ComputeDobFromDib(topdib) ?? 0f;

            return (btdibf3,btdobf3,topdib,topdobf3);
        }
    }
}
