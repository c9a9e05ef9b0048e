/*
 * Maps each row of the source passed as "TNORMALX" into a TNormalX from fourteen columns. Two
 * strings come first, then the low and high stocking percents and the ten Norm bands from
 * Norm01_10 to Norm91Plus, all read as floats.
 */
using System.Data.Entity;
using System.Data.Common;
using DbDrivers;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TNormalXReader : AdoReader<TNormalX>
    {
        public TNormalXReader(string cstr) : base(cstr, "TNORMALX") { }

        protected override TNormalX parseRow(DbDataReader row, int rownumber)
        {
            TNormalX data = new TNormalX();
            // Each read uses the current value and then advances it, so Table_Name takes 0,
            // StkPctHigh takes 3 and Norm91Plus takes 13. Moving or inserting a read shifts the
            // ordinal of every read after it.
            int indx = 0; // will increase automatically as each item is read

            data.Table_Name = row.safeGetString(indx++);
            data.Species = row.safeGetString(indx++);
            data.StkPctLow = row.safeGetFloat(indx++);         // Low Stocking Percent for this row
            data.StkPctHigh = row.safeGetFloat(indx++);          // High Stocking Percent for this row
            data.Norm01_10 = row.safeGetFloat(indx++);
            data.Norm11_20 = row.safeGetFloat(indx++);
            data.Norm21_30 = row.safeGetFloat(indx++);
            data.Norm31_40 = row.safeGetFloat(indx++);
            data.Norm41_50 = row.safeGetFloat(indx++);
            data.Norm51_60 = row.safeGetFloat(indx++);
            data.Norm61_70 = row.safeGetFloat(indx++);
            data.Norm71_80 = row.safeGetFloat(indx++);
            data.Norm81_90 = row.safeGetFloat(indx++);
            data.Norm91Plus = row.safeGetFloat(indx++);

            return data;
        }
    }
}
