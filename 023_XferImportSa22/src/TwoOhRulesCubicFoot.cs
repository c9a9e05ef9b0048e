/*
 * Builds RulesCubicFoot records for changed rows by mapping each CSV row's ShadowId through its
 * difference's name to a shadow in _folderId. It returns null when prep fails and an empty list
 * when there are no differences.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
namespace XferImportSa22 {
  public class TwoOhRulesCubicFoot : BaseDataShadowed<RulesCubicFoot> {
    protected override List<RulesCubicFoot> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
      if (!prep(ohOne, id_ImporterStatus)) { return null; }
      var differences = getDifferences(ohOne, id_ImporterStatus);
      if (!(differences?.Count > 0)) { return new List<RulesCubicFoot>(); }
      // Shadows are looked up by the difference's Name, not by its Id, so the CSV's ShadowId is
      // translated into the Id of the shadow stored under _folderId.
      var shadows = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);
      // A CSV row whose ShadowId has no difference, or whose difference name has no shadow, is
      // left out of the list.
      return ohOne._One8CsvHandler.Get<RulesCubicFoot>()
                     .Join(differences, c => c.ShadowId, d => d.Id,
                           (c, d) => new { c, d })
                     .Join(shadows, a=>a.d.Name,s=>s.Name,
                                          (a,s)=> new {a, s})
                     .Select(a => new RulesCubicFoot {
                             ShadowId = a.s.Id,
                             CubicVolumeFormula = a.a.c.CubicVolumeFormula,
                             InputCode = a.a.c.InputCode,
                             LongLogButtLogRule = a.a.c.LongLogButtLogRule,
                             LongLogLengthDistribution = a.a.c.LongLogLengthDistribution,
                             LongLogLengthLimit = a.a.c.LongLogLengthLimit,
                             LongLogTaperRule = a.a.c.LongLogTaperRule,
                             Reference = a.a.c.Reference,
                             RuleName = a.a.c.RuleName,
                             InternalCopyId = a.a.c.Id
                           }
                           ).ToList();
                           
    }
  }
}
