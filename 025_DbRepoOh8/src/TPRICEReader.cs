/*
 * Maps each row of the source passed as "TPRICE" into a TPRICE from nineteen columns. The
 * diameter, length, rate, load and margin values are floats, Plots is a short, Price_Date is a
 * date, and the rest are strings.
 */
using System.Data.Entity;
using System.Data.Common;
using DbDrivers;
using Db_Oh8;
using Common;

namespace DbRepo_Oh8
{
    public class TPRICEReader : AdoReader<TPRICE>
    {
        public TPRICEReader(string cstr) : base(cstr, "TPRICE") { }

        protected override TPRICE parseRow(DbDataReader row, int rownumber)
        {
            TPRICE data = new TPRICE();
            // Post-increment hands out ordinals 0 to 18 in statement order, so Min_Dia reads 7,
            // Rate reads 11, Plots reads 17 and Price_Date reads 18. The order of the statements
            // must therefore match the column order of the result.
            int indx = 0;  // will increase automatically as each item is read
            data.Table_Name = row.safeGetString(indx++);
            data.Species = row.safeGetString(indx++);
            data.Copy_Species = row.safeGetString(indx++);
            data.Product_Name = row.safeGetString(indx++);
            data.Product = row.safeGetString(indx++);
            data.Sorts = row.safeGetString(indx++);
            data.Grades = row.safeGetString(indx++);
            data.Min_Dia = row.safeGetFloat(indx++);
            data.Max_Dia = row.safeGetFloat(indx++);
            data.Min_Len = row.safeGetFloat(indx++);
            data.Max_Len = row.safeGetFloat(indx++);
            data.Rate = row.safeGetFloat(indx++);
            data.Rate_Type = row.safeGetString(indx++);
            data.Destination = row.safeGetString(indx++);
            data.Load_Size = row.safeGetFloat(indx++);
            data.Margin = row.safeGetFloat(indx++);
            data.Margin_Type = row.safeGetString(indx++);
            data.Plots = row.safeGetShort(indx++);
            data.Price_Date = row.safeGetDateTime(indx++);

            return data;
        }
    }
}
