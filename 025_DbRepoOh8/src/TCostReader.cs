/*
 * Maps each row of the source passed as "TCOST" into a TCOST entity, reading eight columns by
 * ordinal.
 */
using System.Data.Entity;
using System.Data.Common;
using DbDrivers;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TCostReader : AdoReader<TCOST>
    {
        public TCostReader(string cstr) : base(cstr, "TCOST") { }

        /// <summary>
        /// Ordinals 0 to 7 must follow the column order of the result, with Cost at 5 read as a
        /// float and Cost_Date at 7 as a date.
        /// </summary>
        protected override TCOST parseRow(DbDataReader row, int rownumber)
        {
            return new TCOST()
            {
                Table_Name = row.safeGetString(0),
                Group = row.safeGetString(1),
                Species = row.safeGetString(2),
                Items = row.safeGetString(3),
                Fiber = row.safeGetString(4),
                Cost = row.safeGetFloat(5),
                Cost_Unit = row.safeGetString(6),
                Cost_Date = row.safeGetDateTime(7)
            };
        }
    }
}
