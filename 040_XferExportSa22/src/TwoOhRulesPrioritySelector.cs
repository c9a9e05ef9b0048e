/*
 * Builds shadow links for priority-selector rules. It takes the distinct shadow ids used by
 * priority rules and joins them to rule shadows on RulesPrioritySelectorShadowId. It keeps only
 * shadows in the session's folder and maps each one to an IdLink of shadow id and project id.
 */
using System.Linq;

using DbDrivers;
using ObneBex;
using DbAccess;
using Common;
using Db_Two2;

namespace XferExportSa22
{
    public class TwoOhRulesPrioritySelector : BaseRuleShadowed<RulesPrioritySelector>
    {
        protected override IQueryable<IdLink> getShadows(DbHandler ohOne)
        {
            One8Handler one8 = ohOne._One8Handler;
            var psIdsUsed = one8.PriorityRules.QueryRead().Select(x => x.ShadowId).Distinct();

            var ssr_data = one8.RuleShadows.QueryRead();
            var smr_data = psIdsUsed.Join(ssr_data,
                x => x,
                ssr => ssr.RulesPrioritySelectorShadowId,
                (x, ssr) => new { x, ssr })
                .Where(joined => joined.ssr.CompanyFolderId == _folderId);

            // A missing shadow id or project id is written as 0.
            return smr_data.Select(joined => new IdLink() { Id = joined.ssr.RulesPrioritySelectorShadowId ?? 0, Parent = joined.ssr.DataProjectMainId ?? 0 });
        }
    }
}
