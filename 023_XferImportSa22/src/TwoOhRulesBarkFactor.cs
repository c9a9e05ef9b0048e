/*
 * Builds RulesBarkFactor records for the changed rows. CSV rows whose ShadowId matches a
 * difference are joined to the shadow with the same name in _folderId, then to a bark-factor
 * species group by abbreviation. Each result has the shadow's Id, the group's Id and the CSV row's
 * intercept and slope.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
namespace XferImportSa22 {
  public class TwoOhRulesBarkFactor : BaseDataShadowed<RulesBarkFactor> {
    protected override List<RulesBarkFactor> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
      // A failed prep returns null, which callers can tell apart from the empty list returned when
      // there are no differences.
      if (!prep(ohOne, id_ImporterStatus)) { return null; }
      var differences = getDifferences(ohOne, id_ImporterStatus);
      if (!(differences?.Count > 0)) { return new List<RulesBarkFactor>(); }
      var shadows = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);
      // Rules are matched to these groups by SpcsAbrv against Abbrev, and a rule whose
      // abbreviation has no group is left out.
      var groupSpecieses = ohOne._One8Handler.ReadFoldered<GroupSpeciesBarkFactor>(_folderId);
      return ohOne._One8CsvHandler.Get<RulesBarkFactor>()
                     .Join(differences, c => c.ShadowId, d => d.Id,
                           (c, d) => new { c, d })
                     .Join(shadows, a=>a.d.Name,s=>s.Name,
                                          (a,s)=> new {a, s})
                     .Join(groupSpecieses, a => a.a.c.SpcsAbrv, grp => grp.Abbrev,
                           (a, grp) => new RulesBarkFactor {
                             ShadowId = a.s.Id,
                             GroupSpeciesBarkFactorId = grp.Id,
                             Description = a.a.c.Description,
                             SpcsAbrv = a.a.c.SpcsAbrv,
                             Intercept = a.a.c.Intercept,
                             Slope = a.a.c.Slope,
                             InternalCopyId = a.a.c.Id
                           }
                           ).ToList();
                           
    }
  }
}
