/*
 * Maps each row of the source passed as "TLogStk" into a TLogStk of 48 float columns: twelve
 * PerFrom/PerTo pairs, then twelve VolFrom/VolTo pairs. Unlike the readers that start with
 * Table_Name, this one reads PerFrom1 at ordinal 0.
 */
using DbDrivers;
using System.Data.Entity;
using System.Data.Common;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TLogStkReader : AdoReader<TLogStk>
    {
        public TLogStkReader(string cstr) : base(cstr, "TLogStk") { }

        /// <summary>
        /// For pair N from 1 to 12, PerFromN is at ordinal 2(N-1) and PerToN is one after it,
        /// filling 0 to 23. VolFromN is at 24+2(N-1) and VolToN is one after it, filling 24 to 47.
        /// For N = 7 that gives PerFrom7 at 12, PerTo7 at 13, VolFrom7 at 36 and VolTo7 at 37.
        /// Nothing checks column names, so a column added or moved at the source shifts every later
        /// field.
        /// </summary>
        protected override TLogStk parseRow(DbDataReader row, int rownumber)
        {
            return new TLogStk()
            {
                PerFrom1 = row.safeGetFloat(0),
                PerTo1 = row.safeGetFloat(1),
                PerFrom2 = row.safeGetFloat(2),
                PerTo2 = row.safeGetFloat(3),
                PerFrom3 = row.safeGetFloat(4),
                PerTo3 = row.safeGetFloat(5),
                PerFrom4 = row.safeGetFloat(6),
                PerTo4 = row.safeGetFloat(7),
                PerFrom5 = row.safeGetFloat(8),
                PerTo5 = row.safeGetFloat(9),
                PerFrom6 = row.safeGetFloat(10),
                PerTo6 = row.safeGetFloat(11),
                PerFrom7 = row.safeGetFloat(12),
                PerTo7 = row.safeGetFloat(13),
                PerFrom8 = row.safeGetFloat(14),
                PerTo8 = row.safeGetFloat(15),
                PerFrom9 = row.safeGetFloat(16),
                PerTo9 = row.safeGetFloat(17),
                PerFrom10 = row.safeGetFloat(18),
                PerTo10 = row.safeGetFloat(19),
                PerFrom11 = row.safeGetFloat(20),
                PerTo11 = row.safeGetFloat(21),
                PerFrom12 = row.safeGetFloat(22),
                PerTo12 = row.safeGetFloat(23),
                VolFrom1 = row.safeGetFloat(24),
                VolTo1 = row.safeGetFloat(25),
                VolFrom2 = row.safeGetFloat(26),
                VolTo2 = row.safeGetFloat(27),
                VolFrom3 = row.safeGetFloat(28),
                VolTo3 = row.safeGetFloat(29),
                VolFrom4 = row.safeGetFloat(30),
                VolTo4 = row.safeGetFloat(31),
                VolFrom5 = row.safeGetFloat(32),
                VolTo5 = row.safeGetFloat(33),
                VolFrom6 = row.safeGetFloat(34),
                VolTo6 = row.safeGetFloat(35),
                VolFrom7 = row.safeGetFloat(36),
                VolTo7 = row.safeGetFloat(37),
                VolFrom8 = row.safeGetFloat(38),
                VolTo8 = row.safeGetFloat(39),
                VolFrom9 = row.safeGetFloat(40),
                VolTo9 = row.safeGetFloat(41),
                VolFrom10 = row.safeGetFloat(42),
                VolTo10 = row.safeGetFloat(43),
                VolFrom11 = row.safeGetFloat(44),
                VolTo11 = row.safeGetFloat(45),
                VolFrom12 = row.safeGetFloat(46),
                VolTo12 = row.safeGetFloat(47)
            };
        }
    }
}
