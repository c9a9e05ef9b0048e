/*
 * Builds stand-header summaries for a comma-separated list of stand ids in @id_list and turns each
 * result row into a ReadStandHeader. There is a SQL Server and a SQLite version of each query, and
 * the parent reader's Mechanism picks between them. The headers queries collapse the selected
 * stands into one row per project using min/max and distinct-count columns. The epilog queries
 * return rows per stand, with fixed counts in place of the aggregates. Both query pairs emit the
 * same 41 columns in the same order, because parseRow reads them by position.
 */
using Common;
using DbDrivers;
using DTOs;
using System;
using System.Data.Common;
using System.Linq;
using static DbDrivers.SqlReader<DTOs.ReadStandHeader>;

namespace ObneBex
{
    /// <summary>
    /// Relies on the parent SpeedReader for both its connection and its choice of SQL dialect.
    /// </summary>
    public class SpeedHeaderReader : SqlReader<ReadStandHeader>
    {
        /// <summary>
        /// Set once in the constructor; supplies the Connection and the Mechanism read by the
        /// SQL-choosing properties.
        /// </summary>
        SpeedReader _parent;

        public SpeedHeaderReader(SpeedReader parent, DbBase connect) : base(connect)
        {
            _parent = parent;
        }

        /// <summary>
        /// Returns the parent's connection, so the SQLite temp table _Ids is created and then read
        /// on that one connection.
        /// </summary>
        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        internal const string sql_headers_ms = @"
select distinct s.DataProjectMainId
	, max(proj.ProjectName)
    , min(s.Township), max(s.Township), min(s.Range), max(s.Range), min(s.Section), max(s.Section)
    , min(s.StandName), max(s.StandName), min(s.TractName), max(s.TractName)
	, count(distinct s.State), max(s.State), count(distinct s.County), max(s.County)
	, count(distinct s.DateOfStandData), max(s.DateOfStandData)
    , count(distinct s.EditedDate), max(s.EditedDate)
    , count(distinct s.GrownDate), max(s.GrownDate)
	, max(ac.acres), count(distinct p.Id), sum(t.TreeCount)
	, sum(case when t.IsCountTree = 0 then t.TreeCount else 0 end)
	, max(spc.Name), max(sorts.Name), max(grades.Name)
	, max(prices.Name), max(Costs.Name), max(poles.Name), max(pilings.Name)
    , max(hauling.Name), max(lthsdias.Name)
    , count(distinct prices.Name), count(distinct Costs.Name), count(distinct poles.Name), count(distinct pilings.Name)
    , count(distinct hauling.Name), count(distinct lthsdias.Name)
from DataStandMain s
inner join DataProjectMain proj on proj.Id = s.DataProjectMainId
LEFT OUTER JOIN (
    SELECT stand.Id AS sid, plot.Id AS id
    FROM DataStandMain stand
    INNER JOIN DataPlotMain plot ON stand.Id = plot.DataStandMainId
    INNER JOIN DataTreeMain tree ON (tree.DataPlotMainId = plot.Id) AND (tree.PlotFactorInput <> '00') 
    INNER JOIN (SELECT * FROM STRING_SPLIT(@id_list, ',')) ids ON stand.Id = ids.value
    GROUP BY stand.id, plot.Id
) p ON p.sid = s.Id
left outer join DataTreeMain t on t.DataPlotMainId = p.Id
left outer join ShadowSetForData ssd on ssd.DataStandMainId = s.Id
left outer join Shadow spc		on spc.Id		= ssd.ClassesTreeSpeciesShadowId
left outer join Shadow sorts	on sorts.Id		= ssd.ClassesLogSortShadowId
left outer join Shadow grades	on grades.Id	= ssd.ClassesLogGradeShadowId
left outer join Shadow prices	on prices.Id	= ssd.ClassesLogPricingShadowId
left outer join Shadow costs	on costs.Id		= ssd.ClassesCostCoreShadowId
left outer join Shadow poles	on poles.Id		= ssd.ClassesPolePricingShadowId
left outer join Shadow pilings	on pilings.Id	= ssd.ClassesPilingPricingShadowId
left outer join Shadow hauling	on hauling.Id	= ssd.ClassesHaulingCostShadowId
left outer join Shadow lthsdias	on lthsdias.Id	= ssd.ClassesLogLengthShadowId
inner join (
	SELECT * FROM STRING_SPLIT(@id_list, ',')
) ids on ids.value = s.Id
inner join (
	SELECT i_s.DataProjectMainId as pid, sum(i_s.GrossGeographicAcres) as acres
	FROM DataStandMain i_s
	INNER JOIN (select * FROM STRING_SPLIT(@id_list, ',')) i_ids ON i_ids.value = i_s.id
	group by i_s.DataProjectMainId
) ac on ac.pid = s.DataProjectMainId
group by s.DataProjectMainId
";
        internal const string sql_headers_lite = @"
    -- EXAMPLE INPUT = '9, 10, 11, 12, 13, 56, 57, 58, 59';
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
    
SELECT DISTINCT s.DataProjectMainId
    , MAX(proj.ProjectName)
    , min(s.Township), max(s.Township), min(s.Range), max(s.Range), min(s.Section), max(s.Section)
    , MIN(s.StandName), MAX(s.StandName), MIN(s.TractName), MAX(s.TractName)
    , COUNT(DISTINCT s.State), MAX(s.State), COUNT(DISTINCT s.County), MAX(s.County)
    , count(distinct s.DateOfStandData), max(s.DateOfStandData)
    , count(distinct s.EditedDate), max(s.EditedDate)
    , count(distinct s.GrownDate), max(s.GrownDate)
    , max(ac.acres), count(distinct p.Id), sum(t.TreeCount)
    , sum(case when t.IsCountTree = 0 then t.TreeCount else 0 end)
    , max(spc.Name), max(sorts.Name), max(grades.Name)
    , max(prices.Name), max(Costs.Name), max(poles.Name), max(pilings.Name)
    , max(hauling.Name), max(lthsdias.name)
    , count(distinct prices.Name), count(distinct Costs.Name), count(distinct poles.Name), count(distinct pilings.Name)
    , count(distinct hauling.Name), count (distinct lthsdias.name)
FROM DataStandMain s
INNER JOIN DataProjectMain proj ON proj.Id = s.DataProjectMainId
LEFT OUTER JOIN (
    SELECT stand.Id AS sid, plot.Id AS id
    FROM DataStandMain stand
    INNER JOIN DataPlotMain plot ON stand.Id = plot.DataStandMainId
    INNER JOIN DataTreeMain tree ON (tree.DataPlotMainId = plot.Id) AND (tree.PlotFactorInput <> '00') 
    INNER JOIN _Ids ids ON stand.Id = ids.csv
    GROUP BY stand.id, plot.Id
) p ON p.sid = s.Id
LEFT OUTER JOIN DataTreeMain t ON t.DataPlotMainId = p.Id
INNER JOIN _Ids ids ON s.Id = ids.csv
left outer join ShadowSetForData ssd on ssd.DataStandMainId = s.Id
left outer join Shadow spc	on spc.Id	= ssd.ClassesTreeSpeciesShadowId
left outer join Shadow sorts	on sorts.Id	= ssd.ClassesLogSortShadowId
left outer join Shadow grades	on grades.Id	= ssd.ClassesLogGradeShadowId
left outer join Shadow prices	on prices.Id	= ssd.ClassesLogPricingShadowId
left outer join Shadow costs	on costs.Id	= ssd.ClassesCostCoreShadowId
left outer join Shadow poles	on poles.Id	= ssd.ClassesPolePricingShadowId
left outer join Shadow pilings	on pilings.Id	= ssd.ClassesPilingPricingShadowId
left outer join Shadow hauling	on hauling.Id	= ssd.ClassesHaulingCostShadowId
left outer join Shadow lthsdias	on lthsdias.Id	= ssd.ClassesLogLengthShadowId
INNER JOIN (
    SELECT i_s.DataProjectMainId as pid, sum(i_s.GrossGeographicAcres) as acres
    FROM DataStandMain i_s
    INNER JOIN _Ids ids ON I_s.Id = ids.csv
    group by i_s.DataProjectMainId
) ac on ac.pid = s.DataProjectMainId
group by s.DataProjectMainId;
";
        /// <summary>
        /// Returns the SQL Server text for every Mechanism except EF6_SQLITE, which gets the
        /// version built on the _Ids temp table.
        /// </summary>
        public string sql_headers
        {
            get
            {
                if (_parent.Mechanism != Common.DbMechanism.EF6_SQLITE) return sql_headers_ms;
                else return sql_headers_lite;
            }
        }

