/*
 * Maps each row of the source passed as "THarvest" into a THarvest from three string columns,
 * Table_Name, Code and Description, at ordinals 0 to 2.
 */
using System.Data.Entity;
using System.Data.Common;
using DbDrivers;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class THarvestReader : AdoReader<THarvest>
    {
        public THarvestReader(string cstr) : base(cstr, "THarvest") { }

        protected override THarvest parseRow(DbDataReader row, int rownumber)
        {
            return new THarvest()
            {
                Table_Name = row.safeGetString(0),
                Code = row.safeGetString(1),
                Description = row.safeGetString(2)
            };
        }
    }
}
