/*
 * Holds one row with an integer Id, Table_Name and Species text, and nullable numeric measures; it
 * has no behavior.
 */
namespace Db_Oh8
{
    public class TYIELD
    {
        public int Id { get; set; }

        public string Table_Name { get; set; }
        public string Species { get; set; }
        /// <summary>
        /// Site_Index and the two ages are nullable shorts, so values above 32767 cannot be stored,
        /// while the later measures are nullable floats.
        /// </summary>
        public short? Site_Index { get; set; }
        public short? Total_Age { get; set; }
        public short? BH_Age { get; set; }
        public float? Height { get; set; }
        public float? D4h { get; set; }
        public float? Basal_Area { get; set; }
        public float? TPA { get; set; }
        public float? Gross_CuFt { get; set; }
        public float? Net_CuFt { get; set; }
        public float? Gross_BdFt { get; set; }
        public float? Net_BdFt { get; set; }
    }
}
