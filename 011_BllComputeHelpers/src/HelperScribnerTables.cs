using System;
using Common;

namespace BllComputeHelpers
{
    /// <summary>
    /// Scribner board feet of a log by length and small-end diameter, in the Decimal C form
    /// (rounded to 10 board feet), from the Scribner rule 0.79 D^2 - 2 D - 4 per 16 feet.
    /// </summary>
    public static class HelperScribnerTables
    {
        public static int? GetScribner(int len, int tdib, Errors e = null)
        {
            // The table starts at 5 inches (the Idaho offsets include 5-inch logs); smaller logs
            // have no board feet.
            if (tdib < 5 || len <= 0)
            {
                e?.AddError("No Scribner BdFt volumes below 5\" diameters or for empty lengths", ErrorCategory.IncorrectInput);
                return 0;
            }
            double per16 = 0.79 * tdib * tdib - 2 * tdib - 4;
            return 10 * (int)Math.Round(per16 * len / 16.0 / 10.0, MidpointRounding.AwayFromZero);
        }
    }
}
