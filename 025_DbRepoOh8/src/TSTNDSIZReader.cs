/*
 * Maps each row of the source passed as "TSTNDSIZ" into a TSTNDSIZ: SizeClass as a short at 0,
 * FromDbh and ToDbh as floats at 1 and 2, and SizeDesc as a string at 3.
 */
using DbDrivers;
using System.Data.Entity;
using System.Data.Common;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TSTNDSIZReader : AdoReader<TSTNDSIZ>
    {

        public TSTNDSIZReader(string cstr) : base(cstr, "TSTNDSIZ") { }

        protected override TSTNDSIZ parseRow(DbDataReader row, int rownumber)
        {
            return new TSTNDSIZ()
            {
                SizeClass = row.safeGetShort(0),
                FromDbh = row.safeGetFloat(1),
                ToDbh = row.safeGetFloat(2),
                SizeDesc = row.safeGetString(3)
            };
        }
    }
}
