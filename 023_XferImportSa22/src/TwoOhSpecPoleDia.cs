/*
 * Builds the pole diameter spec rows to import, re-keyed to the target's pricing, grade and length
 * ids. It runs only when at least one of those three parent tables has newly pulled shadow rows.
 * Source rows from the CSV handler are matched through each parent's combo links. A row is kept if
 * its pricing, grade or length parent is newly pulled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xfer;
using Common;
using Db_Two2;
using DbAccess;

namespace XferImportSa22
{
	public class TwoOhSpecPoleDia : BaseImportSa20<SpecPoleDia>
	{
		/// <summary>
		/// Returns null when preparation fails and an empty list when no parent has new shadows, so
		/// callers can tell the two apart.
		/// </summary>
		protected override List<SpecPoleDia> get(DbHandler ohOne, int id_ImporterStatus)
		{
			if (!prep(ohOne, id_ImporterStatus)) { return null; }

			List<IdLink> shadowMatches = getMappedShadows(ohOne);
			List<IdLink> pricingLinks = pullNewShadows<ClassesPolePricing>(shadowMatches, ohOne);
			List<IdLink> gradeLinks = pullNewShadows<ClassesPoleGrade>(shadowMatches, ohOne);
			List<IdLink> lengthLinks = pullNewShadows<ClassesPoleLength>(shadowMatches, ohOne);

			// A null link list makes `?.Count > 0` false, so a parent with no pull result counts
			// as not new.
			bool isPricingNew = pricingLinks?.Count > 0;
			bool isGradeNew = gradeLinks?.Count > 0;
			bool isLengthNew = lengthLinks?.Count > 0;
			// Stops before any combo lookup or CSV read when nothing new was pulled.
			if (!isPricingNew && !isGradeNew && !isLengthNew) { return new List<SpecPoleDia>(); }

			List<IdLink> speciesMatches = getMappedSpeciesCombos(ohOne);
			List<IdLink> pricingCombosLinks = TwoOhClassesPolePricing.getMatches(ohOne, shadowMatches, speciesMatches);
			List<IdLink> gradeCombosLinks = TwoOhClassesPoleGrade.getMatches(ohOne, shadowMatches);
			List<IdLink> lengthCombosLinks = TwoOhClassesPoleLength.getMatches(ohOne, shadowMatches);

			// Rows whose pricing parent is new. For example, a row with ClassesPolePricingId 5
			// matches a combo link with Parent 5, Id 12 and Number 3; if pricingLinks has Parent
			// 3, the row is emitted with pricing id 12.
			var matchesAcrossNew =
				from c in ohOne._One8CsvHandler.Get<SpecPoleDia>()
				join p in pricingCombosLinks on c.ClassesPolePricingId equals p.Parent
				join np in pricingLinks on p.Number equals np.Parent
				join g in gradeCombosLinks on c.ClassesPoleGradeId equals g.Parent
				join l in lengthCombosLinks on c.ClassesPoleLengthId equals l.Parent
				select new SpecPoleDia
				{
					// InternalCopyId keeps the source row's id next to the remapped parent ids.
					ClassesPolePricingId = p.Id,
					ClassesPoleGradeId = g.Id,
					ClassesPoleLengthId = l.Id,
					MinDib = c.MinDib,
					MinDob = c.MinDob,
					InternalCopyId = c.Id
				};

			// Rows whose grade parent is new. The group join on pricingLinks with DefaultIfEmpty
			// keeps rows whose pricing is not new.
			var gmatchesAcrossNew =
				from c in ohOne._One8CsvHandler.Get<SpecPoleDia>()
				join lj in pricingLinks on c.ClassesPolePricingId equals lj.Parent into gj
				from np in gj.DefaultIfEmpty()
				join p in pricingCombosLinks on c.ClassesPolePricingId equals p.Parent
				join g in gradeCombosLinks on c.ClassesPoleGradeId equals g.Parent
				join ng in gradeLinks on g.Number equals ng.Parent
				join l in lengthCombosLinks on c.ClassesPoleLengthId equals l.Parent
				select new SpecPoleDia
				{
					ClassesPolePricingId = p.Id,
					ClassesPoleGradeId = g.Id,
					ClassesPoleLengthId = l.Id,
					MinDib = c.MinDib,
					MinDob = c.MinDob,
					InternalCopyId = c.Id
				};

			// Rows whose length parent is new. Both group joins keep rows whose pricing or grade
			// is not new.
			var lmatchesAcrossNew =
				from c in ohOne._One8CsvHandler.Get<SpecPoleDia>()
				join lj1 in pricingLinks on c.ClassesPolePricingId equals lj1.Parent into gj1
				from np in gj1.DefaultIfEmpty()
				join lj2 in gradeLinks on c.ClassesPoleGradeId equals lj2.Parent into gj2
				from ng in gj2.DefaultIfEmpty()
				join p in pricingCombosLinks on c.ClassesPolePricingId equals p.Parent
				join g in gradeCombosLinks on c.ClassesPoleGradeId equals g.Parent
				join l in lengthCombosLinks on c.ClassesPoleLengthId equals l.Parent
				join nl in lengthLinks on l.Number equals nl.Parent
				select new SpecPoleDia
				{
					ClassesPolePricingId = p.Id,
					ClassesPoleGradeId = g.Id,
					ClassesPoleLengthId = l.Id,
					MinDib = c.MinDib,
					MinDob = c.MinDob,
					InternalCopyId = c.Id
				};

			// Union is used only when the first set has rows; otherwise the grade set is taken as
			// it is.
			var grandMatches =
				(matchesAcrossNew != null && matchesAcrossNew.Count() > 0) ? matchesAcrossNew.Union(gmatchesAcrossNew) : gmatchesAcrossNew;

			// The length set is merged in the same way.
			var allMatches =
				(grandMatches != null && grandMatches.Count() > 0) ? grandMatches.Union(lmatchesAcrossNew) : lmatchesAcrossNew;

			return allMatches.ToList();
		}
	}
}
