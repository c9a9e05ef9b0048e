using System;
using System.Collections.Generic;
using Common;

namespace UiForms
{
    /// <summary>
    /// Ticks stands to grow (those in chosen start ticked) and asks for the grow-to month and
    /// year as frmGrowth does.
    /// </summary>
    public class frmGrowthMultiSelector : frmListMultiSelector
    {
        public DateTime ResultGrowTo { get; private set; }

        public frmGrowthMultiSelector(IList<IdName> choices, int min, int max, int init, IList<int> chosen)
            : base("Grow Stands", "Stands", choices, chosen, "OK", "Cancel")
        {
            frmGrowth.AddGrowTo(this, btnOk, 266, min, max, init, d => ResultGrowTo = d);
        }
    }
}
