/*
 * Builds RulesPrioritySelector records for the changed rows by re-pointing each CSV row's ShadowId
 * to the shadow in _folderId whose name matches its difference. It returns null when prep fails
 * and an empty list when there are no differences.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
namespace XferImportSa22 {
  public class TwoOhRulesPrioritySelector : BaseDataShadowed<RulesPrioritySelector> {
    protected override List<RulesPrioritySelector> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
      if (!prep(ohOne, id_ImporterStatus)) { return null; }
      var differences = getDifferences(ohOne, id_ImporterStatus);
      if (!(differences?.Count > 0)) { return new List<RulesPrioritySelector>(); }
      var shadows = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);
      // Because these are inner joins, if two shadows share the name X, one CSV row yields two
      // records, one per shadow Id.
      return ohOne._One8CsvHandler.Get<RulesPrioritySelector>()
                     .Join(differences, c => c.ShadowId, d => d.Id,
                           (c, d) => new { c, d })
                     .Join(shadows, a=>a.d.Name,s=>s.Name,
                                          (a,s)=> new {a, s})
                     .Select(a => new RulesPrioritySelector {
                             ShadowId = a.s.Id,
                             Item = a.a.c.Item,
                             Minimum = a.a.c.Minimum,
                             Priority = a.a.c.Priority,
                             InternalCopyId = a.a.c.Id
                           }
                           ).ToList();
                           
    }
  }
}
