/*
 * Maps each row of the source passed as "TInvAdjustments" into a TInvAdjustment, reading seven
 * columns by ordinal.
 */
using DbDrivers;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Data.Common;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TInvAdjustmentReader : AdoReader<TInvAdjustment>
    {
        public TInvAdjustmentReader(string cstr) : base(cstr, "TInvAdjustments") { }

        /// <summary>
        /// Same layout as TCruAdjustmentReader: three strings at 0 to 2, MinAge and MaxAge as
        /// shorts at 3 and 4, and BdFtAdjustment and CuFtAdjustment as floats at 5 and 6.
        /// </summary>
        protected override TInvAdjustment parseRow(DbDataReader row, int rownumber)
        {
            return new TInvAdjustment()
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
