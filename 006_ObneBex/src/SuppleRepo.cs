/*
 * Reads supplementary data rows by shadow and title. The ReadExtended overloads keep, for each
 * shadow and code under a named title, only the rows at that pair's lowest category. The wood-type
 * read adds to each row a comma list of the species whose wood-type code matches that row.
 */
using Common;
using DbDrivers;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Db_Two2;

namespace ObneBex
{
    public class SuppleRepo : Repository<SupplementaryData>
    {
        public SuppleRepo(One8Handler one8) : base(one8) { }

        public List<SupplementaryData> ReadExtended(int ShadowId, string TitleName)
        {
            // The inner query finds the lowest Category per ShadowId and Code under the title, and
            // the join keeps only rows at that category. Example: code 7 in categories 2 and 5
            // keeps just the category 2 row, and two rows that are both in category 2 both stay.
            // The outer title filter is needed because the join alone would also match rows of
            // other titles that share the shadow, code and category.
            var sql = @"
select *
from SupplementaryData sd
inner join (
    select isd.ShadowId, isd.Code, Min(isd.Category) as cat
    from SupplementaryData isd
    inner join SupplementaryTitle tit on tit.Id = isd.TitleId
    where tit.Name = @TitleName
    group by isd.ShadowId, isd.Code
) grp on (grp.ShadowId = sd.ShadowId) and (grp.Code = sd.Code) and (grp.cat = sd.Category)
where sd.ShadowId = @ShadowId
and sd.TitleId in (select ost.Id from SupplementaryTitle ost where ost.Name = @TitleName)
";
            var inTitle = new SqlParameter("@TitleName", System.Data.SqlDbType.VarChar);
            inTitle.Value = TitleName;
            var inShadowId = new SqlParameter("@ShadowId", System.Data.SqlDbType.Int);
            inShadowId.Value = ShadowId;
            var sp = new SqlParameter[] { inTitle, inShadowId };
            var connected_parameters = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(sp);
            return ((SuperAceDb)_context).SupplementaryDatas.SqlQuery(sql, connected_parameters).ToList();
        }

        public List<SupplementaryData> ReadExtended(string TitleName)
        {
            // Makes the same selection as the overload above but across every shadow, so the
            // lowest category is found for each ShadowId and Code pair.
            var sql = @"
select *
from SupplementaryData sd
inner join (
    select isd.ShadowId, isd.Code, Min(isd.Category) as cat
    from SupplementaryData isd
    inner join SupplementaryTitle tit on tit.Id = isd.TitleId
    where tit.Name = @TitleName
    group by isd.ShadowId, isd.Code
) grp on (grp.ShadowId = sd.ShadowId) and (grp.Code = sd.Code) and (grp.cat = sd.Category)
where sd.TitleId in (select ost.Id from SupplementaryTitle ost where ost.Name = @TitleName)
";
            var inTitle = new SqlParameter("@TitleName", System.Data.SqlDbType.VarChar);
            inTitle.Value = TitleName;
            var sp = new SqlParameter[] { inTitle };
            var connected_parameters = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(sp);
            return ((SuperAceDb)_context).SupplementaryDatas.SqlQuery(sql, connected_parameters).ToList();
        }

        /// <summary>
        /// Works in two steps: a LINQ query loads the shadow's rows under the WOODTYPE title, then
        /// a raw query lists species abbreviations for each data row Id, and the two results are
        /// matched by Id.
        /// </summary>
        public List<DTOs.FormsSuppleDataRecord> ShadowGetWoodTypeRecords(int ShadowId)
        {
            var tSupplementaryData = getSet<SupplementaryData>();
            var tSupplementaryTitle = _one8.Context.SupplementaryTitles;

            var dataRows = (from d in tSupplementaryData
                            join t in tSupplementaryTitle on d.TitleId equals t.Id
                            where d.ShadowId == ShadowId && t.Name == SuppleTitles.WOODTYPE.ToString()
                            orderby d.TitleId, d.Order, d.Code
                            select new DTOs.FormsSuppleDataRecord
                            {
                                data = d
                            })?.ToList();

            // For each wood-type row of the shadow, collects the abbreviations of species whose
            // WoodtypeCode equals the row's Code, reached through the project shadow sets.
            // DISTINCT keeps each abbreviation once per row even when several projects link it.
            // SQL Server uses STRING_AGG and SQLite uses GROUP_CONCAT.
            var sql_sql = @"
SELECT Id, STRING_AGG(SpcsAbrv, ',') AS 'Name'
FROM (
    SELECT DISTINCT d.Id, spcs.SpcsAbrv FROM DataprojectMain p
    INNER JOIN ShadowSetForData sd ON p.Id = sd.DataprojectMainId
    INNER JOIN ShadowSetForSupples ss ON p.Id = ss.DataprojectMainId
    INNER JOIN ClassesTreeSpecies spcs ON sd.ClassesTreeSpeciesShadowId = spcs.ShadowId
    INNER JOIN SupplementaryData d ON ss.SuppleWoodtypeShadowid = d.ShadowId
    WHERE (d.Code = spcs.WoodtypeCode) AND (d.ShadowId = @ShadowId)
) x
GROUP BY Id
;
";
            var sql_lite = @"
SELECT Id, GROUP_CONCAT(SpcsAbrv, ',') AS 'Name'
FROM (
    SELECT DISTINCT d.Id, spcs.SpcsAbrv FROM DataprojectMain p
    INNER JOIN ShadowSetForData sd ON p.Id = sd.DataprojectMainId
    INNER JOIN ShadowSetForSupples ss ON p.Id = ss.DataprojectMainId
    INNER JOIN ClassesTreeSpecies spcs ON sd.ClassesTreeSpeciesShadowId = spcs.ShadowId
    INNER JOIN SupplementaryData d ON ss.SuppleWoodtypeShadowid = d.ShadowId
    WHERE (d.Code = spcs.WoodtypeCode) AND (d.ShadowId = @ShadowId)
)
GROUP BY Id
;
";
            string sql = (ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22) == DbMechanism.EF6_SQLITE ? sql_lite : sql_sql);

            var inShadowId = new SqlParameter("@ShadowId", ShadowId);

            // change user parameters to provider-specific types
            DbParameter[] connected_parameters = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(inShadowId);

            // Have to use non-transactional because trying to cast DTO as table entity in transaction
            var namesQuery = _one8.ExecuteSqlQueryNonTransactional<IdName>(sql, connected_parameters);

            foreach (var item in dataRows)
            {
                // A row with no matching species gets null in WoodTypeSpeciesIncluded.
                var name_item = namesQuery.FirstOrDefault(x => x.Id == item.data.Id);
                item.WoodTypeSpeciesIncluded = name_item?.Name;
            }

            return dataRows;
        }

        public List<DTOs.FormsSuppleDataRecord> ShadowGetSuppleRecords(int ShadowId)
        {
            // Unlike the wood-type read, this covers every title of the shadow, in the same
            // TitleId, Order, Code order.
            var dataRows = (from d in getSet<SupplementaryData>()
                            where d.ShadowId == ShadowId
                            orderby d.TitleId, d.Order, d.Code
                            select new DTOs.FormsSuppleDataRecord
                            {
                                data = d
                            })?.ToList();

            return dataRows;
        }

    }  // ends class SuppleRepo
}
