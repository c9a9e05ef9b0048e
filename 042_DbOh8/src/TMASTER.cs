/*
 * Row of PRIVIRA_Client.TMASTERs, the widest row type here, tied to one Township, Range, Section,
 * Tract and Type. It groups dates, effort, price and cost, numbered plot-factor slots, ages, a
 * species grid, site indexes, text flags and cruise sampling settings. Every field but Id is
 * nullable or a string, so a partly filled row is valid.
 */
namespace Db_Oh8
{
    using System;
    
    public class TMASTER
    {
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// The date is kept as three nullable shorts rather than one DateTime, so part of a date
        /// can be stored. Building new DateTime(Year, 2, 30) from Month 2 and Day 30 would throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Nullable<short> Month { get; set; }
        public Nullable<short> Day { get; set; }
        public Nullable<short> Year { get; set; }
        public Nullable<float> Acres { get; set; }
        public string Cruiser { get; set; }
        public string Destination { get; set; }
        public Nullable<float> Hours { get; set; }
        public Nullable<float> Miles { get; set; }
        public string Source { get; set; }
        public Nullable<short> Plots { get; set; }
        public string Price { get; set; }
        public string Cost { get; set; }
        public Nullable<System.DateTime> Price_Date { get; set; }
        public Nullable<System.DateTime> Cost_Date { get; set; }
        /// <summary>
        /// The grown date has only a month and a year, with no day.
        /// </summary>
        public Nullable<short> Grown_Month { get; set; }
        public Nullable<short> Grown_Year { get; set; }
        public string Catagory { get; set; }
        public string Non_Forest { get; set; }
        public Nullable<short> Site_Index { get; set; }
        /// <summary>
        /// Five numbered slots, 1 to 5, for each of BAFactor, FixPlotA, PlotRad and StripFact; any
        /// slot can be null.
        /// </summary>
        public Nullable<float> BAFactor1 { get; set; }
        public Nullable<float> BAFactor2 { get; set; }
        public Nullable<float> BAFactor3 { get; set; }
        public Nullable<float> BAFactor4 { get; set; }
        public Nullable<float> BAFactor5 { get; set; }
        public Nullable<float> FixPlotA1 { get; set; }
        public Nullable<float> FixPlotA2 { get; set; }
        public Nullable<float> FixPlotA3 { get; set; }
        public Nullable<float> FixPlotA4 { get; set; }
        public Nullable<float> FixPlotA5 { get; set; }
        public Nullable<float> PlotRad1 { get; set; }
        public Nullable<float> PlotRad2 { get; set; }
        public Nullable<float> PlotRad3 { get; set; }
        public Nullable<float> PlotRad4 { get; set; }
        public Nullable<float> PlotRad5 { get; set; }
        public Nullable<float> StripFact1 { get; set; }
        public Nullable<float> StripFact2 { get; set; }
        public Nullable<float> StripFact3 { get; set; }
        public Nullable<float> StripFact4 { get; set; }
        public Nullable<float> StripFact5 { get; set; }
        /// <summary>
        /// Age1 to Age9 are nine separate nullable shorts, each limited to -32768 through 32767.
        /// </summary>
        public Nullable<short> Age1 { get; set; }
        public Nullable<short> Age2 { get; set; }
        public Nullable<short> Age3 { get; set; }
        public Nullable<short> Age4 { get; set; }
        public Nullable<short> Age5 { get; set; }
        public Nullable<short> Age6 { get; set; }
        public Nullable<short> Age7 { get; set; }
        public Nullable<short> Age8 { get; set; }
        public Nullable<short> Age9 { get; set; }
        /// <summary>
        /// Species strings form a grid named by two digits, the first 1 to 4 and the second 1 to 3,
        /// which gives twelve strings from Species11 to Species43.
        /// </summary>
        public string Species11 { get; set; }
        public string Species12 { get; set; }
        public string Species13 { get; set; }
        public string Species21 { get; set; }
        public string Species22 { get; set; }
        public string Species23 { get; set; }
        public string Species31 { get; set; }
        public string Species32 { get; set; }
        public string Species33 { get; set; }
        public string Species41 { get; set; }
        public string Species42 { get; set; }
        public string Species43 { get; set; }
        /// <summary>
        /// Four site index slots, separate from the single Site_Index above.
        /// </summary>
        public Nullable<short> SiteIndex1 { get; set; }
        public Nullable<short> SiteIndex2 { get; set; }
        public Nullable<short> SiteIndex3 { get; set; }
        public Nullable<short> SiteIndex4 { get; set; }
        public string Solnetix_D4h { get; set; }
        public string Inv_Code { get; set; }
        public string EngMet_Code { get; set; }
        /// <summary>
        /// The flags are strings, not bools, so null, empty or any other text can appear and tests
        /// must compare text.
        /// </summary>
        public string Inventory_Flag { get; set; }
        public string Cruise_Flag { get; set; }
        public string Reforestation_Flag { get; set; }
        public string Site_Flag { get; set; }
        public string Class_Flag { get; set; }
        public string Scale_Flag { get; set; }
        /// <summary>
        /// Counts and percents are shorts with no range check, so Percent_Trees_Cruised can hold
        /// values outside 0 to 100.
        /// </summary>
        public Nullable<short> Cruise_Trees { get; set; }
        public Nullable<short> Count_Trees { get; set; }
        public Nullable<short> Dia_Interval { get; set; }
        public Nullable<float> Dia_Round { get; set; }
        public string Interval_Zero { get; set; }
        public Nullable<short> Sure_To_Be_Measured { get; set; }
        public Nullable<short> Percent_Trees_Cruised { get; set; }
        public Nullable<short> Samples_Each_Class { get; set; }
        public Nullable<float> Av_Plots_Cruised { get; set; }
        public Nullable<float> Av_Plots_Counted { get; set; }
        /// <summary>
        /// Table names held as strings; no navigation property links them to TInvAdjustment or
        /// TCruAdjustment rows.
        /// </summary>
        public string InvAdjustmentTbl { get; set; }
        public string CruAdjustmentTbl { get; set; }
        public string CalcBaTpa { get; set; }
        public string UseStndDbh { get; set; }
        /// <summary>
        /// The only non-nullable member; 0 on a new object.
        /// </summary>
        public int Id { get; set; }
    }
}
