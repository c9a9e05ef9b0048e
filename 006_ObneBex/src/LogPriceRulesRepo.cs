/*
 * Reads log-pricing rules, their prices and related tables through the shared context, which is
 * cast to SuperAceDb. LoadSpecs picks the rules of a pricing table that fit one species, and
 * LoadPrices reuses its ids to fetch matching prices. The raw SQL methods share one pattern: they
 * build a SqlParameter, convert it with the SuperAce22 connector, and run the query through _one8
 * outside a transaction, mapping each row to a string, IdName or IdNumber.
 */
using Db_Two2;
using System.Collections.Generic;
using System.Linq;
using Common;
using System.Data.Entity;
using System.Data.SqlClient;
using DbDrivers;

namespace ObneBex
{
    public class LogPriceRulesRepo : ObneBex.Repository<ClassesLogPricing>
    {
        public LogPriceRulesRepo(One8Handler one8)
            : base(one8)
        {

        }

        public IList<ClassesLogPricing> LoadSpecs(int ShadowId, int? StaticsSpeciesId)
        {
            // A left outer join keeps rules whose combo has no species mapping, with null spid and
            // SpcsAbrv. A combo mapped to two species yields the rule twice.
            var specids =
                from p in ((SuperAceDb)_context).ClassesLogPricings
                join grp in ((SuperAceDb)_context).MapSpeciesComboes on p.SpecSpeciesComboId equals grp.SpecSpeciesComboId
                into g
                from grp in g.DefaultIfEmpty()
                select new
                {
                    p,
                    spid = (grp == null) ? (int?)null : (int?)grp.StaticsSpeciesId,
                    SpcsAbrv = (grp == null) ? null : grp.StaticsSpecy.SpcsAbrv
                };

            // Keeps the rules of the pricing table that name the requested species or name no
            // species. It orders them descending by species abbreviation, then sort group, grade
            // group and diameter limits. AsNoTracking leaves the returned entities unattached to
            // the context.
            var results = specids
                .AsNoTracking()                
                .Where(x => x.p.ShadowId == ShadowId && (x.spid == StaticsSpeciesId || x.spid == null))
                .OrderByDescending(x => x.SpcsAbrv)
                .ThenByDescending(x => x.p.SortCodeGroup)
                .ThenByDescending(x => x.p.GradeCodeGroup)
                .ThenByDescending(x => x.p.MinimumDiameter)
                .ThenByDescending(x => x.p.MaximumDiameter)
                .ThenByDescending(x => x.p.MaximumButt)
                .Select(x => x.p);

            return results.ToList();
        }

        /// <summary>
        /// Prices, with their length classes and rules, of the rules LoadSpecs gives, in the length classes
        /// of the given length table.
        /// </summary>
        public IList<PricesLog> LoadPrices(int ShadowId, int? StaticsSpeciesId, int? LogLengthShadowId)
        {
            // The ids are loaded first, and Contains turns them into an IN list in the second
            // query. Both length classes and rules are eagerly included with each price.
            var specids = LoadSpecs(ShadowId, StaticsSpeciesId).Select(x => x.Id).ToList();
            return ((SuperAceDb)_context).PricesLogs.AsNoTracking().Include(x => x.ClassesLogLength).Include(x => x.ClassesLogPricing)
                .Where(x => specids.Contains(x.ClassesLogPricingId) && x.ClassesLogLength.ShadowId == LogLengthShadowId).ToList();
        }

        /// <summary>
        /// The species the rules of a pricing table name, once each; null stands for rules that
        /// name no species (any species).
        /// </summary>
        public List<int?> LoadStaticSpids(int ShadowId)
        {
            // The same left join as LoadSpecs, reduced to distinct species ids.
            return (from p in ((SuperAceDb)_context).ClassesLogPricings.Where(x => x.ShadowId == ShadowId)
                    join grp in ((SuperAceDb)_context).MapSpeciesComboes on p.SpecSpeciesComboId equals grp.SpecSpeciesComboId
                    into g
                    from grp in g.DefaultIfEmpty()
                    select grp == null ? (int?)null : (int?)grp.StaticsSpeciesId).Distinct().ToList();
        }

