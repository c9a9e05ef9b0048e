/*
 * Holds one plot-location record as a plain set of auto-properties with no logic, so values are
 * stored exactly as assigned and nothing checks or links them. Text fields start as null, nullable
 * numbers as null, and Id as 0. Any rule about which fields must be filled, or how they relate to
 * other records, has to be applied by whatever code fills or reads an instance.
 */
using System;

namespace Db_Oh8
{
    public class TPLOTLOC
    {
        /*-----------------------------------------------------------------------------------
         * Description : TPLOTLOC is a class used to mimic a table within an Sql database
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
        /// The date is kept as three independent nullable shorts rather than a DateTime, so any one
        /// part can be null alone and no calendar check applies: Month 2 with Day 30 is stored as
        /// given.
        /// </summary>
        public short? Month { get; set; }
        public short? Day { get; set; }
        public short? Year { get; set; }
        /// <summary>
        /// Coordinates are nullable floats with their system kept as free text in CoordSys; the
        /// third coordinate, CoordZ, sits further down and is set separately.
        /// </summary>
        public float? CoordX { get; set; }
        public float? CoordY { get; set; }
        public string CoordSys { get; set; }
        public string Bearing { get; set; }
        public string Source { get; set; }
        public string Comments { get; set; }
        public string Solnetix_D4h { get; set; }
        public string EngMet_Code { get; set; }
        public short? Distance { get; set; }
        public float? CoordZ { get; set; }
        /// <summary>
        /// Slope is text here, while the plot master record holds Slope as short?, so copying
        /// between the two needs an explicit conversion.
        /// </summary>
        public string Slope { get; set; }
        public string Aspect { get; set; }
        public string Desc { get; set; }
        public string Ind_Species { get; set; }
        public string Cruise_Flag { get; set; }
        public string Reforest_Flag { get; set; }
        public string Extra_Flag { get; set; }
        public string Scale_Flag { get; set; }
        /// <summary>
        /// Id is a non-nullable int, so a fresh instance reports 0 until it is assigned.
        /// </summary>
        public int Id { get; set; }

        #endregion

    }
}
