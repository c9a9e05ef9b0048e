/*
 * Builds new SpecPilingDim rows by remapping the ones loaded from the CSV handler onto pricing,
 * grade and length matches, but only when at least one of those three classes has new shadows. The
 * get method first pulls the new shadows for each class, then the match lists, then runs three
 * join queries: one for rows whose pricing match is new, one for rows whose pricing match is not
 * new but whose grade match is, and one for rows whose length match is new. The three results are
 * unioned into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using Common;
using Db_Two2;
using System.Data;

namespace XferImportSa22
{
  /// <summary>
  /// Importer for SpecPilingDim that works through the prep and shadow helpers of BaseImportSa20.
  /// </summary>
  public class TwoOhSpecPilingDim : BaseImportSa20<SpecPilingDim>
  {
    /// <summary>
    /// Returns null when prep fails and an empty list when no class has new shadows; otherwise
    /// returns the copied rows, each pointing at the matched ids and keeping its source id in
    /// InternalCopyId.
    /// </summary>
    protected override List<SpecPilingDim> get(DbHandler ohOne, int id_ImporterStatus)
    {
      if (!prep(ohOne, id_ImporterStatus)) {
        return null;
      }

      var mapppedShadows = getMappedShadows(ohOne);

      var urPricing = pullNewShadows<ClassesPilingPricing>(mapppedShadows, ohOne);
      var urGrade = pullNewShadows<ClassesPilingGrade>(mapppedShadows, ohOne);
      var urLength = pullNewShadows<ClassesPilingLength>(mapppedShadows, ohOne);

      // A null shadow list counts as empty here, so the match lookups below run only when some
      // list has entries.
      var noNewShadows = (urPricing?.Count ?? 0) == 0 && (urGrade?.Count ?? 0) == 0 && (urLength?.Count ?? 0) == 0;

      if (noNewShadows) {
        return new List<SpecPilingDim>();
      }

      var mappedSpeciesCombos = getMappedSpeciesCombos(ohOne);

      var pricingMatches = TwoOhClassesPilingPricing.getMatches(ohOne, mapppedShadows, mappedSpeciesCombos);
      var gradeMatches = TwoOhClassesPilingGrade.getMatches(ohOne, mapppedShadows);
      var lengthMatches = TwoOhClassesPilingLength.getMatches(ohOne, mapppedShadows);

      // Rows whose pricing match Number is among the new pricing shadows; each inner join drops
      // any row lacking a pricing, grade or length match.
      var combo1 = ohOne._One8CsvHandler.Get<SpecPilingDim>().Join(
        pricingMatches,
        c => c.ClassesPilingPricingId,
        p => p.Parent,
        (c, p) => new {c, p}
      ).Join(
        urPricing,
        a => a.p.Number,
        f => f.Parent,
        (a, f) => new {a, f}
      ).Join(
        gradeMatches,
        a => a.a.c.ClassesPilingGradeId,
        g => g.Parent,
        (a, g) => new {a, g}
      ).Join(
        lengthMatches,
        a => a.a.a.c.ClassesPilingLengthId,
        l => l.Parent,
        (a, l) => new SpecPilingDim {
          ClassesPilingPricingId = a.a.a.p.Id,
          ClassesPilingGradeId = a.g.Id,
          ClassesPilingLengthId = l.Id,
          MinH3Dib = a.a.a.c.MinH3Dib,
          MinH3Dob = a.a.a.c.MinH3Dob,
          MinTopDib = a.a.a.c.MinTopDib,
          MinTopDob = a.a.a.c.MinTopDob,
          InternalCopyId = a.a.a.c.Id
        }
      );

      // Left join then keeping only ex == null selects rows whose pricing match has no new pricing
      // shadow; the key is a nullable int so a row with no pricing match gets null. Those rows are
      // then kept only if their grade match is a new grade shadow.
      var combo2 = ohOne._One8CsvHandler.Get<SpecPilingDim>().GroupJoin(
        urPricing,
        c => pricingMatches.FirstOrDefault(p => p.Parent == c.ClassesPilingPricingId)?.Number,
        lj => (int?)lj.Parent,
        (c, gj) => new {c, gj}
      ).SelectMany(
        a => a.gj.DefaultIfEmpty(),
        (a, ex) => new {a, ex}
      ).Where(
        a => a.ex == null
      ).Join(
        pricingMatches,
        a => a.a.c.ClassesPilingPricingId,
        p => p.Parent,
        (a, p) => new {a, p}
      ).Join(
        gradeMatches,
        a => a.a.a.c.ClassesPilingGradeId,
        g => g.Parent,
        (a, g) => new {a, g}
      ).Join(
        urGrade,
        a => a.g.Number,
        f => f.Parent,
        (a, f) => new {a, f}
      ).Join(
        lengthMatches,
        a => a.a.a.a.a.c.ClassesPilingLengthId,
        l => l.Parent,
        (a, l) => new SpecPilingDim {
          ClassesPilingPricingId = a.a.a.p.Id,
          ClassesPilingGradeId = a.a.g.Id,
          ClassesPilingLengthId = l.Id,
          MinH3Dib = a.a.a.a.a.c.MinH3Dib,
          MinH3Dob = a.a.a.a.a.c.MinH3Dob,
          MinTopDib = a.a.a.a.a.c.MinTopDib,
          MinTopDob = a.a.a.a.a.c.MinTopDob,
          InternalCopyId = a.a.a.a.a.c.Id
        }
      );

      // Neither left join below is filtered afterwards, so they drop no rows; the rows kept are
      // those whose length match Number is among the new length shadows.
      var combo3 = ohOne._One8CsvHandler.Get<SpecPilingDim>().GroupJoin(
        urPricing,
        c => c.ClassesPilingPricingId,
        lj1 => lj1.Parent,
        (c, gj1) => new {c, gj1}
      ).SelectMany(
        a => a.gj1.DefaultIfEmpty(),
        (a, ex1) => new {a, ex1}
      ).GroupJoin(
        urGrade,
        a => a.a.c.ClassesPilingGradeId,
        lj2 => lj2.Parent,
        (a, gj2) => new {a, gj2}
      ).SelectMany(
        a => a.gj2.DefaultIfEmpty(),
        (a, ex2) => new {a, ex2}
      ).Join(
        pricingMatches,
        a => a.a.a.a.c.ClassesPilingPricingId,
        p => p.Parent,
        (a, p) => new {a, p}
      ).Join(
        gradeMatches,
        a => a.a.a.a.a.c.ClassesPilingGradeId,
        g => g.Parent,
        (a, g) => new {a, g}
      ).Join(
        lengthMatches,
        a => a.a.a.a.a.a.c.ClassesPilingLengthId,
        l => l.Parent,
        (a, l) => new {a, l}
      ).Join(
        urLength,
        a => a.l.Number,
        f => f.Parent,
        (a, f) => new SpecPilingDim {
          ClassesPilingPricingId = a.a.a.p.Id,
          ClassesPilingGradeId = a.a.g.Id,
          ClassesPilingLengthId = a.l.Id,
          MinH3Dib = a.a.a.a.a.a.a.c.MinH3Dib,
          MinH3Dob = a.a.a.a.a.a.a.c.MinH3Dob,
          MinTopDib = a.a.a.a.a.a.a.c.MinTopDib,
          MinTopDob = a.a.a.a.a.a.a.c.MinTopDob,
          InternalCopyId = a.a.a.a.a.a.a.c.Id
        }
      );

      // Count() runs the whole deferred query; when combo1 is empty, combo2 is used alone.
      var int1 = combo1 != null && combo1.Count() > 0 ? combo1.Union(combo2) : combo2;
      // ToList runs the combined query once more to give the final list.
      return (int1 != null && int1.Count() > 0 ? int1.Union(combo3) : combo3).ToList();
    }
  }
}
