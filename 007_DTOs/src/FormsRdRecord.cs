/*
 * Carries one form row of optional tree inputs: Dbh, Fp, FF, TDF, bole and total height, and crown
 * ratio.
 */
namespace DTOs
{
    public class FormsRdRecord
    {
        public float? Dbh { get; set; }
        public float? Fp { get; set; }
        public short? FF { get; set; }
        public string TDF { get; set; }
        public float? BoleHeight { get; set; }
        public float? TotalHeight { get; set; }
        public int? CrownRatio { get; set; }
    }
}
