/*
 * Rebuilds CLASSES LOG SORT rows. Each row is kept only when its ShadowId is in the differences
 * list, is moved to the same-named folder shadow, and gets its grade id through the Abbrev remap.
 * The remapped list then goes to OhOneClassesLogSort.GetUpgradedGrowthSorts, and any rows it
 * returns are appended after it.
 */
using Common;
using Db_Two2;
using Db_Two2Csv;
using DbAccess;
using System.Collections.Generic;
using System.Linq;
using XferImportPrivira;

/// <summary>Handles CLASSES LOG SORT, remapping each row to its new shadow and
/// to its GroupSpeciesSortGrade; upgraded growth sorts are appended to the
/// result.</summary>
namespace XferImportSa22
{ public class TwoOhClassesLogSort :
   BaseDataShadowed<ClassesLogSort>
  { protected override List<ClassesLogSort> get
     (DbHandler ohOne, int id_ImporterStatus)
    { if (!prep(ohOne, id_ImporterStatus)) return null;

      List<IdName> idNames = getDifferences(ohOne, id_ImporterStatus);
      // A null or empty differences list ends here with an empty list, whereas a failed prep
      // returns null.
      if (!(idNames?.Count > 0)) return new List<ClassesLogSort>();

      IQueryable<Shadow> q2shadows = ohOne._One8Handler.ReadFoldered<Shadow
       >(_folderId);

      // Links map an old grade id (Parent) to the new one (Id).
      List<IdLink> gsgCodes = getGenericRemaps<GroupSpeciesSortGrade
       >(ohOne, x => x.Abbrev);

      // Rows with no grade link are kept with a null grade id. A row repeats when its shadow name
      // or grade id matches more than one entry.
      List<ClassesLogSort> sorts =
       (from a in ohOne._One8CsvHandler.Get<ClassesLogSort>()
       join differentIDs in idNames on a.ShadowId equals differentIDs.Id
       join s in q2shadows on differentIDs.Name equals s.Name
       join grp_lj in gsgCodes on a.ZZv2d4_GroupSpeciesSortGradeId equals
        grp_lj.Parent into grp_gj
       from grp in grp_gj.DefaultIfEmpty()
       select new ClassesLogSort
       { ZZv2d4_GroupSpeciesSortGradeId = grp?.Id
       , ShadowId = s.Id
       , Abbreviation = a.Abbreviation
       , Cords = a.Cords
       , CordType = a.CordType
       , Description = a.Description
       , InputCode = a.InputCode
       , KnotsPerFoot = a.KnotsPerFoot
       , LbsPerCcf = a.LbsPerCcf
       , MarketingCategory = a.MarketingCategory
       , MaximumButtDiameter = a.MaximumButtDiameter
       , MaximumDiameter = a.MaximumDiameter
       , MaximumKnotSizePerInch = a.MaximumKnotSizePerInch
       , MinimumBDFTPerLog = a.MinimumBDFTPerLog
       , MinimumDiameter = a.MinimumDiameter
       , MinimumLength = a.MinimumLength
       , MinimumRingsPerInch = a.MinimumRingsPerInch
       , PercentSurfaceClear = a.PercentSurfaceClear
       , ProductRecoveryMinimum = a.ProductRecoveryMinimum
       , SlopeOfGrain = a.SlopeOfGrain
       , InternalCopyId = a.Id }).ToList();

      // The growth-sort step is given rows that already carry the new shadow and grade ids.
      List<ClassesLogSort> upgraded =
       OhOneClassesLogSort.GetUpgradedGrowthSorts(sorts);
      // A null or empty result leaves the list unchanged.
      if (upgraded?.Count > 0) sorts.AddRange(upgraded);

      return sorts; } } }
