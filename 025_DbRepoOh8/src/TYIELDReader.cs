/*
 * Maps each row of the source passed as "TYIELD" into a TYIELD from 13 columns, ordinals 0 to 12.
 */
using System.Data.Entity;
using System.Data.Common;
using DbDrivers;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TYIELDReader : AdoReader<TYIELD>
    {
        public TYIELDReader(string cstr) : base(cstr, "TYIELD") { }

        /// <summary>
        /// Table_Name and Species are strings at 0 and 1, and Site_Index, Total_Age and BH_Age are
        /// shorts at 2 to 4. The eight values from Height to Net_BdFt are floats at 5 to 12.
        /// </summary>
        protected override TYIELD parseRow(DbDataReader row, int rownumber)
        {
            return new TYIELD()
            {
                Table_Name = row.safeGetString(0),
                Species = row.safeGetString(1),
                Site_Index = row.safeGetShort(2),
                Total_Age = row.safeGetShort(3),
                BH_Age = row.safeGetShort(4),
                Height = row.safeGetFloat(5),
                D4h = row.safeGetFloat(6),
                Basal_Area = row.safeGetFloat(7),
                TPA = row.safeGetFloat(8),
                Gross_CuFt = row.safeGetFloat(9),
                Net_CuFt = row.safeGetFloat(10),
                Gross_BdFt = row.safeGetFloat(11),
                Net_BdFt = row.safeGetFloat(12)
            };
        }
    }
}
