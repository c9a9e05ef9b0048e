/*
 * Maps each row of the source passed as "TTreeSrc" into a TTreeSrc from three string columns,
 * Table_Name, Code and Description, at ordinals 0 to 2.
 */
using DbDrivers;
using System.Data.Entity;
using System.Data.Common;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TTreeSrcReader : AdoReader<TTreeSrc>
    {
        public TTreeSrcReader(string cstr) : base(cstr, "TTreeSrc") { }

        protected override TTreeSrc parseRow(DbDataReader row, int rownumber)
        {
            return new TTreeSrc()
            {
                Table_Name = row.safeGetString(0),
                Code = row.safeGetString(1),
                Description = row.safeGetString(2)
            };
        }
    }
}
