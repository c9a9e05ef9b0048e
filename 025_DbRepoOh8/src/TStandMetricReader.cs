/*
 * Reads the TSTNDD4H table into TSTNDD4H objects through the AdoReader base. parseRow takes 46
 * columns by position. The Orig columns, 6 to 19, come before a current-value run from 20 onward
 * that repeats several of the same measures. The row number becomes Id.
 */
using Db_Oh8;
using DbDrivers;
using System.Data.Common;
using static Common.CheckExtensions;

namespace DbRepo_Oh8
{
    public class TStandMetricReader : AdoReader<TSTNDD4H>
    {
        public TStandMetricReader(string cstr) : base(cstr, "TSTNDD4H")
        { }

        /// <summary>
        /// Columns are read by ordinal, so the table's column order must match these indexes one
        /// for one.
        /// </summary>
        protected override TSTNDD4H parseRow(DbDataReader row, int rownumber)
        {
            return new TSTNDD4H()
            {
                Township = row.safeGetString(0),
                Range = row.safeGetString(1),
                Section = row.safeGetString(2),
                Type = row.safeGetString(3),
                Species = row.safeGetString(4),
                Status = row.safeGetString(5),
                OrigAge = row.safeGetShort_zi(6),
                OrigD4h = row.safeGetShort_zi(7),
                Site_Index = row.safeGetShort_zi(8),
                OrigStocking = row.safeGetShort_zi(9),
                OrigBasalArea = row.safeGetFloat(10),
                OrigTpa = row.safeGetFloat(11),
                OrigLogs = row.safeGetFloat(12),
                OrigGrossCuFt = row.safeGetFloat(13),
                OrigNetCuFt = row.safeGetFloat(14),
                OrigGrossBdFt = row.safeGetFloat(15),
                OrigNetBdFt = row.safeGetFloat(16),
                OrigLogDib = row.safeGetShort(17),
                OrigLogLen = row.safeGetShort(18),
                OrigTotalHeight = row.safeGetFloat(19),
                Age = row.safeGetShort(20),
                D4h = row.safeGetShort(21),
                Pole_Seq = row.safeGetShort(22),
                T1 = row.safeGetString(23),
                T2 = row.safeGetString(24),
                T3 = row.safeGetString(25),
                T4 = row.safeGetString(26),
                T5 = row.safeGetString(27),
                Stocking = row.safeGetShort(28),
                Tpa = row.safeGetFloat(29),
                Logs = row.safeGetFloat(30),
                Basal_Area = row.safeGetFloat(31),
                Gross_CuFt = row.safeGetFloat(32),
                Net_CuFt = row.safeGetFloat(33),
                Gross_BdFt = row.safeGetFloat(34),
                Net_BdFt = row.safeGetFloat(35),
                Revenue = row.safeGetFloat(36),
                Cost = row.safeGetFloat(37),
                Total_Height = row.safeGetFloat(38),
                Form_Factor = row.safeGetShort(39),
                Pai_Net_CuFt = row.safeGetFloat(40),
                Pai_Net_BdFt = row.safeGetFloat(41),
                Av_Log_Dib = row.safeGetShort_zi(42),
                Av_Log_Len = row.safeGetShort(43),
                Thin_Year = row.safeGetShort(44),
                Thin_Month = row.safeGetShort(45),

                Id = rownumber,
            };
        }
    }
}
