/*
 * Builds RulesBoardFoot records for the rows that getDifferences reports, returning null when prep
 * fails and an empty list when there are no differences. CSV rows are inner-joined to the
 * differences on ShadowId and then to the shadows in _folderId by name. No group-species join
 * follows, so only these two matches decide which rows are kept.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
namespace XferImportSa22 {
  public class TwoOhRulesBoardFoot : BaseDataShadowed<RulesBoardFoot> {
    protected override List<RulesBoardFoot> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
      if (!prep(ohOne, id_ImporterStatus)) { return null; }
      var differences = getDifferences(ohOne, id_ImporterStatus);
      if (!(differences?.Count > 0)) { return new List<RulesBoardFoot>(); }
      var shadows = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);
      // The Select copies the board-foot fields unchanged and only swaps ShadowId for the Id of
      // the shadow found by name; for example, difference name X resolves to shadow Id 12.
      return ohOne._One8CsvHandler.Get<RulesBoardFoot>()
                     .Join(differences, c => c.ShadowId, d => d.Id,
                           (c, d) => new { c, d })
                     .Join(shadows, a=>a.d.Name,s=>s.Name,
                                          (a,s)=> new {a, s})
                     .Select(a => new RulesBoardFoot {
                             ShadowId = a.s.Id,
                             Diameter = a.a.c.Diameter,
                             Equation = a.a.c.Equation,
                             InputCode = a.a.c.InputCode,
                             Name = a.a.c.Name,
                             ReferenceBook = a.a.c.ReferenceBook,
                             SplitLogLength = a.a.c.SplitLogLength,
                             SplitLogRule = a.a.c.SplitLogRule,
                             Taper = a.a.c.Taper,
                             VolumeTable = a.a.c.VolumeTable,
                             InternalCopyId = a.a.c.Id
                           }
                           ).ToList();
                           
    }
  }
}
