using System;

namespace DTOs
{
    /// <summary>
    /// Age-class row; AgeLower and AgeUpper bound the class named by AgeClass.
    /// </summary>
    public class ComputesSpeciesAgeClassRecord : ComputesSpeciesSummary
    {
        public string SpcsAbrv { get; set; }
        public string AgeClass { get; set; }
        public int AgeLower { get; set; }
        public int AgeUpper { get; set; }
        public int nStands { get; set; }

        /// <summary>
        /// Array of percentage values, one for each species box column
        /// percent times 100 for transport ex: 74.42f is to display 74.42%
        /// </summary>

        public float?[] PercentBySpecies { get; set; }
        /// <summary>
        /// Defaults to 100, which is the whole, in the same percent-times-100 form used above.
        /// </summary>
        public float? PercentAcres { get; set; } = 100;
    }

    /// <summary>
    /// Footer totals for the age-class table, split into acre and percent pairs.
    /// </summary>
    public class ComputesSpeciesAgeClassFooter
    {
        public ComputesSpeciesAgeClassRecord sumry { get; set; }
        public float? NsAcres { get; set; }
        public float? NsPercent { get; set; }
        public float? NtAcres { get; set; }
        public float? NtPercent { get; set; }
        public float? GrownAcres { get; set; }
        public float? GrownPercent { get; set; }
        public float? TotalAcres { get; set; }
    }
}