        /// <summary>
        /// Selects each stand's own values with no aggregation. Each location and name field
        /// appears twice, so parseRow sees equal min and max values and shows a single value. The
        /// literal 1 before State, County and each date makes parseRow keep those values as they
        /// are. Plot, tree and table counts are 0. Shadow names come through a left-joined
        /// subquery, so a stand without a ShadowSetForData row still appears, with null table
        /// names.
        /// </summary>
        internal const string sql_epilog_ms = @"
select distinct s.DataProjectMainId, proj.ProjectName
    , s.Township, s.Township, s.Range, s.Range, s.Section, s.Section
	, s.StandName, s.StandName, s.TractName, s.TractName
	, 1, s.State, 1, s.County
	, 1, s.DateOfStandData
    , 1, s.EditedDate
	, 1, s.GrownDate
	, s.GrossGeographicAcres, 0, 0, 0
	, tbls.species, tbls.sorts, tbls.grades, tbls.prices, tbls.costs
    , tbls.poles, tbls.pilings, tbls.hauling, tbls.lthsdias
    , 0, 0, 0, 0, 0, 0
from DataStandMain s
inner join DataProjectMain proj on proj.Id = s.DataProjectMainId
left outer join DataPlotMain p on p.DataStandMainId = s.Id
left outer join DataTreeMain t on t.DataPlotMainId = p.Id
inner join (
	SELECT * FROM STRING_SPLIT(@id_list, ',')
) ids on ids.value = s.Id
left outer join (
	select distinct st.Id, spc.Name as species, sorts.Name as sorts, grades.Name as grades
		, prices.Name as prices, Costs.Name as costs, poles.Name as poles, pilings.Name as pilings
        , hauling.Name as hauling, lthsdias.Name as lthsdias
	from DataStandMain st
	inner join ShadowSetForData ssd on ssd.DataStandMainId = st.Id
	left outer join Shadow spc		on spc.Id		= ssd.ClassesTreeSpeciesShadowId
	left outer join Shadow sorts	on sorts.Id		= ssd.ClassesLogSortShadowId
	left outer join Shadow grades	on grades.Id	= ssd.ClassesLogGradeShadowId
	left outer join Shadow prices	on prices.Id	= ssd.ClassesLogPricingShadowId
	left outer join Shadow costs	on costs.Id		= ssd.ClassesCostCoreShadowId
	left outer join Shadow poles	on poles.Id		= ssd.ClassesPolePricingShadowId
	left outer join Shadow pilings	on pilings.Id	= ssd.ClassesPilingPricingShadowId
	left outer join Shadow hauling	on hauling.Id	= ssd.ClassesHaulingCostShadowId
    left outer join Shadow lthsdias	on lthsdias.Id	= ssd.ClassesLogLengthShadowId
	inner join (
		SELECT * FROM STRING_SPLIT(@id_list, ',')
	) ids on ids.value = st.Id
) tbls on tbls.Id = s.Id
";
        /// <summary>
        /// Uses the same comma-splitting preamble as the SQLite headers query, then the same column
        /// layout as the SQL Server epilog, filtered by _Ids instead of STRING_SPLIT.
        /// </summary>
        internal const string sql_epilog_lite = @"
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

select distinct s.DataProjectMainId
    , proj.ProjectName
    , s.Township, s.Township, s.Range, s.Range, s.Section, s.Section
	, s.StandName, s.StandName, s.TractName, s.TractName
	, 1, s.State, 1, s.County
	, 1, s.DateOfStandData, 1, s.EditedDate, 1, s.GrownDate
	, s.GrossGeographicAcres, 0, 0
    , 0
	, tbls.species, tbls.sorts, tbls.grades, tbls.prices, tbls.costs
    , tbls.poles, tbls.pilings, tbls.hauling, tbls.lthsdias
    , 0, 0, 0, 0, 0, 0
from DataStandMain s
inner join DataProjectMain proj on proj.Id = s.DataProjectMainId
left outer join DataPlotMain p on p.DataStandMainId = s.Id
left outer join DataTreeMain t on t.DataPlotMainId = p.Id
INNER JOIN _Ids ids ON s.Id = ids.csv
left outer join (
	select distinct st.Id, spc.Name as species, sorts.Name as sorts, grades.Name as grades
		, prices.Name as prices, Costs.Name as costs, poles.Name as poles, pilings.Name as pilings
        , hauling.Name as hauling, lthsdias.Name as lthsdias
	from DataStandMain st
	inner join ShadowSetForData ssd on ssd.DataStandMainId = st.Id
	left outer join Shadow spc		on spc.Id		= ssd.ClassesTreeSpeciesShadowId
	left outer join Shadow sorts	on sorts.Id		= ssd.ClassesLogSortShadowId
	left outer join Shadow grades	on grades.Id	= ssd.ClassesLogGradeShadowId
	left outer join Shadow prices	on prices.Id	= ssd.ClassesLogPricingShadowId
	left outer join Shadow costs	on costs.Id		= ssd.ClassesCostCoreShadowId
	left outer join Shadow poles	on poles.Id		= ssd.ClassesPolePricingShadowId
	left outer join Shadow pilings	on pilings.Id	= ssd.ClassesPilingPricingShadowId
	left outer join Shadow hauling	on hauling.Id	= ssd.ClassesHaulingCostShadowId
    left outer join Shadow lthsdias	on lthsdias.Id	= ssd.ClassesLogLengthShadowId
    INNER JOIN _Ids ids ON st.Id = ids.csv
) tbls on tbls.Id = s.Id
";
        /// <summary>
        /// Chosen the same way as sql_headers: only EF6_SQLITE gets the SQLite text.
        /// </summary>
        public string sql_epilog
        {
            get
            {
                if (_parent.Mechanism != Common.DbMechanism.EF6_SQLITE) return sql_epilog_ms;
                else return sql_epilog_lite;
            }
        }

