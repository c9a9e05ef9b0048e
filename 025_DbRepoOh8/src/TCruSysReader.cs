/*
 * Maps each row of the source passed as "TCruSys" into a TCruSy from three string columns,
 * Table_Name, Code and Description, at ordinals 0 to 2.
 */
using System.Data.Entity;
using System.Data.Common;
using DbDrivers;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TCruSysReader : AdoReader<TCruSy>
    {
        public TCruSysReader(string cstr) : base(cstr, "TCruSys") { }

        protected override TCruSy parseRow(DbDataReader row, int rownumber)
        {
            return new TCruSy()
            {
                Table_Name = row.safeGetString(0),
                Code = row.safeGetString(1),
                Description = row.safeGetString(2)
            };
        }
    }
}
