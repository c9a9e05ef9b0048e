/*
 * Maps a row of the source passed as "TReportFormat" into a TReportFormat from 43 columns,
 * ordinals 0 to 42, with no Table_Name column. Flags are read through safeGetBoolean_zi, counts
 * through safeGetShort, lengths and statistics through safeGetFloat, and names and rule codes
 * through safeGetString.
 */
using DbDrivers;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Data.Common;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TReportFormatReader : AdoReader<TReportFormat>
    {
        public TReportFormatReader(string cstr) : base(cstr, "TReportFormat") { }

        /// <summary>
        /// Flags sit at 0 to 3, 11, 12, 14 to 19 and 28. Shorts sit at 4 to 9, 13, 20 to 22, 25 and
        /// 29 to 33. Floats sit at 23, 26, 34, 41 and 42, and strings at 10, 24, 27 and 35 to 40. A
        /// column whose type changes at the source needs the matching safeGet call here, and every
        /// ordinal after an inserted column moves up by one.
        /// </summary>
        protected override TReportFormat parseRow(DbDataReader row, int rownumber)
        {
            return new TReportFormat()
            {
                SpcStatus = row.safeGetBoolean_zi(0),
                Culls = row.safeGetBoolean_zi(1),
                SplitScaleLen = row.safeGetBoolean_zi(2),
                WoodType = row.safeGetBoolean_zi(3),
                DomBdFtMin = row.safeGetShort(4),
                TreesPerAcre = row.safeGetShort(5),
                NormalityPerAcre = row.safeGetShort(6),
                NetCuFtPerAcre = row.safeGetShort(7),
                NetBdFtPerAcre = row.safeGetShort(8),
                BasalAreaPerAcre = row.safeGetShort(9),
                DefaultReportType = row.safeGetString(10),
                Infinite = row.safeGetBoolean_zi(11),
                Finite = row.safeGetBoolean_zi(12),
                StdDev = row.safeGetShort(13),
                ReportTrees = row.safeGetBoolean_zi(14),
                ReportBasalArea = row.safeGetBoolean_zi(15),
                ReportCuFt = row.safeGetBoolean_zi(16),
                ReportBdFt = row.safeGetBoolean_zi(17),
                SampleTreesByBf = row.safeGetBoolean_zi(18),
                SampleTreesByCf = row.safeGetBoolean_zi(19),
                PlotReq1 = row.safeGetShort(20),
                PlotReq2 = row.safeGetShort(21),
                PlotReq3 = row.safeGetShort(22),
                DefSegLen = row.safeGetFloat(23),
                ReplaceAllLen = row.safeGetString(24),
                Dia_Interval = row.safeGetShort(25),
                Dia_Round = row.safeGetFloat(26),
                Interval_Zero = row.safeGetString(27),
                CruAdjustments = row.safeGetBoolean_zi(28),
                OverStockedTpa = row.safeGetShort(29),
                UnderStockedTpa = row.safeGetShort(30),
                DesiredTpa = row.safeGetShort(31),
                MinScalingDia = row.safeGetShort(32),
                MinScalingLog = row.safeGetShort(33),
                Trim = row.safeGetFloat(34),
                DefScribner = row.safeGetString(35),
                BfRule = row.safeGetString(36),
                CfRule = row.safeGetString(37),
                TaperEquation = row.safeGetString(38),
                TaperRegion = row.safeGetString(39),
                TaperRegionName = row.safeGetString(40),
                StdDeviation = row.safeGetFloat(41),
                Confidence = row.safeGetFloat(42)
            };
        }
    }
}
