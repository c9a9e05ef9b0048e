/*
 * Rebuilds normality rules for the shadows that getDifferences returns, moving each rule from its
 * exported shadow to the folder's shadow of the same name. The result holds only the rows that
 * survive both inner joins.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;
    using DbAccess;
    using Db_Two2;
    using JetBrains.Annotations;

    public class TwoOhRulesNormality : BaseDataShadowed<RulesNormality>
    {
        [CanBeNull]
        protected override List<RulesNormality> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) { return null; }

            var childrens = getDifferences(ohOne, id_ImporterStatus);

            if (!(childrens?.Count > 0)) { return new List<RulesNormality>(); }

            var shadows = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);

            // The first join keeps rules whose ShadowId is in childrens, and the second matches
            // the exported shadow's Name to a folder shadow: a rule on exported shadow 8 named X
            // gets the Id of the folder's shadow named X. A rule with no name match is dropped,
            // and two folder shadows sharing one name yield two rules.
            var retVal = ohOne._One8CsvHandler.Get<RulesNormality>()
                .Join(childrens,
                    c => c.ShadowId,
                    d => d.Id,
                    (c, d) => new { c, d })
                .Join(shadows,
                    a => a.d.Name,
                    s => s.Name,
                    (a, s) => new RulesNormality
                    {
                        ShadowId = s.Id,

                        // ---------
                        SpcsAbrv = a.c.SpcsAbrv,
                        NormLow = a.c.NormLow,
                        NormHigh = a.c.NormHigh,
                        AgeClass = a.c.AgeClass,
                        Result = a.c.Result,

                        // ---------
                        InternalCopyId = a.c.Id,
                    })
                .ToList();

            return retVal;
        }
    }
}