        public IList<ClassesLogPricing> GetPrices(int LogPricingShadowId, int? LogLengthShadowId)
        {
            var query = (from p in ((SuperAceDb)_context).ClassesLogPricings.Where(x => x.ShadowId == LogPricingShadowId)
                         select new
                         {
                             children = p.PricesLogs.Where(q => (q.ClassesLogLength.ShadowId == LogLengthShadowId) && (q.ClassesLogPricing.ShadowId == LogPricingShadowId)),
                             parent = p
                         }).ToList();
            return query.Select(x => x.parent).ToList();

        }

        public PricesLog GetPrice(int ShadowId, int StaticsSpeciesId, string sortcode, string gradecode,
            float TopDib, float ButtDib, float Length)
        { 
            return null;
        }

        public List<int> GetPricingShadowIds()
        {
            // The inner join keeps only pricing tables that have at least one price row. Distinct
            // returns each table's id once.
            var q =  ((SuperAceDb)_context).PricesLogs.Join(((SuperAceDb)_context).ClassesLogPricings, p => p.ClassesLogPricingId, c => c.Id,
                (p, c) => c.ShadowId);
            if (q == null)
                return null;
            var q2 = q.Distinct();
            if (q2 == null)
                return null;

            return q2.ToList();
        }

        public List<string> GetDependentPricingTables(int LengthShadowId)
        {
            // Lists the names of pricing tables that have prices in the given length table, each
            // name once, sorted by name.
            string sql = @"
SELECT DISTINCT sh.Name
FROM ClassesLogPricing clp
INNER JOIN Shadow sh ON sh.Id = clp.ShadowId
INNER JOIN PricesLog pl ON clp.Id = pl.ClassesLogPricingId
INNER JOIN ClassesLogLength cll ON cll.Id = pl.ClassesLogLengthId
WHERE cll.ShadowId = @LengthShadowId
ORDER BY sh.name
";
            var p1 = new SqlParameter("@LengthShadowId", LengthShadowId);
            var pram = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(p1);
            return _one8.ExecuteSqlQueryNonTransactional<string>(sql, pram);


        }

        public List<IdName> GetUsablePricingTables(int PricingShadowId)
        {
            // Lists the id and name of each length table whose classes carry prices of the given
            // pricing table, sorted by name.
            const string sql = @"
SELECT DISTINCT sh.Id, sh.Name
FROM ClassesLogLength cll
INNER JOIN Shadow sh ON sh.Id = cll.ShadowId
INNER JOIN PricesLog pl ON cll.Id = pl.ClassesLogLengthId
INNER JOIN ClassesLogPricing clp ON clp.Id = pl.ClassesLogPricingId
WHERE clp.ShadowId = @PricingShadowId
ORDER BY sh.name
";
            var p1 = new SqlParameter("@PricingShadowId", PricingShadowId);
            var pram = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(p1);
            return _one8.ExecuteSqlQueryNonTransactional<IdName>(sql, pram);
        }

        public List<IdNumber> GetPricingStandOverrides(int ProjectId)
        {
            // For each stand of the project that sets a pricing table, returns the stand id as Id
            // and the pricing table's id as Number.
            const string sql = @"
SELECT DISTINCT st.Id AS Id, ssd.ClassesLogPricingShadowId AS Number
FROM ShadowSetForData ssd
INNER JOIN DataStandMain st ON st.Id = ssd.DataStandMainId
WHERE 
    (st.DataProjectMainId = @ProjectId) 
    AND (ssd.ClassesLogPricingShadowId IS NOT NULL);
";
            var p1 = new SqlParameter("@ProjectId", ProjectId);
            var pram = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(p1);
            return _one8.ExecuteSqlQueryNonTransactional<IdNumber>(sql, pram);
        }
    }
}
