/*
 * Holds one master record built by PMasterParser from an "M" row. It carries the location keys and
 * the tract, four groups of three species each followed by a site index, and nine ages. It also
 * holds the acreage, five-slot sets of strip factors, fixed plot areas, plot radii and BA factors,
 * and the tree-count limits. Tract is the value that PocketEasyHandler copies onto every cruise,
 * plot and site-bark row that follows, until the next master row.
 */
using System;
using Common;
using DbDrivers;
using static Common.ConvertExtensions;

namespace Db_PocketEasy
{
    public class PMASTER
    {
        public string Project { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Type { get; set; }
        public string Tract { get; set; }
        public string Cruiser { get; set; }
        public string Species11 { get; set; }
        public string Species12 { get; set; }
        public string Species13 { get; set; }
        /// <summary>
        /// A null cell gives null here; parse_s decides what non-null text becomes, as for every
        /// short? field.
        /// </summary>
        public short? SiteIndex1 { get; set; }
        public string Species21 { get; set; }
        public string Species22 { get; set; }
        public string Species23 { get; set; }
        public short? SiteIndex2 { get; set; }
        public string Species31 { get; set; }
        public string Species32 { get; set; }
        public string Species33 { get; set; }
        public short? SiteIndex3 { get; set; }
        public string Species41 { get; set; }
        public string Species42 { get; set; }
        public string Species43 { get; set; }
        public short? SiteIndex4 { get; set; }
        public short? Age1 { get; set; }
        public short? Age2 { get; set; }
        public short? Age3 { get; set; }
        public short? Age4 { get; set; }
        public short? Age5 { get; set; }
        public short? Age6 { get; set; }
        public short? Age7 { get; set; }
        public short? Age8 { get; set; }
        public short? Age9 { get; set; }
        /// <summary>
        /// Float fields follow the same rule through parse_f: a null cell stays null.
        /// </summary>
        public float? Acres { get; set; }
        public float? StripFact1 { get; set; }
        public float? StripFact2 { get; set; }
        public float? StripFact3 { get; set; }
        public float? StripFact4 { get; set; }
        public float? StripFact5 { get; set; }
        public float? FixPlotA1 { get; set; }
        public float? FixPlotA2 { get; set; }
        public float? FixPlotA3 { get; set; }
        public float? FixPlotA4 { get; set; }
        public float? FixPlotA5 { get; set; }
        public float? PlotRad1 { get; set; }
        public float? PlotRad2 { get; set; }
        public float? PlotRad3 { get; set; }
        public float? PlotRad4 { get; set; }
        public float? PlotRad5 { get; set; }
        public short? MinTrees { get; set; }
        public float? BAFactor1 { get; set; }
        public float? BAFactor2 { get; set; }
        public float? BAFactor3 { get; set; }
        public float? BAFactor4 { get; set; }
        public float? BAFactor5 { get; set; }
        public float? D4hOpt { get; set; }
        public short? AvgTrees { get; set; }
        public short? MaxTrees { get; set; }
        /// <summary>
        /// Inv_Code is the last column read, row[58], so a master row needs at least 59 cells.
        /// </summary>
        public string Inv_Code { get; set; }
        /// <summary>
        /// Id is the row number passed to the parser, not a value from the file.
        /// </summary>
        public int Id { get; set; }
    }
}
