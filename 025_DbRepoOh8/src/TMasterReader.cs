/*
 * Maps each TMASTER row into a TMASTER object, with the table name and connection string handed to
 * the AdoReader base. parseRow reads 92 columns, 0 through 91, by position with type-specific
 * safeGet helpers. The columns fall into runs of repeated slots: BA factors, fixed-plot areas,
 * radii, strip factors, ages, a species grid and site indexes. The row number becomes Id.
 */
using Db_Oh8;
using DbDrivers;
using System.Data.Common;
using static Common.CheckExtensions;

namespace DbRepo_Oh8
{
    public class TMasterReader : AdoReader<TMASTER>
    {
        public TMasterReader(string cstr) : base(cstr, "TMASTER")
        { }

        /// <summary>
        /// Every column is read by position. Adding or moving a column in the source shifts every
        /// later property, and the mismatch surfaces only as wrong values or helper conversion
        /// behaviour.
        /// </summary>
        protected override TMASTER parseRow(DbDataReader row, int rownumber)
        {
            return new TMASTER()
            {
                Township = row.safeGetString(0),
                Range = row.safeGetString(1),
                Section = row.safeGetString(2),
                Tract = row.safeGetString(3),
                Type = row.safeGetString(4),
                Month = row.safeGetShort(5),
                Day = row.safeGetShort(6),
                Year = row.safeGetShort(7),
                Acres = row.safeGetFloat(8),
                Cruiser = row.safeGetString(9),
                Destination = row.safeGetString(10),
                Hours = row.safeGetFloat(11),
                Miles = row.safeGetFloat(12),
                Source = row.safeGetString(13),
                Plots = row.safeGetShort(14),
                Price = row.safeGetString(15),
                Cost = row.safeGetString(16),
                Price_Date = row.safeGetDateTime(17),
                Cost_Date = row.safeGetDateTime(18),
                Grown_Month = row.safeGetShort(19),
                Grown_Year = row.safeGetShort(20),
                Catagory = row.safeGetString(21),
                Non_Forest = row.safeGetString(22),
                Site_Index = row.safeGetShort(23),
                BAFactor1 = row.safeGetFloat(24),
                BAFactor2 = row.safeGetFloat(25),
                BAFactor3 = row.safeGetFloat(26),
                BAFactor4 = row.safeGetFloat(27),
                BAFactor5 = row.safeGetFloat(28),
                FixPlotA1 = row.safeGetFloat(29),
                FixPlotA2 = row.safeGetFloat(30),
                FixPlotA3 = row.safeGetFloat(31),
                FixPlotA4 = row.safeGetFloat(32),
                FixPlotA5 = row.safeGetFloat(33),
                PlotRad1 = row.safeGetFloat(34),
                PlotRad2 = row.safeGetFloat(35),
                PlotRad3 = row.safeGetFloat(36),
                PlotRad4 = row.safeGetFloat(37),
                PlotRad5 = row.safeGetFloat(38),
                StripFact1 = row.safeGetFloat(39),
                StripFact2 = row.safeGetFloat(40),
                StripFact3 = row.safeGetFloat(41),
                StripFact4 = row.safeGetFloat(42),
                StripFact5 = row.safeGetFloat(43),
                Age1 = row.safeGetShort(44),
                Age2 = row.safeGetShort(45),
                Age3 = row.safeGetShort(46),
                Age4 = row.safeGetShort(47),
                Age5 = row.safeGetShort(48),
                Age6 = row.safeGetShort(49),
                Age7 = row.safeGetShort(50),
                Age8 = row.safeGetShort(51),
                Age9 = row.safeGetShort(52),
                Species11 = row.safeGetString(53),
                Species12 = row.safeGetString(54),
                Species13 = row.safeGetString(55),
                Species21 = row.safeGetString(56),
                Species22 = row.safeGetString(57),
                Species23 = row.safeGetString(58),
                Species31 = row.safeGetString(59),
                Species32 = row.safeGetString(60),
                Species33 = row.safeGetString(61),
                Species41 = row.safeGetString(62),
                Species42 = row.safeGetString(63),
                Species43 = row.safeGetString(64),
                SiteIndex1 = row.safeGetShort(65),
                SiteIndex2 = row.safeGetShort(66),
                SiteIndex3 = row.safeGetShort(67),
                SiteIndex4 = row.safeGetShort(68),
                Solnetix_D4h = row.safeGetString(69),
                Inv_Code = row.safeGetString(70),
                EngMet_Code = row.safeGetString(71),
                Inventory_Flag = row.safeGetString(72),
                Cruise_Flag = row.safeGetString(73),
                Reforestation_Flag = row.safeGetString(74),
                Site_Flag = row.safeGetString(75),
                Class_Flag = row.safeGetString(76),
                Scale_Flag = row.safeGetString(77),
                Cruise_Trees = row.safeGetShort(78),
                Count_Trees = row.safeGetShort(79),
                Dia_Interval = row.safeGetShort(80),
                Dia_Round = row.safeGetFloat(81),
                Interval_Zero = row.safeGetString(82),
                Sure_To_Be_Measured = row.safeGetShort(83),
                Percent_Trees_Cruised = row.safeGetShort(84),
                Samples_Each_Class = row.safeGetShort(85),
                Av_Plots_Cruised = row.safeGetFloat(86),
                Av_Plots_Counted = row.safeGetFloat(87),
                InvAdjustmentTbl = row.safeGetString(88),
                CruAdjustmentTbl = row.safeGetString(89),
                CalcBaTpa = row.safeGetString(90),
                UseStndDbh = row.safeGetString(91),

                Id = rownumber,
            };
        }
    }
}
