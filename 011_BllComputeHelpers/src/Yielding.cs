using Db_Two2;
using DTOs;

namespace BllComputeHelpers
{
    /// <summary>
    /// One species row being grown: the input metrics, the normal-table values at its age and at the
    /// grown age, its stocking fractions and the approach to normal.
    /// </summary>
    public class Yielding
    {
        public CoreMetrics original;
        public ClassesTreeSpecy spcs;
        public CoreMetrics normal;
        public CoreMetrics grown;
        public CoreMetrics fractions;
        public float approach;
        public bool isOK;
    }
}
