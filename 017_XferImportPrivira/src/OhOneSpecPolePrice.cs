/*
 * Builds the SpecPolePrice rows for an import from price tables held in code, with one table per
 * unit type. get resolves the import's folder to the specification registered under "ACI-2018". It
 * loads that specification's lengths, grades, pricings and diameter records, and keeps only the
 * unit prices tied to those pricings. For each unit price, buildPricing takes the table for its
 * unit type and turns every positive cell into a price row for a length, grade and unit price. A
 * row is kept only when a matching diameter record with a positive MinDob exists. getcount reports
 * zero work once any pole price is already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using Db_Two2;
using ObneBex;
using Common;
using Xfer;

namespace XferImportPrivira
{
    public class OhOneSpecPolePrice : OhOneInit<SpecPolePrice>
	{

		protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
		{
            // Any stored pole price, from any specification, makes the count zero, so these prices
            // are only seeded into an empty table.
            if (ohOne._One8Handler.PolePrices.QueryRead().Count() > 0) return 0;

            return putcount(ohOne, id_ImporterStatus);
		}

		/// <summary>
		/// Returns null instead of a list, so this step supplies no rows to copy.
		/// </summary>
		protected override List<SpecPolePrice> copy(DbHandler ohOne, int id_ImporterStatus)
		{
			return null;
		}

		protected override List<SpecPolePrice> get(DbHandler ohOne, int id_ImporterStatus)
		{
            // The folder comes from the import status record, and a status without a folder yields
            // null instead of an empty list.
            int? ow = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);

            if (!ow.HasValue) return null;

            int folderId = ow.Value;
            // A folder with no "ACI-2018" entry falls back to id 0, and every read below then uses
            // that id.
            int id_Specification = ohOne._One8Handler.Shadows.GetId(folderId, "ACI-2018") ?? 0;

            // Arrays keep the read order, which matters because buildPricing maps table column i
            // to grades[i - 1].
            ClassesPoleLength[] lengths = ohOne._One8Handler.PoleLengths.ShadowRead(id_Specification).ToArray();
            ClassesPoleGrade[] grades = ohOne._One8Handler.PoleGrades.ShadowRead(id_Specification).ToArray();

            List<ClassesPolePricing> pricings = ohOne._One8Handler.PolePriceSpecs.ShadowRead(id_Specification).ToList();
            List<SpecPoleDia> diams = ohOne._One8Handler.PoleDiams.ShadowRead(id_Specification, id_Specification, id_Specification);

            // ReadAll loads every unit price, and the join keeps those whose ClassesPolePricingId
            // equals the Id of one of this specification's pricings. It returns the unit price
            // itself, so a unit price appears once for each matching pricing.
            var res = ohOne._One8Handler.PoleUnitPrices.ReadAll().ToList().Join(pricings, pup => pup.ClassesPolePricingId, ps => ps.Id, (pup, ps) => pup);

            List<SpecPoleUnitPrice> unitPrices = res == null ? null : res.ToList();

            List <SpecPolePrice> values = new List<SpecPolePrice>();

			// Each unit price adds its own rows, so one length and grade can appear once per unit
			// price.
			foreach (SpecPoleUnitPrice pup in unitPrices)
			{
                List<SpecPolePrice> list = buildPricing(pup, lengths, grades, diams);
                values.AddRange(list);
			}

            return values;
		}

        /// <summary>
        /// Converts one table into price rows for a single unit price. Each table row starts with a
        /// length value, followed by one price per grade in grade order. A cell becomes a row only
        /// if its length, its grade and a diameter record for that length, grade and pricing all
        /// exist.
        /// </summary>
        private List<SpecPolePrice> buildPricing(SpecPoleUnitPrice pup, ClassesPoleLength[] lengths, ClassesPoleGrade[] grades, List<SpecPoleDia> diams)
        {
            List<SpecPolePrice> list = new List<SpecPolePrice>();
            // The table is chosen by the unit price's unit type, which is read through
            // EnumValue.Value without a null check.
            List<object[]> values = listFromExcel((UnitType)pup.StaticsUnitType.EnumValue.Value);

            foreach (object[] t in values)
            {
                // The first cell is the length and must equal a length's Lower exactly; for
                // example 50 matches a length with Lower 50, and 52 matches none.
                short? lth = t[0].ToString().parse_s();
                ClassesPoleLength length = lengths.Where(y => y.Lower == lth).FirstOrDefault();
                // A table row with no matching length in this specification adds nothing.
                if (length == null) continue;

                int ctl = t.Length;
                // Column 1 is the first grade. In the per-piece row for 50, the 615 in column 1
                // pairs with grades[0] and the 255 in column 7 pairs with grades[6].
                for (int i = 1; i < ctl; i++)
                {
                    object p = t[i];
                    // Cells hold mixed int and double boxes, so each cell goes through cvt_zd
                    // before the comparison.
                    double? price = p == null ? (double?)null : p.cvt_zd();

                    // Zero cells mark grade and length pairs with no price and are skipped; a null
                    // price also fails this lifted comparison.
                    if (price > 0.0)
                    {
                        // Only positive cells index into grades, so grades must have at least as
                        // many entries as the highest such column, up to 15.
                        ClassesPoleGrade grade = grades[i - 1];
                        // The diameter record must match length, grade and this unit price's
                        // pricing together, which ties the price to a diameter entry of the same
                        // pricing.
                        SpecPoleDia dia = diams.Where(x => x.ClassesPoleLengthId == length.Id && x.ClassesPoleGradeId == grade.Id && x.ClassesPolePricingId == pup.ClassesPolePricingId).FirstOrDefault();

                        // Pairs whose diameter record is missing or has a MinDob of zero or less
                        // get no price.
                        if (dia != null && dia.MinDob > 0.0)
                        {
                            SpecPolePrice line = new SpecPolePrice()
                            {
                                ClassesPoleGradeId = grade.Id,
                                ClassesPoleLengthId = length.Id,
                                SpecPoleUnitPriceId = pup.Id,
                                Price = price
                            };

                            list.Add(line);
                        }
                    }
                }
            }

            return list;
        }


		/// <summary>
		/// Maps each unit type to its table. Mbf, Ccf, Ton and Piece give whole-number prices, and
		/// LinealFeet gives prices with cents.
		/// </summary>
		private List<object[]> listFromExcel(UnitType unit)
		{
			switch (unit)
			{
				case UnitType.Mbf:
					return listFromExcel_perMbf();

				case UnitType.Ccf:
					return listFromExcel_perCcf();

				case UnitType.Ton:
					return listFromExcel_perTon();

				case UnitType.Piece:
					return listFromExcel_perPiece();

				case UnitType.LinealFeet:
					return listFromExcel_perFoot();

				// Any other unit type reaches the null return below.
				default:
					break;
			}

			return null;
		}

        /// <summary>
        /// Every length has the same price of 1500 in all 15 grade columns.
        /// </summary>
        private List<object[]> listFromExcel_perMbf()
        {
            List<object[]> list = new List<object[]>();
            // The row count comes from the Ccf table, which has 20 rows. The loop therefore makes
            // lengths 30 + i * 5, from 30 at i = 0 to 125 at i = 19, matching the lengths of the
            // other tables.
            int ctl = listFromExcel_perCcf().Count;

            for (int i = 0; i < ctl; i++)
            {
                list.Add(new object[]
                {
                    30 + (i * 5), 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500
                });
            }

            return list;
        }

        /// <summary>
        /// Price per piece, with 20 rows for lengths 30 to 125 in steps of 5 and 15 grade columns.
        /// Zeros mark pairs with no price.
        /// </summary>
        private List<object[]> listFromExcel_perPiece()
        {
            List<object[]> list = new List<object[]>();

            list.Add(new object[] { 30, 0, 0, 0, 0, 0, 0, 105, 90, 90, 60, 45, 40, 35, 0, 0 });
            list.Add(new object[] { 35, 0, 0, 0, 0, 0, 0, 120, 105, 90, 75, 60, 55, 45, 0, 0 });
            list.Add(new object[] { 40, 0, 0, 0, 0, 0, 0, 180, 120, 105, 90, 75, 0, 0, 0, 0 });
            list.Add(new object[] { 45, 0, 0, 0, 0, 0, 0, 225, 150, 135, 120, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 50, 615, 555, 510, 450, 405, 345, 255, 195, 165, 150, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 55, 750, 675, 600, 540, 465, 390, 315, 225, 195, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 60, 825, 750, 660, 585, 495, 420, 345, 285, 225, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 65, 885, 795, 735, 645, 570, 495, 420, 345, 255, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 70, 1035, 945, 855, 780, 690, 600, 510, 426, 330, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 75, 1110, 1020, 930, 840, 750, 660, 570, 480, 390, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 80, 1200, 1110, 1005, 915, 810, 720, 630, 525, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 85, 1560, 1410, 1275, 1125, 975, 840, 690, 600, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 90, 1695, 1560, 1425, 1290, 1155, 1020, 885, 750, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 95, 1770, 1635, 1500, 1365, 1230, 1095, 960, 825, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 100, 2100, 1905, 1725, 1530, 1350, 1155, 1050, 900, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 105, 2145, 1980, 1815, 1665, 1500, 1335, 1170, 1020, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 110, 2505, 2310, 2115, 1920, 1725, 1485, 1335, 1170, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 115, 0, 0, 0, 2175, 1950, 1650, 1485, 1335, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 120, 0, 0, 0, 2445, 2175, 1755, 1575, 1470, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 125, 0, 0, 0, 0, 0, 0, 1800, 1650, 0, 0, 0, 0, 0, 0, 0 });

            return list;
        }

        /// <summary>
        /// Per-Ccf prices, with the same row and column layout as the per-piece table.
        /// </summary>
        private List<object[]> listFromExcel_perCcf()
        {
            List<object[]> list = new List<object[]>();

            list.Add(new object[] { 30, 0, 0, 0, 0, 0, 0, 525, 495, 549, 411, 352, 364, 389, 0, 0 });
            list.Add(new object[] { 35, 0, 0, 0, 0, 0, 0, 480, 469, 455, 436, 411, 458, 450, 0, 0 });
            list.Add(new object[] { 40, 0, 0, 0, 0, 0, 0, 545, 451, 453, 455, 457, 0, 0, 0, 0 });
            list.Add(new object[] { 45, 0, 0, 0, 0, 0, 0, 577, 487, 508, 536, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 50, 715, 667, 650, 623, 622, 575, 593, 557, 550, 600, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 55, 743, 711, 687, 687, 673, 639, 607, 574, 584, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 60, 699, 671, 640, 630, 608, 583, 564, 657, 611, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 65, 691, 666, 671, 651, 648, 635, 623, 607, 551, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 70, 659, 655, 652, 660, 657, 652, 646, 647, 625, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 75, 707, 682, 665, 652, 643, 617, 593, 563, 524, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 80, 670, 664, 651, 650, 639, 632, 626, 602, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 85, 821, 782, 762, 741, 723, 694, 656, 672, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 90, 792, 777, 765, 757, 751, 734, 717, 696, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 95, 783, 775, 768, 764, 760, 750, 740, 727, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 100, 875, 839, 819, 800, 793, 755, 786, 789, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 105, 825, 821, 817, 822, 819, 814, 809, 850, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 110, 935, 915, 900, 890, 882, 834, 838, 836, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 115, 0, 0, 0, 918, 907, 838, 838, 834, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 120, 0, 0, 0, 939, 917, 869, 856, 865, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 125, 0, 0, 0, 0, 0, 0, 900, 907, 0, 0, 0, 0, 0, 0, 0 });

            return list;
        }

        /// <summary>
        /// Per-ton prices, with the same row and column layout as the per-piece table.
        /// </summary>
        private List<object[]> listFromExcel_perTon()
        {
            List<object[]> list = new List<object[]>();

            list.Add(new object[] { 30, 0, 0, 0, 0, 0, 0, 184, 174, 193, 144, 123, 128, 136, 0, 0 });
            list.Add(new object[] { 35, 0, 0, 0, 0, 0, 0, 168, 164, 159, 153, 144, 161, 158, 0, 0 });
            list.Add(new object[] { 40, 0, 0, 0, 0, 0, 0, 191, 158, 159, 159, 160, 0, 0, 0, 0 });
            list.Add(new object[] { 45, 0, 0, 0, 0, 0, 0, 202, 171, 178, 188, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 50, 251, 234, 228, 218, 218, 202, 208, 195, 193, 211, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 55, 261, 249, 241, 241, 236, 224, 213, 201, 205, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 60, 245, 236, 225, 221, 213, 205, 198, 230, 215, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 65, 243, 234, 235, 229, 227, 223, 219, 213, 193, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 70, 231, 230, 229, 232, 231, 229, 227, 227, 219, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 75, 248, 239, 233, 229, 226, 216, 208, 197, 184, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 80, 235, 233, 228, 228, 224, 222, 220, 211, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 85, 288, 274, 267, 260, 254, 244, 230, 236, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 90, 278, 273, 269, 266, 264, 257, 252, 244, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 95, 275, 272, 270, 268, 267, 263, 260, 255, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 100, 307, 294, 288, 281, 278, 265, 276, 277, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 105, 289, 288, 287, 288, 287, 286, 284, 298, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 110, 328, 321, 316, 312, 309, 293, 294, 293, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 115, 0, 0, 0, 322, 318, 294, 294, 293, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 120, 0, 0, 0, 329, 322, 305, 300, 303, 0, 0, 0, 0, 0, 0, 0 });
            list.Add(new object[] { 125, 0, 0, 0, 0, 0, 0, 316, 318, 0, 0, 0, 0, 0, 0, 0 });

            return list;
        }

        /// <summary>
        /// Prices per lineal foot, with the same layout. The doubles and int zeros are both handled
        /// by cvt_zd in buildPricing.
        /// </summary>
        private List<object[]> listFromExcel_perFoot()
        {
            List<object[]> list = new List<object[]>();

            list.Add(new object[] { 30, 0, 0, 0, 0, 0, 0, 3.50, 3.00, 3.00, 2.00, 1.50, 1.33, 1.17, 0, 0 });
            list.Add(new object[] { 35, 0, 0, 0, 0, 0, 0, 3.43, 3.00, 2.57, 2.14, 1.71, 1.57, 1.29, 0, 0 });
            list.Add(new object[] { 40, 0, 0, 0, 0, 0, 0, 4.50, 3.00, 2.63, 2.25, 1.88, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 45, 0, 0, 0, 0, 0, 0, 5.00, 3.33, 3.00, 2.67, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 50, 12.30, 11.10, 10.20, 9.00, 8.10, 6.90, 5.10, 3.90, 3.30, 3.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 55, 13.64, 12.27, 10.91, 9.82, 8.45, 7.09, 5.73, 4.09, 3.55, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 60, 13.75, 12.50, 11.00, 9.75, 8.25, 7.00, 5.75, 4.75, 3.75, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 65, 13.62, 12.23, 11.31, 9.92, 8.77, 7.62, 6.46, 5.31, 3.92, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 70, 14.79, 13.50, 12.21, 11.14, 9.86, 8.57, 7.29, 6.09, 4.71, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 75, 14.80, 13.60, 12.40, 11.20, 10.00, 8.80, 7.60, 6.40, 5.20, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 80, 15.00, 13.88, 12.56, 11.44, 10.13, 9.00, 7.88, 6.56, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 85, 18.35, 16.59, 15.00, 13.24, 11.47, 9.88, 8.12, 7.06, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 90, 18.83, 17.33, 15.83, 14.33, 12.83, 11.33, 9.83, 8.33, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 95, 18.63, 17.21, 15.79, 14.37, 12.95, 11.53, 10.11, 8.68, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 100, 21.00, 19.05, 17.25, 15.30, 13.50, 11.55, 10.50, 9.00, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 105, 20.43, 18.86, 17.29, 15.86, 14.29, 12.71, 11.14, 9.71, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 110, 22.77, 21.00, 19.23, 17.45, 15.68, 13.50, 12.14, 10.64, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 115, 0.00, 0.00, 0.00, 18.91, 16.96, 14.35, 12.91, 11.61, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 120, 0.00, 0.00, 0.00, 20.38, 18.13, 14.63, 13.13, 12.25, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });
            list.Add(new object[] { 125, 0.00, 0.00, 0.00, 0.00, 0.00, 0.00, 14.40, 13.20, 0.00, 0.00, 0.00, 0.00, 0.00, 0, 0 });

            return list;
        }
    }
}
