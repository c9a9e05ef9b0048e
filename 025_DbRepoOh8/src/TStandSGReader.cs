/*
 * Maps TSTNDSG rows into TSTNDSG objects with the same positional pattern as TStandMetricReader,
 * reading 44 columns and setting Id from the row number. Its layout shares the leading six key
 * columns and the Orig, current and T1-T5 runs, but drops the stocking, basal-area and per-acre
 * columns and adds sort and grade fields. Because of this, the shared names sit at different
 * indexes.
 */
using Db_Oh8;
using DbDrivers;
using System.Data.Common;
using static Common.CheckExtensions;

namespace DbRepo_Oh8
{
    public class TStandSGReader : AdoReader<TSTNDSG>
    {
        public TStandSGReader(string cstr) : base(cstr, "TSTNDSG")
        { }

        protected override TSTNDSG parseRow(DbDataReader row, int rownumber)
        {
            return new TSTNDSG()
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
                OrigLogs = row.safeGetFloat(9),
                OrigGrossCuFt = row.safeGetFloat(10),
                OrigNetCuFt = row.safeGetFloat(11),
                OrigGrossBdFt = row.safeGetFloat(12),
                OrigNetBdFt = row.safeGetFloat(13),
                OrigSort = row.safeGetString(14),
                OrigGrade = row.safeGetString(15),
                OrigLogDib = row.safeGetShort(16),
                OrigLogLen = row.safeGetShort(17),
                OrigTotalHeight = row.safeGetFloat(18),
                Age = row.safeGetShort(19),
                D4h = row.safeGetShort(20),
                Pole_Seq = row.safeGetShort(21),
                T1 = row.safeGetString(22),
                T2 = row.safeGetString(23),
                T3 = row.safeGetString(24),
                T4 = row.safeGetString(25),
                T5 = row.safeGetString(26),
                Logs = row.safeGetFloat(27),
                Gross_CuFt = row.safeGetFloat(28),
                Net_CuFt = row.safeGetFloat(29),
                Gross_BdFt = row.safeGetFloat(30),
                Net_BdFt = row.safeGetFloat(31),
                Revenue = row.safeGetFloat(32),
                Cost = row.safeGetFloat(33),
                Total_Height = row.safeGetFloat(34),
                Pole_Cont = row.safeGetString(35),
                Sort = row.safeGetString(36),
                Grade = row.safeGetString(37),
                Pai_Net_CuFt = row.safeGetFloat(38),
                Pai_Net_BdFt = row.safeGetFloat(39),
                Av_Log_Dib = row.safeGetShort(40),
                Av_Log_Len = row.safeGetShort(41),
                Thin_Year = row.safeGetShort(42),
                Thin_Month = row.safeGetShort(43),

                Id = rownumber,
            };
        }
    }
}
