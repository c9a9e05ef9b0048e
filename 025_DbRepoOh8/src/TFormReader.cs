/*
 * Maps each row of the source passed as "TForm" into a TForm entity from seven columns read by
 * ordinal.
 */
using System.Data.Entity;
using System.Data.Common;
using DbDrivers;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TFormReader : AdoReader<TForm>
    {
        public TFormReader(string cstr) : base(cstr, "TForm") { }

        /// <summary>
        /// Strings sit at ordinals 0, 1 and 4, and the A and B values at 2, 3, 5 and 6 are read as
        /// floats.
        /// </summary>
        protected override TForm parseRow(DbDataReader row, int rownumber)
        {
            return new TForm()
            {
                Table_Name = row.safeGetString(0),
                Species = row.safeGetString(1),
                A = row.safeGetFloat(2),
                B = row.safeGetFloat(3),
                Description = row.safeGetString(4),
                AInsideBark = row.safeGetFloat(5),
                BInsideBark = row.safeGetFloat(6)
            };
        }
    }
}
