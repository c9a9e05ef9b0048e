/*
 * Holds one species' normal range, NormLow to NormHigh, with id-tagged nullable double values.
 */
using Db_Two2;
using Common;

namespace DTOs
{
    public class FormsNormalityRecord
    {
        public string SpcsAbrv { get; set;  }
        public int NormLow { get; set; }
        public int NormHigh { get; set; }
        public IdObject<double?> [] values { get; set; }
    }
}
