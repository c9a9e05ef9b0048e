/*
 * Builds the pole price rows to import by reading price rows from the CSV source and re-pointing
 * their unit price, grade and length references to matched target ids. The get override checks
 * prep, then gathers the lists from pullNewRemaps and pullNewShadows, and returns an empty list
 * when all three are empty. Otherwise it unions three joins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportSa22 {

	public class TwoOhSpecPolePrice : BaseImportSa20<Db_Two2.SpecPolePrice> {

		public TwoOhSpecPolePrice() {
		}

		protected override List<Db_Two2.SpecPolePrice> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
			// Returning null here, not an empty list, lets callers tell a failed prep apart from
			// having nothing to import.
			if (!prep(ohOne, id_ImporterStatus)) {
				return null;
			}

			var mappeds = getMappedShadows(ohOne);
			var remapUnits = pullNewRemaps<Db_Two2.SpecPoleUnitPrice>(ohOne);

var onesGrades = pullNewShadows<Db_Two2.ClassesPoleGrade>(mappeds, ohOne);
var onesLengths = pullNewShadows<Db_Two2.ClassesPoleLength>(mappeds, ohOne);

var hasRemapUnits = (remapUnits?.Count ?? 0) > 0;
var hasOnesGrades = (onesGrades?.Count ?? 0) > 0;
var hasOnesLengths = (onesLengths?.Count ?? 0) > 0;

if (!hasRemapUnits && !hasOnesGrades && !hasOnesLengths) {
	return new List<Db_Two2.SpecPolePrice>();
}

var mappedCombos = getMappedSpeciesCombos(ohOne);
var mappedGrades = TwoOhClassesPoleGrade.getMatches(ohOne, mappeds);
var mappedLengths = TwoOhClassesPoleLength.getMatches(ohOne, mappeds);
var mappedPricings = TwoOhClassesPolePricing.getMatches(ohOne, mappeds, mappedCombos);
var mappedUnits = TwoOhSpecPoleUnitPrice.getMatches(ohOne, mappedPricings, mappedCombos);

// All of these are inner joins, so a row appears only when its unit price is in remapUnits and its
// unit, grade and length each have a match. Duplicate Parent values multiply rows. InternalCopyId
// keeps the source row's Id.
var mainJoin = from c in ohOne._One8CsvHandler.Get<Db_Two2.SpecPolePrice>() join r in remapUnits on c.SpecPoleUnitPriceId equals r.Parent join p in mappedUnits on c.SpecPoleUnitPriceId equals p.Parent join g in mappedGrades on c.ClassesPoleGradeId equals g.Parent join l in mappedLengths on c.ClassesPoleLengthId equals l.Parent select new Db_Two2.SpecPolePrice( ) { SpecPoleUnitPriceId = p.Id, ClassesPoleGradeId = g.Id, ClassesPoleLengthId = l.Id, Price = c.Price, InternalCopyId = c.Id	};

// remapUnits is left-joined and does not filter here. Instead, the grade's Number must appear in
// onesGrades.
var onlyGradeJoin = from c in ohOne._One8CsvHandler.Get<Db_Two2.SpecPolePrice>() join lj in remapUnits on c.SpecPoleUnitPriceId equals lj.Parent into gj from r in gj.DefaultIfEmpty() join p in mappedUnits on c.SpecPoleUnitPriceId equals p.Parent join g in mappedGrades on c.ClassesPoleGradeId equals g.Parent join s in onesGrades on g.Number equals s.Parent join l in mappedLengths on c.ClassesPoleLengthId equals l.Parent select new Db_Two2.SpecPolePrice( ) { SpecPoleUnitPriceId = p.Id, ClassesPoleGradeId = g.Id, ClassesPoleLengthId = l.Id, Price = c.Price, InternalCopyId = c.Id };

// Both earlier lists are left-joined here, so only the length's Number matching onesLengths
// filters rows.
var onlyLengthJoin = from c in ohOne._One8CsvHandler.Get<Db_Two2.SpecPolePrice>() join lj1 in remapUnits on c.SpecPoleUnitPriceId equals lj1.Parent into gj1 from r in gj1.DefaultIfEmpty() join lj2 in onesGrades on c.ClassesPoleGradeId equals lj2.Parent into gj2 from s in gj2.DefaultIfEmpty() join p in mappedUnits on c.SpecPoleUnitPriceId equals p.Parent join g in mappedGrades on c.ClassesPoleGradeId equals g.Parent join l in mappedLengths on c.ClassesPoleLengthId equals l.Parent join z in onesLengths on l.Number equals z.Parent select new Db_Two2.SpecPolePrice( ) { SpecPoleUnitPriceId = p.Id, ClassesPoleGradeId = g.Id, ClassesPoleLengthId = l.Id, Price = c.Price, InternalCopyId = c.Id	};

// Count() runs the query. When mainJoin is empty, onlyGradeJoin is used alone.
var merged = mainJoin != null && mainJoin.Count() > 0 ? mainJoin.Union(onlyGradeJoin) : onlyGradeJoin;


return (merged != null && merged.Count() > 0 ? merged.Union(onlyLengthJoin) : onlyLengthJoin).ToList();
		}
	}
}
