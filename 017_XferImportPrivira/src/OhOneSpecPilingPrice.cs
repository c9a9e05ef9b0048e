/*
 * Generates piling prices, once, for every piling dimension under the folder's ACI-2018 shadow.
 * get reads the dimensions with their lengths and grades, then calls buildPricing for five unit
 * types in turn. buildPricing picks that unit's hard-coded table through listFromExcel, finds the
 * row for each dimension's length and writes one price per dimension. Grade A gets the full table
 * value and other grades get 90%. Dimensions must already exist, because each price refers to a
 * dimension Id.
 */
using Db_Oh8;
using Db_Two2;
using DbAccess;
using DbDrivers;
using System;
using System.Collections.Generic;
using System.Linq;
using Xfer;
using ObneBex;
using Common;

// from excel macros
namespace XferImportPrivira
{
    public class OhOneSpecPilingPrice : OhOneInit<SpecPilingPrice>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            var count = ohOne._One8Handler.PilingPrices.QueryRead().Count();
            // Existing prices stop the import; otherwise one unit of work is reported.
            if (count > 0)
                return 0; /* never overwrite */

            return 1;
        }

        protected override List<SpecPilingPrice> copy(DbHandler ohOne, int id_ImporterStatus)
        {
            // Nothing is copied from another source; all prices come from get.
            return null;
        }


        protected override List<SpecPilingPrice> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? folderid = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // Without an import folder there is nothing to price.
            if (folderid == null) return null;

            folderid = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            int e_folderid = (int)folderid;

            int? e_genshadowId = ohOne._One8Handler.Shadows.GetId(e_folderid, "ACI-2018");
            int e_gid = e_genshadowId != null ? (int)e_genshadowId : 0;


            var lengths = ohOne._One8Handler.PilingLengths.ShadowRead(e_gid).ToArray();
            var grades = ohOne._One8Handler.PilingGrades.ShadowRead(e_gid).ToArray();
            // buildPricing reads each dimension's ClassesPilingLength and ClassesPilingGrade, so
            // both must be reachable on the rows returned here.
            var dims = ohOne._One8Handler.PilingDims.ShadowRead(e_gid, e_gid, e_gid);

            var prls = new List<SpecPilingPrice>();

            // Prices are appended unit by unit in this order, so each dimension gets one price per
            // unit, grouped by unit in the list.
            prls.AddRange(buildPricing(ohOne._One8Handler, UnitType.Mbf, lengths, grades, dims));
            prls.AddRange(buildPricing(ohOne._One8Handler, UnitType.Ccf, lengths, grades, dims));
            prls.AddRange(buildPricing(ohOne._One8Handler, UnitType.Ton, lengths, grades, dims));
            prls.AddRange(buildPricing(ohOne._One8Handler, UnitType.LinealFeet, lengths, grades, dims));
            prls.AddRange(buildPricing(ohOne._One8Handler, UnitType.Piece, lengths, grades, dims));

            return prls;
        }


        /// <summary>
        /// Each dimension is priced from the row whose first cell equals its length's lower bound;
        /// the table value is the grade A price and is cut by 10% for any other grade. For example,
        /// a per-piece dimension of length 40 and grade B finds row {40, 120.0} and gets 120.0 ×
        /// 0.9 = 108.
        /// </summary>
        List<SpecPilingPrice> buildPricing(One8Handler db, UnitType unit,
            Db_Two2.ClassesPilingLength[] lengths,
            Db_Two2.ClassesPilingGrade[] grades, List<SpecPilingDim> dims)
        {
            List<SpecPilingPrice> pricings = new List<SpecPilingPrice>();

            // A unit with no table yields an empty list, which the AddRange calls in get accept.
            var list = listFromExcel(unit); if (list == null) return pricings;

            // The unit is matched by its enum name in upper case, so Mbf looks for "MBF"; when no
            // unit type has that name, the id is 0.
            int unitid = db.UnitTypes.GetOne(x => x.Name == unit.ToString().ToUpper())?.Id ?? 0;


            foreach (var spd in dims)
            {
                short? lth = spd.ClassesPilingLength.Lower;

                // as int? matches only first cells holding a boxed int, which every table here
                // stores; the lifted == then compares that value with the short? lower bound, so a
                // boxed 35 equals a Lower of 35.
                var row = list.FirstOrDefault(x => x[0] as int? == lth);
                string grd = spd.ClassesPilingGrade.ClassName;

                // The grade test is an exact match, so only the class name "A" gets the full
                // price.
                double price = ConvertExtensions.cvt_zf(row[1]) * (grd == "A" ? 1.0 : 0.9);

                var spl = new SpecPilingPrice()
                {
                    SpecPilingDimId = spd.Id,
                    StaticsUnitTypeId = unitid,
                    Price = price
                };
                pricings.Add(spl);
            }
            return pricings;
        }

        List<object[]> listFromExcel(Common.UnitType unit)
        {
            // Any unit without a case returns null, and buildPricing then returns no prices for
            // it.
            switch (unit)
            {
                case UnitType.Mbf: return listFromExcel_perMbf();
                case UnitType.Ccf: return listFromExcel_perCcf();
                case UnitType.Ton: return listFromExcel_perTon();
                case UnitType.Piece: return listFromExcel_perPiece();
                case UnitType.LinealFeet: return listFromExcel_perFoot();
                default: return null;
            }
        }

        /// <summary>
        /// Builds as many rows as the per-CCF table has (20), with lengths 30 + 5i running from 30
        /// to 125 and a flat value of 1000 in each.
        /// </summary>
        List<object[]> listFromExcel_perMbf()
        {
            var list = new List<object[]>();
            int count = listFromExcel_perCcf().Count;
            for (int i = 0; i < count; i++)
            {
                list.Add(new object[] { 30 + i * 5, 1000 });
            }
            return list;
        }

        /// <summary>
        /// Table used for UnitType.Piece: lengths 30 to 125 in steps of 5, with values stored as
        /// doubles.
        /// </summary>
        List<object[]> listFromExcel_perPiece()
        {
            var list = new List<object[]>();
            list.Add(new object[] { 30, 70.0 });
            list.Add(new object[] { 35, 80.0 });
            list.Add(new object[] { 40, 120.0 });
            list.Add(new object[] { 45, 150.0 });
            list.Add(new object[] { 50, 170.0 });
            list.Add(new object[] { 55, 210.0 });
            list.Add(new object[] { 60, 230.0 });
            list.Add(new object[] { 65, 280.0 });
            list.Add(new object[] { 70, 340.0 });
            list.Add(new object[] { 75, 380.0 });
            list.Add(new object[] { 80, 420.0 });
            list.Add(new object[] { 85, 460.0 });
            list.Add(new object[] { 90, 590.0 });
            list.Add(new object[] { 95, 640.0 });
            list.Add(new object[] { 100, 700.0 });
            list.Add(new object[] { 105, 780.0 });
            list.Add(new object[] { 110, 890.0 });
            list.Add(new object[] { 115, 990.0 });
            list.Add(new object[] { 120, 1050.0 });
            list.Add(new object[] { 125, 1200.0 });

            return list;
        }
        /// <summary>
        /// Table used for UnitType.Ccf; its row count also sets the size of the MBF table.
        /// </summary>
        List<object[]> listFromExcel_perCcf()
        {
            var list = new List<object[]>();

            list.Add(new object[] { 30, 350 });
            list.Add(new object[] { 35, 320 });
            list.Add(new object[] { 40, 364 });
            list.Add(new object[] { 45, 385 });
            list.Add(new object[] { 50, 395 });
            list.Add(new object[] { 55, 404 });
            list.Add(new object[] { 60, 376 });
            list.Add(new object[] { 65, 415 });
            list.Add(new object[] { 70, 431 });
            list.Add(new object[] { 75, 395 });
            list.Add(new object[] { 80, 417 });
            list.Add(new object[] { 85, 437 });
            list.Add(new object[] { 90, 478 });
            list.Add(new object[] { 95, 493 });
            list.Add(new object[] { 100, 524 });
            list.Add(new object[] { 105, 539 });
            list.Add(new object[] { 110, 559 });
            list.Add(new object[] { 115, 559 });
            list.Add(new object[] { 120, 571 });
            list.Add(new object[] { 125, 580 });

            return list;
        }
        /// <summary>
        /// Table used for UnitType.Ton, over the same 20 lengths.
        /// </summary>
        List<object[]> listFromExcel_perTon()
        {
            var list = new List<object[]>();

            list.Add(new object[] { 30, 112 });
            list.Add(new object[] { 35, 123 });
            list.Add(new object[] { 40, 128 });
            list.Add(new object[] { 45, 135 });
            list.Add(new object[] { 50, 139 });
            list.Add(new object[] { 55, 142 });
            list.Add(new object[] { 60, 132 });
            list.Add(new object[] { 65, 146 });
            list.Add(new object[] { 70, 151 });
            list.Add(new object[] { 75, 139 });
            list.Add(new object[] { 80, 146 });
            list.Add(new object[] { 85, 153 });
            list.Add(new object[] { 90, 168 });
            list.Add(new object[] { 95, 173 });
            list.Add(new object[] { 100, 184 });
            list.Add(new object[] { 105, 189 });
            list.Add(new object[] { 110, 196 });
            list.Add(new object[] { 115, 196 });
            list.Add(new object[] { 120, 200 });
            list.Add(new object[] { 125, 206 });

            return list;
        }


        /// <summary>
        /// Table used for UnitType.LinealFeet; its values are doubles with fractional parts.
        /// </summary>
        List<object[]> listFromExcel_perFoot()
        {
            var list = new List<object[]>();

            list.Add(new object[] { 30, 2.330 });
            list.Add(new object[] { 35, 2.290 });
            list.Add(new object[] { 40, 3.000 });
            list.Add(new object[] { 45, 3.330 });
            list.Add(new object[] { 50, 3.400 });
            list.Add(new object[] { 55, 3.820 });
            list.Add(new object[] { 60, 3.830 });
            list.Add(new object[] { 65, 4.310 });
            list.Add(new object[] { 70, 4.860 });
            list.Add(new object[] { 75, 5.070 });
            list.Add(new object[] { 80, 5.250 });
            list.Add(new object[] { 85, 5.410 });
            list.Add(new object[] { 90, 6.560 });
            list.Add(new object[] { 95, 6.740 });
            list.Add(new object[] { 100, 7.000 });
            list.Add(new object[] { 105, 7.430 });
            list.Add(new object[] { 110, 8.090 });
            list.Add(new object[] { 115, 8.610 });
            list.Add(new object[] { 120, 8.750 });
            list.Add(new object[] { 125, 9.600 });

            return list;
        }
    }
}
