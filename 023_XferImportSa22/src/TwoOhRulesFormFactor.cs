/*
 * Builds RulesFormFactor records for the changed rows. CSV rows matched to differences on ShadowId
 * are joined by name to shadows in _folderId, then by species abbreviation to form-factor groups.
 * Each result carries the shadow Id, the group Id and the row's A and B values.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
namespace XferImportSa22 {
  public class TwoOhRulesFormFactor : BaseDataShadowed<RulesFormFactor> {
    protected override List<RulesFormFactor> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
      // A failed prep returns null, while null or empty differences lead to an empty list.
      if (!prep(ohOne, id_ImporterStatus)) { return null; }
      var differences = getDifferences(ohOne, id_ImporterStatus);
      if (!(differences?.Count > 0)) { return new List<RulesFormFactor>(); }
      var shadows = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);
      // A rule's SpcsAbrv must equal a group's Abbrev, or the rule is dropped from the result.
      var groupSpecieses = ohOne._One8Handler.ReadFoldered<GroupSpeciesFormFactor>(_folderId);
      return ohOne._One8CsvHandler.Get<RulesFormFactor>()
                     .Join(differences, c => c.ShadowId, d => d.Id,
                           (c, d) => new { c, d })
                     .Join(shadows, a=>a.d.Name,s=>s.Name,
                                          (a,s)=> new {a, s})
                     .Join(groupSpecieses, a => a.a.c.SpcsAbrv, grp => grp.Abbrev,
                           (a, grp) => new RulesFormFactor {
                             ShadowId = a.s.Id,
                             GroupSpeciesFormFactorId = grp.Id,
                             Description = a.a.c.Description,
                             SpcsAbrv = a.a.c.SpcsAbrv,
                             Avalue = a.a.c.Avalue,
                             Bvalue = a.a.c.Bvalue,
                             InternalCopyId = a.a.c.Id
                           }
                           ).ToList();
                           
    }
  }
}
