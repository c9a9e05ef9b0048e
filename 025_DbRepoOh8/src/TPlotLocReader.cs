/*
 * Reads the TPLOTLOC table into TPLOTLOC objects through the AdoReader base, taking columns 0 to
 * 27 by position. The row number becomes Id. The first six columns are the same location fields as
 * in TPLOTMASTER, but the later columns differ in meaning and type.
 */
using Db_Oh8;
using DbDrivers;
using System.Data.Common;
using static Common.CheckExtensions;

namespace DbRepo_Oh8
{
    public class TPlotLocReader : AdoReader<TPLOTLOC>
    {
        public TPlotLocReader(string cstr) : base(cstr, "TPLOTLOC")
        { }

        protected override TPLOTLOC parseRow(DbDataReader row, int rownumber)
        {
            return new TPLOTLOC()
            {
                Township = row.safeGetString(0),
                Range = row.safeGetString(1),
                Section = row.safeGetString(2),
                Tract = row.safeGetString(3),
                Type = row.safeGetString(4),
                PlotNo = row.safeGetString(5),
                Cruiser = row.safeGetString(6),
                Month = row.safeGetShort(7),
                Day = row.safeGetShort(8),
                Year = row.safeGetShort(9),
                CoordX = row.safeGetFloat(10),
                CoordY = row.safeGetFloat(11),
                CoordSys = row.safeGetString(12),
                Bearing = row.safeGetString(13),
                Source = row.safeGetString(14),
                Comments = row.safeGetString(15),
                Solnetix_D4h = row.safeGetString(16),
                EngMet_Code = row.safeGetString(17),
                Distance = row.safeGetShort(18),
                CoordZ = row.safeGetFloat(19),
                Slope = row.safeGetString(20),
                Aspect = row.safeGetString(21),
                Desc = row.safeGetString(22),
                Ind_Species = row.safeGetString(23),
                Cruise_Flag = row.safeGetString(24),
                Reforest_Flag = row.safeGetString(25),
                Extra_Flag = row.safeGetString(26),
                Scale_Flag = row.safeGetString(27),

                Id = rownumber,
            };
        }
    }
}
