/*
 * Builds RulesASubO records for the rows that getDifferences reports. CSV rows are inner-joined to
 * those differences on ShadowId, then to the shadows read from _folderId by name, then to
 * GroupSpeciesASubO by species abbreviation. A row lacking a match at any step is dropped, and
 * duplicate keys give one result per pairing.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
namespace XferImportSa22 {
  public class TwoOhRulesASubO : BaseDataShadowed<RulesASubO> {
    protected override List<RulesASubO> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
      if (!prep(ohOne, id_ImporterStatus)) { return null; }
      var differences = getDifferences(ohOne, id_ImporterStatus);
      // The lifted comparison is false for a null list, so a null or empty differences list
      // returns an empty list rather than null.
      if (!(differences?.Count > 0)) { return new List<RulesASubO>(); }
      var shadows = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);
      var groupSpecieses = ohOne._One8Handler.ReadFoldered<GroupSpeciesASubO>(_folderId);
      // Example: a CSV row with ShadowId 5 meets difference 5 named X, and shadow X has Id 12, so
      // the result holds ShadowId 12 and keeps the row's own Id as InternalCopyId.
      return ohOne._One8CsvHandler.Get<RulesASubO>()
                     .Join(differences, c => c.ShadowId, d => d.Id,
                           (c, d) => new { c, d })
                     .Join(shadows, a=>a.d.Name,s=>s.Name,
                                          (a,s)=> new {a, s})
                     .Join(groupSpecieses, a => a.a.c.SpcsAbrv, grp => grp.Abbrev,
                           (a, grp) => new RulesASubO {
                             ShadowId = a.s.Id,
                             GroupSpeciesASubOId = grp.Id,
                             Avalue = a.a.c.Avalue,
                             Bvalue = a.a.c.Bvalue,
                             Cvalue = a.a.c.Cvalue,
                             Description = a.a.c.Description,
                             MaxAge = a.a.c.MaxAge,
                             MinAge = a.a.c.MinAge,
                             SpcsAbrv = a.a.c.SpcsAbrv,
                             InternalCopyId = a.a.c.Id
                           }
                           ).ToList();
                           
    }
  }
}
