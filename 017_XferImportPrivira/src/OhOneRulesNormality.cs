using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
    /// <summary>
    /// Imports the legacy normality table (TNORMALX) into each shadow named by its table name: each
    /// source row, a stocking band of one species, gives one rule per ten-year age class (0 for
    /// 1-10 up to 9 for 91+). A shadow that already holds rules is skipped.
    /// </summary>
    class OhOneRulesNormality : XferImporter<RulesNormality> {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => ohOne._FlipHandler.T_NormalX.Count();

        protected override Func<RulesNormality, string> getTrackingPredicate() => x => x.ShadowId + ":" + x.SpcsAbrv + ":" + x.NormLow + ":" + x.AgeClass;

        protected override List<RulesNormality> copy(DbHandler ohOne, int id_ImporterStatus) => copyShadowed<RulesNormality>(ohOne, id_ImporterStatus);

        protected override List<RulesNormality> get(DbHandler ohOne, int id_ImporterStatus) {
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!folder_id.HasValue) return null;
            var done = ohOne._One8Handler.NormalityRules.ReadAll().Select(x => x.ShadowId).Distinct().ToList();
            return (from t in ohOne._FlipHandler.T_NormalX.ReadAll().ToList()
                    join s in ohOne._One8Handler.Shadows.Read(folder_id.Value) on t.Table_Name equals s.Name
                    where !done.Contains(s.Id)
                    from a in new[] { t.Norm01_10, t.Norm11_20, t.Norm21_30, t.Norm31_40, t.Norm41_50, t.Norm51_60, t.Norm61_70, t.Norm71_80, t.Norm81_90, t.Norm91Plus }.Select((r, i) => (r, i))
                    select new RulesNormality {
                        ShadowId = s.Id, SpcsAbrv = t.Species, NormLow = (int?)t.StkPctLow, NormHigh = (int?)t.StkPctHigh, AgeClass = a.i, Result = a.r
                    }).ToList();
        }
    }
}
