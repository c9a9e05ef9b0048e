/*
 * Maps each row of the source passed as "TSpSrGr" into a TSpSrGr of 16 float columns, four
 * DiaFrom/DiaTo pairs followed by four LenFrom/LenTo pairs, with no Table_Name column.
 */
using DbDrivers;
using System.Data.Entity;
using System.Data.Common;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TSpSrGrReader : AdoReader<TSpSrGr>
    {
        public TSpSrGrReader(string cstr) : base(cstr, "TSpSrGr") { }

        /// <summary>
        /// Dia pair N sits at 2(N-1) and 2(N-1)+1, and Len pair N sits eight higher. So N = 3 reads
        /// DiaFrom3 at 4, DiaTo3 at 5, LenFrom3 at 12 and LenTo3 at 13.
        /// </summary>
        protected override TSpSrGr parseRow(DbDataReader row, int rownumber)
        {
            return new TSpSrGr()
            {
                DiaFrom1 = row.safeGetFloat(0),
                DiaTo1 = row.safeGetFloat(1),
                DiaFrom2 = row.safeGetFloat(2),
                DiaTo2 = row.safeGetFloat(3),
                DiaFrom3 = row.safeGetFloat(4),
                DiaTo3 = row.safeGetFloat(5),
                DiaFrom4 = row.safeGetFloat(6),
                DiaTo4 = row.safeGetFloat(7),
                LenFrom1 = row.safeGetFloat(8),
                LenTo1 = row.safeGetFloat(9),
                LenFrom2 = row.safeGetFloat(10),
                LenTo2 = row.safeGetFloat(11),
                LenFrom3 = row.safeGetFloat(12),
                LenTo3 = row.safeGetFloat(13),
                LenFrom4 = row.safeGetFloat(14),
                LenTo4 = row.safeGetFloat(15)
            };
        }
    }
}
