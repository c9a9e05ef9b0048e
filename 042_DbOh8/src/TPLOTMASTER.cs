/*
 * Holds one plot-master record as auto-properties only, with no validation or behaviour. Nullable
 * shorts and floats let a missing measurement stay null instead of 0. Strings default to null.
 * Several columns share names with the plot-location record but not always types: Slope is short?
 * here and string there.
 */
using System;

namespace Db_Oh8
{
    public class TPLOTMASTER
    {
        /*-----------------------------------------------------------------------------------
         * Description : TPLOTMASTER is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public string Type { get; set; }
        public string PlotNo { get; set; }
        public string Cruiser { get; set; }
        /// <summary>
        /// Month, Day and Year are separate nullable shorts, so a partial date such as a year with
        /// no month can be stored.
        /// </summary>
        public short? Month { get; set; }
        public short? Day { get; set; }
        public short? Year { get; set; }
        /// <summary>
        /// PlotAcres is float?, so null means no value while 0 is a real zero.
        /// </summary>
        public float? PlotAcres { get; set; }
        public short? Slope { get; set; }
        public string Aspect { get; set; }
        public string Soils { get; set; }
        public short? Spots { get; set; }
        public string Slash { get; set; }
        public string Habitat { get; set; }
        public short? Snags { get; set; }
        public string DownWoody { get; set; }
        public short? WildLifetrees { get; set; }
        /// <summary>
        /// Brush and grass entries are fixed to three numbered slots each; a fourth value has
        /// nowhere to go without a new property.
        /// </summary>
        public string Brush1 { get; set; }
        public string Brush2 { get; set; }
        public string Brush3 { get; set; }
        public string Grass1 { get; set; }
        public string Grass2 { get; set; }
        public string Grass3 { get; set; }
        public string Solnetix_D4h { get; set; }
        public string EngMet_Code { get; set; }
        /// <summary>
        /// Id defaults to 0 when not assigned.
        /// </summary>
        public int Id { get; set; }

        #endregion

    }
}
