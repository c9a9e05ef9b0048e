/*
 * Builds import lists of pole top specs and pole pricing classes from CSV rows, with their foreign
 * keys rewritten to the ids of mapped shadows, species combos and already stored rows. The pricing
 * importer keeps CSV rows whose shadow is in the difference set and whose every reference is
 * mapped. Its static getMatches links CSV pricing rows to stored rows with the same remapped keys.
 * The top-spec importer uses those links, grade links and newly pulled shadows to pick its rows.
 * Both get methods return null when prep fails and an empty list when there is nothing to import.
 */
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using Common;
using DbAccess;

namespace XferImportSa22
{
  public class TwoOhSpecPoleTop : BaseImportSa20<SpecPoleTop>
  {
    protected override List<SpecPoleTop> get(DbHandler ohOne, int id_ImporterStatus)
    {
      if (!prep(ohOne, id_ImporterStatus))
      {
        return null;
      }

      var sm = getMappedShadows(ohOne);
      var newPricingShadows = pullNewShadows<ClassesPolePricing>(sm, ohOne);
      // A null list makes the lifted comparison false, so hasNP is true only for a non-empty list.
      bool hasNP = newPricingShadows?.Count > 0;
      var newGradeShadows = pullNewShadows<ClassesPoleGrade>(sm, ohOne);
      bool hasNG = newGradeShadows?.Count > 0;
      if(!hasNP && !hasNG)
      {
        // This returns an empty list rather than null, so callers can tell "nothing new" apart
        // from a failed prep.
        return new List<SpecPoleTop>();
      }

      var pcm = getMappedSpeciesCombos(ohOne);

      var match = TwoOhClassesPolePricing.getMatches(ohOne, sm, pcm);
      var gradeMatches = TwoOhClassesPoleGrade.getMatches(ohOne, sm);

      // These are top specs whose matched pricing row's original CSV shadow (carried in Number) is
      // among the new pricing shadows; the grade is only remapped, not required to be new.
      var fN = from c in ohOne._One8CsvHandler.Get<SpecPoleTop>() join p in match
               on c.ClassesPolePricingId equals p.Parent
               join p2 in newPricingShadows on p.Number equals p2.Parent
               join g in gradeMatches on c.ClassesPoleGradeId equals g.Parent
               select new SpecPoleTop
               {
                 // The CSV ids are swapped for ids of stored pricing and grade rows, while
                 // InternalCopyId keeps the CSV row id.
                 ClassesPolePricingId = p.Id,
                 ClassesPoleGradeId = g.Id,
                 MinTopDib = c.MinTopDib,
                 MinTopDob = c.MinTopDob,
                 InternalCopyId = c.Id
               };

      // Top specs whose pricing shadow has no entry among the new pricing shadows (left join kept only
      // where null), but whose grade maps to a newly pulled grade shadow.
      var fD = from c in ohOne._One8CsvHandler.Get<SpecPoleTop>() join p in match
               on c.ClassesPolePricingId equals p.Parent
               join pn in newPricingShadows on p.Number equals pn.Parent
               into x
               from ppl2 in x.DefaultIfEmpty()
               where ppl2 == null
               join gL in gradeMatches on c.ClassesPoleGradeId equals gL.Parent
               join gr in newGradeShadows on gL.Number equals gr.Parent
               select new SpecPoleTop
               {
                 ClassesPolePricingId = p.Id,
                 ClassesPoleGradeId = gL.Id,
                 MinTopDib = c.MinTopDib,
                 MinTopDob = c.MinTopDob,
                 InternalCopyId = c.Id
               };

      // Count() runs the fN query once just to test emptiness, and Union then appends the fD rows.
      var o = (fN != null && fN.Count()>0) ? fN.Union(fD) : fD;
      
      return o.ToList();
    }

  }

  public class TwoOhClassesPolePricing : BaseDataShadowed<ClassesPolePricing>
  {

    protected override List<ClassesPolePricing> get(DbHandler ohOne, int id_ImporterStatus)
    {
      if( !prep(ohOne, id_ImporterStatus) )
      {
        return null;
      }

      var di = getDifferences(ohOne, id_ImporterStatus);
      // This is false for both a null and an empty difference list.
      if(!(di?.Count >0))
      {
        return new List<ClassesPolePricing>();
      }

      // Shadows in this folder are joined by Name below, so each difference is replaced by the
      // stored shadow that has the same name.
      var shs = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId)
         .AsEnumerable();

      var scm = getMappedShadows(ohOne);
      var pcm = getMappedSpeciesCombos(ohOne);

      // This is all inner joins, so a CSV row is dropped if any of its grade, length or species
      // combo references is unmapped.
      var fD = from c in ohOne._One8CsvHandler.Get<ClassesPolePricing>() join d in di
               on c.ShadowId equals d.Id
               join s in shs on d.Name equals s.Name
               join gr in scm on c.UnlinkedPoleGradeShadowId equals gr.Parent
               join ln in scm on c.UnlinkedPoleLengthShadowId equals ln.Parent
               join pcl in pcm on c.SpecSpeciesComboId equals pcl.Parent
               select new ClassesPolePricing
               {
                 ShadowId = s.Id,
                 SpecSpeciesComboId = pcl.Id,
                 UnlinkedPoleLengthShadowId = ln.Id,
                 UnlinkedPoleGradeShadowId = gr.Id,
                 InternalCopyId = c.Id
               };

      return fD.ToList();
    }

    /// <summary>
    /// Returns the ids of the existing ClassesPolePricings that match the ones from the csvs
    /// </summary>
    public static List<IdLink> getMatches(DbHandler ohOne, List<IdLink> shadowmaps, List<IdLink> speciescombomaps)
    {
      // Anonymous types compare by value, so a stored row matches only when all four remapped ids
      // are equal.
      var fD = from csv in ohOne._One8CsvHandler.Get<ClassesPolePricing>()
               join sh in shadowmaps on csv.ShadowId equals sh.Parent
               join ng in shadowmaps on csv.UnlinkedPoleGradeShadowId equals ng.Parent
               join nl in shadowmaps on csv.UnlinkedPoleLengthShadowId equals nl.Parent
               join ns in speciescombomaps on csv.SpecSpeciesComboId equals ns.Parent

               join bef in ohOne._One8Handler.ReadAll<ClassesPolePricing>()
               on new { a = sh.Id, b = ng.Id, c = nl.Id, d = ns.Id }
               equals new { a = bef.ShadowId, b = bef.UnlinkedPoleGradeShadowId, c = bef.UnlinkedPoleLengthShadowId, d = bef.SpecSpeciesComboId }

               select new IdLink
               {
                 Id = bef.Id,
                 Parent = csv.Id,
                 Number = csv.ShadowId
               };

      return fD.ToList();
    }

  }
}
