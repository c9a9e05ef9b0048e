/*
 * Keeps only CSV rows whose ShadowId is in the differences list, then rebuilds each one against
 * the folder shadow whose Name matches that entry's name. Its GroupSpeciesSortGrade id is swapped
 * through the Abbrev-based remap. Returns null when prep fails but an empty list when there are no
 * differences.
 */
using Common;
using Db_Two2;
using Db_Two2Csv;
using DbAccess;
using System.Collections.Generic;
using System.Linq;

/// <summary>Handles CLASSES LOG GRADE, remapping each row to its new shadow
/// and to its GroupSpeciesSortGrade.</summary>
namespace XferImportSa22
{ public class TwoOhClassesLogGrade : BaseDataShadowed<ClassesLogGrade>
  { protected override List<ClassesLogGrade> get
     (DbHandler ohOne, int id_ImporterStatus)
    { if (!prep(ohOne, id_ImporterStatus)) return null;

      List<IdName> idNames = getDifferences(ohOne, id_ImporterStatus);
      // The test is true for both a null and an empty differences list, so either case skips the
      // shadow and remap reads.
      if (!(idNames?.Count > 0)) return new List<ClassesLogGrade>();

      IQueryable<Shadow> q2shadows = ohOne._One8Handler.ReadFoldered<Shadow
       >(_folderId);

      // Each link's Parent is compared with the CSV row's old grade id, and its Id becomes the new
      // one.
      List<IdLink> gsgCodes = getGenericRemaps<GroupSpeciesSortGrade
       >(ohOne, x => x.Abbrev);

      // The inner joins drop rows with no listed shadow id or no same-named folder shadow. They
      // repeat a row when a name matches several shadows. The left join keeps rows with no grade
      // link, leaving the grade id null.
      return (from a in ohOne._One8CsvHandler.Get<ClassesLogGrade>()
       join differentIDs in idNames on a.ShadowId equals differentIDs.Id
       join s in q2shadows on differentIDs.Name equals s.Name
       join grp_lj in gsgCodes on a.ZZv2d4_GroupSpeciesSortGradeId equals
        grp_lj.Parent into grp_gj
       from grp in grp_gj.DefaultIfEmpty()
       select new ClassesLogGrade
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
       , InternalCopyId = a.Id }).ToList(); } } }
