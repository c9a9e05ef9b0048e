/*
 * Converts TPLOTMASTER rows into TPLOTMASTER objects for the AdoReader base, reading 28 columns by
 * position with string, short and float helpers, then stamping the row number as Id. It shares its
 * first ten columns, location plus cruiser and date, with TPLOTLOC.
 */
using Db_Oh8;
using DbDrivers;
using System.Data.Common;
using static Common.CheckExtensions;

namespace DbRepo_Oh8
{
    public class TPlotMasterReader : AdoReader<TPLOTMASTER>
    {
        public TPlotMasterReader(string cstr) : base(cstr, "TPLOTMASTER")
        { }

        protected override TPLOTMASTER parseRow(DbDataReader row, int rownumber)
        {
            return new TPLOTMASTER()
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
                PlotAcres = row.safeGetFloat(10),
                Slope = row.safeGetShort(11),
                Aspect = row.safeGetString(12),
                Soils = row.safeGetString(13),
                Spots = row.safeGetShort(14),
                Slash = row.safeGetString(15),
                Habitat = row.safeGetString(16),
                Snags = row.safeGetShort(17),
                DownWoody = row.safeGetString(18),
                WildLifetrees = row.safeGetShort(19),
                Brush1 = row.safeGetString(20),
                Brush2 = row.safeGetString(21),
                Brush3 = row.safeGetString(22),
                Grass1 = row.safeGetString(23),
                Grass2 = row.safeGetString(24),
                Grass3 = row.safeGetString(25),
                Solnetix_D4h = row.safeGetString(26),
                EngMet_Code = row.safeGetString(27),

                Id = rownumber,
            };
        }
    }
}
