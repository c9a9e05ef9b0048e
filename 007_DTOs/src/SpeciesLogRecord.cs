/*
 * Extends the species log row with alternate and mini volumes, lineal feet, tons, averages, ratios
 * and a nullable log count.
 */
using Db_Two2;

namespace DTOs
{
    public class SpeciesLogRecord : ComputesSpeciesLogRecord
    {
        public float NetAltVolume { get; set; }
        public float GrossMiniVolume { get; set; }
        public float NetMiniVolume { get; set; }
        public float CuFt { get; set; }
        public float Mbf { get; set; }

        public float Lineal { get; set; }
        public float NetTons { get; set; }
        public float SumDiaMetrics { get; set; }
        public float? PercentLen { get; set; }
        public float? AvgTopDia { get; set; }
        public float? AvgButtDia { get; set; }
        public float? MiniVolPerLog { get; set; }

        /// <summary>
        /// Kept apart from the inherited Acres; nothing here copies one into the other.
        /// </summary>
        public float acres { get; set; }
        public float? CuFtPerMbf { get; set; }
        public float? TonsPerVol { get; set; }
        public float? CuFtPerLen { get; set; }

        public float? nLogs { get; set; }
    }
}
