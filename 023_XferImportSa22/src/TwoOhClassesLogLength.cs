/*
 * Rebuilds CLASSES LOG LENGTH rows through the same difference and shadow-name joins, with no
 * grade remap. getMatches pairs CSV rows with rows already stored under the mapped shadow.
 */
using Common;
using Db_Two2;
using DbAccess;
using System.Collections.Generic;
using System.Linq;

/// <summary>Handles CLASSES LOG LENGTH, remapping each row to its new
/// shadow.</summary>
namespace XferImportSa22
{ public class TwoOhClassesLogLength : BaseDataShadowed<ClassesLogLength>
  { protected override List<ClassesLogLength> get
     (DbHandler ohOne, int id_ImporterStatus)
    { if (!prep(ohOne, id_ImporterStatus)) return null;

      List<IdName> idNames = getDifferences(ohOne, id_ImporterStatus);
      if (!(idNames?.Count > 0)) return new List<ClassesLogLength>();

      IQueryable<Shadow> q2shadows = ohOne._One8Handler.ReadFoldered<Shadow
       >(_folderId);

      return (from a in ohOne._One8CsvHandler.Get<ClassesLogLength>()
       join differentIDs in idNames on a.ShadowId equals differentIDs.Id
       join s in q2shadows on differentIDs.Name equals s.Name
       select new ClassesLogLength
       { ShadowId = s.Id
       , Length = a.Length
       , Lower = a.Lower
       , Upper = a.Upper
       , InternalCopyId = a.Id }).ToList(); }

    /// <summary>
    /// Pairs CSV rows with stored rows whose ShadowId is the mapped new shadow and whose Lower and
    /// Upper are equal, with nulls compared as the type's default; Length is ignored. Example: CSV
    /// row 7 (shadow 3, Lower 10, Upper null), link 3 to 40, and stored row 55 (shadow 40, 10,
    /// null) give Id 55, Parent 7, Number 3.
    /// </summary>
    public static List<IdLink> getMatches
     (DbHandler ohOne, List<IdLink> shadowmaps) =>
      (from csv in ohOne._One8CsvHandler.Get<ClassesLogLength>()
        join sh in shadowmaps on csv.ShadowId equals sh.Parent
        join bef in ohOne._One8Handler.ReadAll<ClassesLogLength>() on new
         { SH = sh.Id, LO = csv.Lower.GetValueOrDefault(), UP = csv.Upper
         .GetValueOrDefault(), } equals new
         { SH = bef.ShadowId, LO = bef.Lower.GetValueOrDefault(), UP = bef
         .Upper.GetValueOrDefault(), }
        select new IdLink
        { Id = bef.Id, Parent = csv.Id, Number = csv.ShadowId }).ToList(); } }
