/*
 * Selects log price rows for export: with no project it defers to getFolderSets, otherwise it
 * keeps prices whose pricing and length both come from shadows tied to the project directly or
 * through one of its stands.
 */
using Db_Two2;
using ObneBex;
using System.Collections.Generic;
using System.Linq;

namespace XferExportSa22
{
    public partial class TwoOhPricesLog : BaseExportSa20<PricesLog>
    {
        // ROUTINE - Return an initialized enumeration of log price rows.
        // As for pole prices, spcifications are shared across several projects.
        protected override IEnumerable<PricesLog> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            if (_projectId == null)
                return getFolderSets(ohOne, id_ImporterStatus);
            else
                return getProjectSets(ohOne, id_ImporterStatus);
        }

        private List<PricesLog> getProjectSets(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            One8Handler repos = ohOne._One8Handler;

            // Get the queries for all the shadow sets for this project.
            var dsQ = repos.DataShadows.QueryRead().Where(d
                => d.DataStandMainId != null && d.DataStandMain.DataProjectMainId == _projectId ||
                d.DataProjectMainId == _projectId);

            // Several shadow rows can point at the same spec, so ids are deduplicated and fetched
            // here, and the final Contains filters then use fixed id lists.
            var pricingIds = repos.LogPriceSpecs.QueryRead()
                .Join(dsQ, p => p.ShadowId, dp => dp.ClassesLogPricingShadowId, (p, dp) => p.Id).Distinct().ToList();
            var lengthIds = repos.LogLengths.QueryRead()
                .Join(dsQ, l => l.ShadowId, dl => dl.ClassesLogLengthShadowId, (l, dl) => l.Id).Distinct().ToList();

            // A price needs both its pricing id and its length id in the lists, so an empty list
            // yields no rows.
            return repos.LogPrices.QueryRead()
                .Where(src => pricingIds.Contains(src.ClassesLogPricingId)
                    && lengthIds.Contains(src.ClassesLogLengthId))
                .ToList();
        }
    }
}
