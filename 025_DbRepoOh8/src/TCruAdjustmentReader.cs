/*
 * Maps each row of the source passed as "TCruAdjustments" into a TCruAdjustment, reading seven
 * columns by ordinal.
 */
using DbDrivers;
using System.Data.Entity;
using System.Data.Common;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TCruAdjustmentReader : AdoReader<TCruAdjustment>
    {
        public TCruAdjustmentReader(string cstr) : base(cstr, "TCruAdjustments") { }

        /// <summary>
        /// MinAge and MaxAge at 3 and 4 are read as shorts and the two adjustments at 5 and 6 as
        /// floats, the same layout TInvAdjustmentReader uses.
        /// </summary>
        protected override TCruAdjustment parseRow(DbDataReader row, int rownumber)
        {
            return new TCruAdjustment()
            {
                Table_Name = row.safeGetString(0),
                Species = row.safeGetString(1),
                Status = row.safeGetString(2),
                MinAge = row.safeGetShort(3),
                MaxAge = row.safeGetShort(4),
                BdFtAdjustment = row.safeGetFloat(5),
                CuFtAdjustment = row.safeGetFloat(6)
            };
        }
    }
}
