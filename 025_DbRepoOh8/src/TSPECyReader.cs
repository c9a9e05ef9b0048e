/*
 * Maps each row of the source passed as "TSPECIES" into a TSPECy from 22 columns, ordinals 0 to
 * 21.
 */
using DbDrivers;
using System.Data.Entity;
using System.Data.Common;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TSPECyReader : AdoReader<TSPECy>
    {

        public TSPECyReader(string cstr) : base(cstr, "TSPECIES")
        { 
        }

        /// <summary>
        /// Code at ordinal 1 is the only field read through safeGetShort_zi. The size columns at 10
        /// to 15 and Lbs at 18 are floats, and all other fields are strings. Min_Dia is at 10 but
        /// MaxDia is at 13, after Min_Len and Max_Len, so the diameter pair is not adjacent.
        /// </summary>
        protected override TSPECy parseRow(DbDataReader row, int rownumber)
        {
            return new TSPECy()
            {
                Table_Name = row.safeGetString(0),
                Code = row.safeGetShort_zi(1),
                Abrv = row.safeGetString(2),
                Description = row.safeGetString(3),
                Bark = row.safeGetString(4),
                ASubo = row.safeGetString(5),
                Form_Factor = row.safeGetString(6),
                Wood_Type = row.safeGetString(7),
                Component = row.safeGetString(8),
                YldTable = row.safeGetString(9),
                Min_Dia = row.safeGetFloat(10),    
                Min_Len = row.safeGetFloat(11),
                Max_Len = row.safeGetFloat(12),
                MaxDia = row.safeGetFloat(13),     
                MaxHeight = row.safeGetFloat(14),
                Trim = row.safeGetFloat(15),
                BdFt_Rule = row.safeGetString(16),
                CuFt_Rule = row.safeGetString(17),
                Lbs = row.safeGetFloat(18),
                Lbs_Type = row.safeGetString(19),
                Weight = row.safeGetString(20),
                Weight_Type = row.safeGetString(21),
            };
        }
    } // reader
} // namespace
