/*
 * Totals GrossGeographicAcres by land class for a comma-separated list of stand ids. Each
 * NtnsCategory/NtnsSubCode group gets a category and description from SupplementaryData.
 * DefaultSql uses the SQL Server text unless the parent's Mechanism is EF6_SQLITE, which selects
 * the SQLite batch. Both return four columns in the order parseRow reads them, over the parent
 * SpeedReader's connection.
 */
using Common;
using DTOs;
using System.Data.Common;

namespace ObneBex
{
    public class SpeedNtnsAcreageReader : DbDrivers.SqlReader<ReadNtns>
    {
        private SpeedReader _parent;
        /// <summary>
        /// NtnsCategory '' maps to TIMBERLAND, 'NT' to NON-FOREST and any other value to
        /// NON-STOCKED TIMBERLAND. Acreage is summed first in the derived table grp, which is
        /// right-joined to the lookup rows, so every group survives even when no lookup matches. In
        /// that case MIN(...) is NULL and the label falls back to the subcode, so 'X1' becomes
        /// 'X1-UNKNOWN'.
        /// </summary>
        internal const string sql_ntns_ms = @"
-- DECLARE @id_list varchar(max) = '14,15,16,17,18'
select
     case grp.NtnsCategory 
		when '' then 'TIMBERLAND'
		when 'NT' THEN 'NON-FOREST' 
		ELSE 'NON-STOCKED TIMBERLAND' 
	END as Ntns
	, CASE  WHEN NtnsSubCode = '' THEN '' ELSE 
		CASE  
		WHEN min(cat.Category) is null 
		THEN grp.NtnsSubCode + '-UNKNOWN'
		ELSE min(cat.Category) + '-' + min(cat.Description) END 
	  END AS  categ
	, CASE  WHEN NtnsSubCode = '' THEN '' ELSE 
		CASE  
		WHEN min(r.Description) is null 
		THEN grp.NtnsSubCode + '-UNKNOWN'
		ELSE min(r.Description) END 
	  END AS  Description
	, grp.acreage

from SupplementaryData cat 
inner join SupplementaryData r on r.category = cat.Category 
inner join ShadowSetForSupples p_ss on p_ss.SuppleCategoryShadowId = cat.ShadowId
inner join DataProjectMain p on p.ShadowSetForSupplesId = p_ss.Id
right join (
	select s.NtnsCategory, s.NtnsSubCode, round(sum(s.GrossGeographicAcres),2) as acreage
	from DataStandMain s
	inner join (
		SELECT * FROM STRING_SPLIT(@id_list, ',')
	) ids on ids.value = s.Id
	-- where s.DataProjectMainId = 11
	group by s.NtnsCategory, s.NtnsSubCode
) grp on (grp.NtnsSubCode = r.Code) -- or (r.Code is null)
  and ((r.ShadowId = p_ss.SuppleNonStockedShadowId) or (r.ShadowId = p_ss.SuppleNonTimberedShadowId))
  and ((cat.TitleId = 11) and (r.TitleId != 11))

group by grp.NtnsCategory, grp.NtnsSubCode, grp.acreage
order by ntns desc, categ, NtnsSubCode
";
        internal const string sql_ntns_lite = @"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _Ids;
CREATE TEMP TABLE IF NOT EXISTS _Ids (csv INTEGER);

WITH split(word, str, hascomma) AS (
    VALUES('', @id_list, 1)
    UNION ALL SELECT
    SUBSTR(str, 0, 
        CASE WHEN INSTR(str, ',')
        THEN INSTR(str, ',')
        ELSE LENGTH(str)+1 end),
    LTRIM(SUBSTR(str, INSTR(str, ',')), ','),
    INSTR(str, ',')
    FROM split
    WHERE hascomma
)
-- SELECT trim(word) FROM split WHERE word != '';
INSERT OR REPLACE INTO _Ids (csv)
    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';

select 
      case s.NtnsCategory 
      when '' THEN 'TIMBERLAND'
      when 'NT' THEN 'NON-FOREST' 
      else 'NON-STOCKED TIMBERLAND' END as Ntns
    , case WHEN s.NtnsCategory = '' THEN ''
      ELSE CASE WHEN (cat_nt.Category is null) and (cat_ns.Category is null)
        THEN s.NtnsSubCode || '-UNKNOWN' ELSE
            CASE when (cat_nt.Category is not null) 
            then cat_nt.Category || '-' || cat_nt.Description 
            else cat_ns.Category || '-' || cat_ns.Description 
            end 
        END 
      END as cat
    , case when s.NtnsSubCode = '' THEN ''
      ELSE CASE WHEN (cat_nt.Category is null) and (cat_ns.Category is null) 
          THEN  s.NtnsSubCode || '-UNKNOWN' 
          ELSE CASE WHEN (nt.Description is not null) THEN nt.Description ELSE ns.Description END 
          END
      END as desc
    , round(sum(s.GrossGeographicAcres),2)
from DataProjectMain p 
inner join DataStandMain s on p.id = s.DataProjectMainId
inner join ShadowSetForSupples p_ss on p_ss.Id = p.ShadowSetForSupplesId
left join SupplementaryData nt on nt.id = s.NonTimberedId
left join SupplementaryData ns on ns.id = s.NonStockedId
left join SupplementaryData cat_nt 
    on (nt.Category = cat_nt.Category) and (cat_nt.code is null) and (cat_nt.ShadowId = p_ss.SuppleCategoryShadowId)
left join SupplementaryData cat_ns 
    on (ns.Category = cat_ns.Category) and (cat_ns.code is null) and (cat_ns.ShadowId = p_ss.SuppleCategoryShadowId)
INNER JOIN _Ids ids ON s.Id = ids.csv
-- where p.id = 43
group by s.NtnsCategory, s.NtnsSubCode
order by cat_nt.id, nt.id;

";
        public SpeedNtnsAcreageReader(SpeedReader parent, DbDrivers.DbBase connect) : base(connect)
        {
            _parent = parent;
        }

        protected override System.Data.Common.DbConnection getConnection()
        {
            return _parent.Connection;
        }

        /// <summary>
        /// Any mechanism other than EF6_SQLITE gets the SQL Server text.
        /// </summary>
        public string DefaultSql { get { if (_parent.Mechanism != DbMechanism.EF6_SQLITE) {
                    return sql_ntns_ms;
                }
                return sql_ntns_lite; } }
        /// <summary>
        /// Reads by position: 0 is the land class, 1 the category, 2 the description and 3 the
        /// rounded acreage.
        /// </summary>
        protected override ReadNtns parseRow(DbDataReader row, int rownumber)
        {
            return new ReadNtns()
            {
                LandClass = row.safeGetString(0),
                Category = row.safeGetString(1),
                Description = row.safeGetString(2),
                Acres = row.safeGetDouble_zi(3)
            };
        }
    }
}
