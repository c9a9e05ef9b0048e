/*
 * Maps each row of the source passed as "TSORGRD" into a TSORGRD from 26 columns, ordinals 0 to
 * 25. The columns cover codes, size limits, defect and ring limits, weight and cord values, and
 * Product.
 */
using System.Data.Entity;
using System.Data.Common;
using DbDrivers;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TSORGRDReader : AdoReader<TSORGRD>
    {
        public TSORGRDReader(string cstr) : base(cstr, "TSORGRD") { }

        /// <summary>
        /// Min_Dia through Max_Len at 7 to 11, Lbs at 21 and Cords at 23 are floats. Defect,
        /// Min_Vol, Min_Rings, Knot_Size, Knot_Freq and Min_Age are shorts. Every other field,
        /// including Product at 25, is a string read by position.
        /// </summary>
        protected override TSORGRD parseRow(DbDataReader row, int rownumber)
        {
            return new TSORGRD()
            {
                Table_Name = row.safeGetString(0),
                Record_Code = row.safeGetString(1),
                Sort = row.safeGetString(2),
                Grade = row.safeGetString(3),
                Abrv = row.safeGetString(4),
                Description = row.safeGetString(5),
                Fiber = row.safeGetString(6),
                Min_Dia = row.safeGetFloat(7),
                Max_Dia = row.safeGetFloat(8),
                Max_Butt = row.safeGetFloat(9),
                Min_Len = row.safeGetFloat(10),
                Max_Len = row.safeGetFloat(11),
                Defect = row.safeGetShort(12),
                Min_Vol = row.safeGetShort(13),
                Vol_Type = row.safeGetString(14),
                Min_Rings = row.safeGetShort(15),
                Knot_Size = row.safeGetShort(16),
                Knot_Freq = row.safeGetShort(17),
                Straight = row.safeGetString(18),
                Sap = row.safeGetString(19),
                Min_Age = row.safeGetShort(20),
                Lbs = row.safeGetFloat(21),
                Lbs_Type = row.safeGetString(22),
                Cords = row.safeGetFloat(23),
                Cords_Type = row.safeGetString(24),
                Product = row.safeGetString(25)
            };
        }
    }
}