        /// <summary>
        /// ii walks the 41 columns in query order, so adding, removing or reordering a column in
        /// any of the four queries shifts every later read.
        /// </summary>
        protected override ReadStandHeader parseRow(DbDataReader row, int rownumber)
        {
            ReadStandHeader ot = new ReadStandHeader();
            int ii = 0;
            // The project id is read only to move ii past the first column.
            int nproj = row.safeGetInt_zi(ii++);
            ot.ProjectName = row.safeGetString(ii++);
            string t1 = row.safeGetString(ii++);
            string t2 = row.safeGetString(ii++);
            string r1 = row.safeGetString(ii++);
            string r2 = row.safeGetString(ii++);
            string s1 = row.safeGetString(ii++);
            string s2 = row.safeGetString(ii++);
            string sn1 = row.safeGetString(ii++);
            string sn2 = row.safeGetString(ii++);
            string tn1 = row.safeGetString(ii++);
            string tn2 = row.safeGetString(ii++);

            // A null t1 makes the comparison null rather than false, so the field stays null.
            // Equal values give t1. Township min "5N" and max "6N" give "5N : 6N".
            ot.Township = t1?.Equals(t2) == false ? t1 + " : " + t2 : t1;
            ot.Range = r1?.Equals(r2) == false ? r1 + " : " + r2 : r1;
            ot.Section = s1?.Equals(s2) == false ? s1 + " : " + s2 : s1;
            ot.StandName = sn1?.Equals(sn2) == false ? sn1 + " : " + sn2 : sn1;
            ot.TractName = tn1?.Equals(tn2) == false ? tn1 + " : " + tn2 : tn1;

            // Each value comes as a COUNT(DISTINCT) followed by a MAX. COUNT ignores nulls, so 0
            // means every row was null.
            int nuniq_state = row.safeGetInt_zi(ii++);
            string ustate = row.safeGetString(ii++);
            int nuniq_county = row.safeGetInt_zi(ii++);
            string ucounty = row.safeGetString(ii++);
            // Two or more distinct states give "**", exactly one gives that state, and zero (all
            // null) gives "".
            ot.State = nuniq_state >= 2 ? "**" : ustate ?? "";
            ot.County = nuniq_county >= 2 ? "**" : ucounty ?? "";

            // Each date arrives as a distinct count followed by its maximum.
            int nCruiseDate = row.safeGetInt_zi(ii++);
            DateTime tCruiseDate = row.safeGetDateTime_zi(ii++);
            int nModifiedDate = row.safeGetInt_zi(ii++);
            DateTime tModifiedDate = row.safeGetDateTime_zi(ii++);
            int nGrownDate = row.safeGetInt_zi(ii++);
            DateTime tGrownDate = row.safeGetDateTime_zi(ii++);

            // A date is kept only when exactly one distinct value exists. A count of 0 or of 2 or
            // more yields null.
            ot.CruiseDate = nCruiseDate == 1 ? tCruiseDate : (DateTime?)null;
            ot.ModifiedDate = nModifiedDate == 1 ? tModifiedDate : (DateTime?)null;
            ot.GrownDate = nGrownDate == 1 ? tGrownDate : (DateTime?)null;
            // Formatted as two-digit month and four-digit year; any count other than 1 shows "**".
            ot.GrownDateStar = nGrownDate == 1 ? tGrownDate.ToString("MM/yyyy") : "**";

            // In the headers queries this is the per-project acreage sum; in the epilog queries it
            // is the stand's own GrossGeographicAcres.
            ot.Acres = row.safeGetDouble(ii++);
            ot.nPlots = row.safeGetInt_zi(ii++);
            ot.nTrees = row.safeGetInt_zi(ii++);
            ot.nMeasuredTrees = row.safeGetInt_zi(ii++);
            // Count trees are all trees minus measured trees (IsCountTree = 0). 50 trees with 30
            // measured give 20.
            ot.nCountTrees = ot.nTrees - ot.nMeasuredTrees;

            // Species, sorts and grades are taken as returned, with no "**" rule, unlike the six
            // tables read after them.
            ot.SpeciesTable = row.safeGetString(ii++);
            ot.SortsTable = row.safeGetString(ii++);
            ot.GradesTable = row.safeGetString(ii++);
            string t_pr = row.safeGetString(ii++);
            string t_co = row.safeGetString(ii++);
            string t_po = row.safeGetString(ii++);
            string t_pi = row.safeGetString(ii++);
            string t_ht = row.safeGetString(ii++);
            string t_ld = row.safeGetString(ii++);

            // The distinct-table counts come in the same order as the six table names just read.
            int nprices = row.safeGetInt_zi(ii++);
            int ncosts = row.safeGetInt_zi(ii++);
            int npoles = row.safeGetInt_zi(ii++);
            int npilings = row.safeGetInt_zi(ii++);
            int hauling = row.safeGetInt_zi(ii++);
            int lthsdias = row.safeGetInt_zi(ii++);

            // A table name becomes "**" only when the stand names range over more than one value
            // and the query reported more than one distinct table. The epilog queries return 0 for
            // these counts, so their rows always keep the plain name.
            ot.PricesTable = sn1?.Equals(sn2) == false && nprices > 1 ? "**" : t_pr;
            ot.CostsTable = sn1?.Equals(sn2) == false && ncosts > 1 ? "**" : t_co;
            ot.PolePricesTable = sn1?.Equals(sn2) == false && npoles > 1 ? "**" : t_po;
            ot.PilingPricesTable = sn1?.Equals(sn2) == false && npilings > 1 ? "**" : t_pi;
            ot.HaulingTable = sn1?.Equals(sn2) == false && hauling > 1 ? "**" : t_ht;
            ot.LthsAndDiasTable = sn1?.Equals(sn2) == false && lthsdias > 1 ? "**" : t_ld;

            return ot;
        }
    }
}
