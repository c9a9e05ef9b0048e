/*
 * Reads TSECDATA rows by position, columns 0 to 9, into TSECDATA objects and sets Id from the row
 * number.
 */
using Db_Oh8;
using DbDrivers;
using System.Data.Common;
using static Common.CheckExtensions;

namespace DbRepo_Oh8
{
    public class TSecDataReader : AdoReader<TSECDATA>
    {
        public TSecDataReader(string cstr) : base(cstr, "TSECDATA")
        { }

        protected override TSECDATA parseRow(DbDataReader row, int rownumber)
        {
            return new TSECDATA()
            {
                Township = row.safeGetString(0),
                Range = row.safeGetString(1),
                Section = row.safeGetString(2),
                Tract = row.safeGetString(3),
                Owner = row.safeGetString(4),
                State = row.safeGetString(5),
                County = row.safeGetString(6),
                Area_Description = row.safeGetString(7),
                Legal_Acres = row.safeGetFloat(8),
                Type_Acres = row.safeGetFloat(9),

                Id = rownumber,
            };
        }
    }
}
