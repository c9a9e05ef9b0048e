/*
 * Maps a row of the source passed as "TTables" into a TTable of 32 string columns, ordinals 0 to
 * 31, from Species through Weight. Every field is read with safeGetString, and unlike most readers
 * here there is no Table_Name column.
 */
using DbDrivers;
using System;
using System.Data.Entity;
using System.Data.Common;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TTableReader : AdoReader<TTable>
    {
        public TTableReader(string cstr) : base(cstr, "TTables") { }

        /// <summary>
        /// Fields are bound only by position, so Species must be the first column and Weight the
        /// thirty-second. Because all 32 reads are strings, two swapped columns, such as Harvest at
        /// 11 and History_Planning at 12, would still be read without a type mismatch, but each
        /// value would land in the other field.
        /// </summary>
        protected override TTable parseRow(DbDataReader row, int rownumber)
        {
            return new TTable()
            {
                Species = row.safeGetString(0),
                SortGrade = row.safeGetString(1),
                Price = row.safeGetString(2),
                Cost = row.safeGetString(3),
                Age = row.safeGetString(4),
                Aspect = row.safeGetString(5),
                Component = row.safeGetString(6),
                Cruise_System = row.safeGetString(7),
                Crown_Position = row.safeGetString(8),
                Damage = row.safeGetString(9),
                Environment = row.safeGetString(10),
                Harvest = row.safeGetString(11),
                History_Planning = row.safeGetString(12),
                Landform = row.safeGetString(13),
                Non_Stock = row.safeGetString(14),
                Non_Timber = row.safeGetString(15),
                Roads = row.safeGetString(16),
                Seed_Zone = row.safeGetString(17),
                Slash = row.safeGetString(18),
                Soils = row.safeGetString(19),
                Status = row.safeGetString(20),
                T5 = row.safeGetString(21),
                Tax = row.safeGetString(22),
                Treatment = row.safeGetString(23),
                Tree_Source = row.safeGetString(24),
                Vegetation = row.safeGetString(25),
                Vigor = row.safeGetString(26),
                Wood_Type = row.safeGetString(27),
                Catagory = row.safeGetString(28),
                Form = row.safeGetString(29),
                Crown_Ratio = row.safeGetString(30),
                Weight = row.safeGetString(31)
            };
        }
    }
}
