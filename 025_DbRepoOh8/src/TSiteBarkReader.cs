/*
 * Maps the TSiteBark table into TSiteBark objects via the AdoReader base, reading twenty columns
 * by position and assigning the row number to Id.
 */
using Db_Oh8;
using DbDrivers;
using System.Data.Common;
using static Common.CheckExtensions;

namespace DbRepo_Oh8
{
    public class TSiteBarkReader : AdoReader<TSiteBark>
    {
        /// <summary>
        /// The table name is passed in mixed case, unlike the upper-case names the other readers
        /// pass to the base.
        /// </summary>
        public TSiteBarkReader(string cstr) : base(cstr, "TSiteBark")
        { }

        protected override TSiteBark parseRow(DbDataReader row, int rownumber)
        {
            return new TSiteBark()
            {
                Township = row.safeGetString(0),
                Range = row.safeGetString(1),
                Section = row.safeGetString(2),
                Tract = row.safeGetString(3),
                Type = row.safeGetString(4),
                PlotNo = row.safeGetString(5),
                TreeNo = row.safeGetString(6),
                Species = row.safeGetString(7),
                D4h = row.safeGetString(8),
                TotalHeight = row.safeGetString(9),
                AgeCode = row.safeGetString(10),
                BhAge = row.safeGetString(11),
                TotalAge = row.safeGetString(12),
                DbhYears = row.safeGetString(13),
                DbhR1 = row.safeGetString(14),
                DbhR2 = row.safeGetString(15),
                HeightYears = row.safeGetString(16),
                HeightLeader = row.safeGetString(17),
                BarkR1 = row.safeGetString(18),
                BarkR2 = row.safeGetString(19),
                Id = rownumber,
            };
        }
    }
}
