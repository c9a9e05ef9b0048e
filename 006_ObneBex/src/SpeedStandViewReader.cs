/*
 * Reads summary rows for forest stands: each stand's project, location, non-timbered or
 * non-stocked code, a count of plots that have tree records, and the names of thirteen lookup
 * tables the stand uses. Each lookup name comes from the stand's own shadow set when one is set
 * and otherwise from its project's, and a flag per lookup records which source won. The SQL comes
 * in SQL Server and SQLite forms, either for a list of stand ids or for one whole project, and two
 * properties pick the form from the parent's database mechanism. parseRow turns each result row
 * into a ReadStandView by column position.
 */
using System;
using System.Data.Common;
using System.Linq;
using DbDrivers;
using DTOs;
using Common;

namespace ObneBex
{
    public class SpeedStandViewReader : SqlReader<ReadStandView>
    {
        /// <summary>
        /// Owning reader. This class reads two things from it: Connection, through getConnection,
        /// and Mechanism, through the sql_multi_stands and sql_project properties. It is set once
        /// in the constructor and never replaced. A null parent is not rejected there; it fails
        /// with a NullReferenceException only when one of those members is first used.
        /// </summary>
        private SpeedReader _parent;
        /// <summary>
        /// Hands back the parent's connection instead of opening one, so the stand queries run on
        /// the same connection as the parent. On SQLite this matters for sql_multi_stands. The _Ids
        /// temp table that script builds exists only on the connection that ran it. The script
        /// drops and rebuilds the table on every run, so ids left on the shared connection by an
        /// earlier call cannot leak into the next result.
        /// </summary>
        protected override DbConnection getConnection()
        {
            // Read on every call rather than captured in the constructor, so a connection the
            // parent sets or replaces later is the one returned.
            return _parent.Connection;
        }
        /// <summary>
        /// connect is passed only to the base SqlReader. The parent is kept separately because
        /// getConnection and both SQL-choosing properties read from it. The object is usable only
        /// once both arguments have been given.
        /// </summary>
        public SpeedStandViewReader(SpeedReader parent, DbBase connect): base(connect)
        {
            // Stored without a null check; see the field for what a null parent leads to.
            _parent = parent;
        }
        string sql_multi_stands_ms = @"
select 
	s.Id, p.ProjectName
	, s.TractName as TractGroup, s.[State], s.County, s.TractName, s.StandName
	, s.Township, s.[Range], s.Section, s.MatchKey
	, s.ZZv2d2_StandSourceCode, yrd.[Description], s.LandClass
	, s.GrossGeographicAcres, s.DateOfStandData, s.GrownDate, s.EditedDate
	, case 
		when nt.Id is not null then  'NT/' + nt.Code
		when ns.Id is not null then 'NS/' + ns.Code
		else null end as NtNs
	, case when ssh.spcTable is not null then ssh.spcTable else psh.spcTable end as spcTable
	, case when ssh.srtTable is not null then ssh.srtTable else psh.srtTable end as srtTable
	, case when ssh.grdTable is not null then ssh.grdTable else psh.grdTable end as grdTable
	, case when ssh.prcTable is not null then ssh.prcTable else psh.prcTable end as prcTable
	, case when ssh.popTable is not null then ssh.popTable else psh.popTable end as popTable
	, case when ssh.pipTable is not null then ssh.pipTable else psh.pipTable end as pipTable
	, case when ssh.cstTable is not null then ssh.cstTable else psh.cstTable end as cstTable
	, case when ssh.hauTable is not null then ssh.hauTable else psh.hauTable end as hauTable
	, case when ssh.lthTable is not null then ssh.lthTable else psh.lthTable end as lthTable
	, case when ssh.diaTable is not null then ssh.diaTable else psh.diaTable end as diaTable
	, case when ssh.yrdTable is not null then ssh.yrdTable else psh.yrdTable end as yrdTable
	, case when ssh.wooTable is not null then ssh.wooTable else psh.wooTable end as wooTable
	, case when ssh.cmpTable is not null then ssh.cmpTable else psh.cmpTable end as cmpTable
	, cast ((case when ssh.spcTable is not null then 1 else 0 end) as bit) as spcOver
	, cast ((case when ssh.srtTable is not null then 1 else 0 end) as bit) as srtOver
	, cast ((case when ssh.grdTable is not null then 1 else 0 end) as bit) as grdOver
	, cast ((case when ssh.prcTable is not null then 1 else 0 end) as bit) as prcOver
	, cast ((case when ssh.popTable is not null then 1 else 0 end) as bit) as popOver
	, cast ((case when ssh.pipTable is not null then 1 else 0 end) as bit) as pipOver
	, cast ((case when ssh.cstTable is not null then 1 else 0 end) as bit) as cstOver
	, cast ((case when ssh.hauTable is not null then 1 else 0 end) as bit) as hauOver
	, cast ((case when ssh.lthTable is not null then 1 else 0 end) as bit) as lthOver
	, cast ((case when ssh.diaTable is not null then 1 else 0 end) as bit) as diaOver
	, cast ((case when ssh.yrdTable is not null then 1 else 0 end) as bit) as yrdOver
	, cast ((case when ssh.wooTable is not null then 1 else 0 end) as bit) as wooOver
	, cast ((case when ssh.cmpTable is not null then 1 else 0 end) as bit) as cmpOver
	, plots.ct
	-- , *
from DataStandMain s
inner join (
	SELECT cast(value as int) as id FROM STRING_SPLIT(@id_list, ',')
) ids on ids.id = s.Id
inner join DataProjectMain p on p.Id = s.DataProjectMainId
left join SupplementaryData nt on nt.Id = s.NonTimberedId
left join SupplementaryData ns on ns.Id = s.NonStockedId
left outer join ClassesYardingSystem yrd on yrd.id = s.ClassesYardingSystemId
left join (
	-- left join, so that we send back rows, eve if plots did not have a tree record
	-- nested query, because sql-ce does not directly support count(distinct)
	select pl.sid as Id, count (pid) as ct
	from (select distinct DataStandMainId as sid, plot.Id as pid
		from DataPlotMain plot
		inner join DataTreeMain tr on (tr.DataPlotMainId = plot.Id) AND (tr.PlotFactorInput <> '00')
		INNER JOIN (select * FROM STRING_SPLIT(@id_list, ',')) i_ids ON i_ids.value = plot.DataStandMainId
	) pl
	group by pl.sid
) plots on plots.Id = s.Id
-- join to project shadow tables
inner join (
	select st.id
	, p_spc.[Name] as spcTable
	, p_srt.[Name] as srtTable
	, p_grd.[Name] as grdTable
	, p_prc.[Name] as prcTable
	, p_pop.[Name] as popTable
	, p_pip.[Name] as pipTable
	, p_cst.[Name] as cstTable
	, p_hau.[Name] as hauTable
	, p_lth.[Name] as lthTable
	, p_dia.[Name] as diaTable
	, p_yrd.[Name] as yrdTable
	, p_woo.[Name] as wooTable
	, p_cmp.[Name] as cmpTable
	from DataStandMain st
	inner join (
		SELECT cast(value as int) as id FROM STRING_SPLIT(@id_list, ',')
	) ids on ids.id = st.Id
	inner join DataProjectMain p on p.Id = st.DataProjectMainId
	inner join ShadowSetForData p_sd on p_sd.Id = p.ShadowSetForDataId
	inner join ShadowSetForSupples p_ss on p_ss.Id = p.ShadowSetForSupplesId
	left join Shadow p_spc on p_spc.Id = p_sd.ClassesTreeSpeciesShadowId
	left join Shadow p_srt on p_srt.Id = p_sd.ClassesLogSortShadowId
	left join Shadow p_grd on p_grd.Id = p_sd.ClassesLogGradeShadowId
	left join Shadow p_prc on p_prc.Id = p_sd.ClassesLogPricingShadowId		
	left join Shadow p_pop on p_pop.Id = p_sd.ClassesPolePricingShadowId	
	left join Shadow p_pip on p_pip.Id = p_sd.ClassesPilingPricingShadowId	
	left join Shadow p_cst on p_cst.Id = p_sd.ClassesCostCoreShadowId		
	left join Shadow p_hau on p_hau.Id = p_sd.ClassesHaulingCostShadowId	
	left join Shadow p_lth on p_lth.Id = p_sd.ClassesLogLengthShadowId		
	left join Shadow p_dia on p_dia.Id = p_sd.ClassesLogDiaShadowId			
	left join Shadow p_yrd on p_yrd.Id = p_sd.ClassesYardingSystemShadowId	
	left join Shadow p_woo on p_woo.Id = p_ss.SuppleWoodtypeShadowId		
	left join Shadow p_cmp on p_cmp.Id = p_ss.SuppleComponentShadowId
) psh on psh.Id = s.Id
inner join (
select st.id
	, s_spc.[Name] as spcTable
	, s_srt.[Name] as srtTable
	, s_grd.[Name] as grdTable
	, s_prc.[Name] as prcTable
	, s_pop.[Name] as popTable
	, s_pip.[Name] as pipTable
	, s_cst.[Name] as cstTable
	, s_hau.[Name] as hauTable
	, s_lth.[Name] as lthTable
	, s_dia.[Name] as diaTable
	, s_yrd.[Name] as yrdTable
	, s_woo.[Name] as wooTable
	, s_cmp.[Name] as cmpTable
	from DataStandMain st
	inner join (
		SELECT cast(value as int) as id FROM STRING_SPLIT(@id_list, ',')
	) ids on ids.id = st.Id
	inner join DataProjectMain p on p.Id = st.DataProjectMainId
	left join ShadowSetForData s_sd on s_sd.Id = st.ShadowSetForDataId
	left join ShadowSetForSupples s_ss on s_ss.Id = st.ShadowSetForSupplesId
	left join Shadow s_spc on s_spc.Id = s_sd.ClassesTreeSpeciesShadowId
	left join Shadow s_srt on s_srt.Id = s_sd.ClassesLogSortShadowId
	left join Shadow s_grd on s_grd.Id = s_sd.ClassesLogGradeShadowId
	left join Shadow s_prc on s_prc.Id = s_sd.ClassesLogPricingShadowId		
	left join Shadow s_pop on s_pop.Id = s_sd.ClassesPolePricingShadowId	
	left join Shadow s_pip on s_pip.Id = s_sd.ClassesPilingPricingShadowId	
	left join Shadow s_cst on s_cst.Id = s_sd.ClassesCostCoreShadowId		
	left join Shadow s_hau on s_hau.Id = s_sd.ClassesHaulingCostShadowId	
	left join Shadow s_lth on s_lth.Id = s_sd.ClassesLogLengthShadowId		
	left join Shadow s_dia on s_dia.Id = s_sd.ClassesLogDiaShadowId			
	left join Shadow s_yrd on s_yrd.Id = s_sd.ClassesYardingSystemShadowId	
	left join Shadow s_woo on s_woo.Id = s_ss.SuppleWoodtypeShadowId		
	left join Shadow s_cmp on s_cmp.Id = s_ss.SuppleComponentShadowId		
) ssh on ssh.Id = s.Id
";
        string sql_multi_stands_lite = @"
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
INSERT OR REPLACE INTO _Ids (csv)
    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';

select 
	s.Id, p.ProjectName
	, s.TractName as TractGroup, s.[State], s.County, s.TractName, s.StandName
	, s.Township, s.[Range], s.Section, s.MatchKey
	, s.ZZv2d2_StandSourceCode, yrd.[Description], s.LandClass
	, s.GrossGeographicAcres, s.DateOfStandData, s.GrownDate, s.EditedDate
	, case 
		when nt.Id is not null then  'NT/' || nt.Code
		when ns.Id is not null then 'NS/' || ns.Code
		else null end as NtNs
	, case when ssh.spcTable is not null then ssh.spcTable else psh.spcTable end as spcTable
	, case when ssh.srtTable is not null then ssh.srtTable else psh.srtTable end as srtTable
	, case when ssh.grdTable is not null then ssh.grdTable else psh.grdTable end as grdTable
	, case when ssh.prcTable is not null then ssh.prcTable else psh.prcTable end as prcTable
	, case when ssh.popTable is not null then ssh.popTable else psh.popTable end as popTable
	, case when ssh.pipTable is not null then ssh.pipTable else psh.pipTable end as pipTable
	, case when ssh.cstTable is not null then ssh.cstTable else psh.cstTable end as cstTable
	, case when ssh.hauTable is not null then ssh.hauTable else psh.hauTable end as hauTable
	, case when ssh.lthTable is not null then ssh.lthTable else psh.lthTable end as lthTable
	, case when ssh.diaTable is not null then ssh.diaTable else psh.diaTable end as diaTable
	, case when ssh.yrdTable is not null then ssh.yrdTable else psh.yrdTable end as yrdTable
	, case when ssh.wooTable is not null then ssh.wooTable else psh.wooTable end as wooTable
	, case when ssh.cmpTable is not null then ssh.cmpTable else psh.cmpTable end as cmpTable
	, cast ((case when ssh.spcTable is not null then 1 else 0 end) as bit) as spcOver
	, cast ((case when ssh.srtTable is not null then 1 else 0 end) as bit) as srtOver
	, cast ((case when ssh.grdTable is not null then 1 else 0 end) as bit) as grdOver
	, cast ((case when ssh.prcTable is not null then 1 else 0 end) as bit) as prcOver
	, cast ((case when ssh.popTable is not null then 1 else 0 end) as bit) as popOver
	, cast ((case when ssh.pipTable is not null then 1 else 0 end) as bit) as pipOver
	, cast ((case when ssh.cstTable is not null then 1 else 0 end) as bit) as cstOver
	, cast ((case when ssh.hauTable is not null then 1 else 0 end) as bit) as hauOver
	, cast ((case when ssh.lthTable is not null then 1 else 0 end) as bit) as lthOver
	, cast ((case when ssh.diaTable is not null then 1 else 0 end) as bit) as diaOver
	, cast ((case when ssh.yrdTable is not null then 1 else 0 end) as bit) as yrdOver
	, cast ((case when ssh.wooTable is not null then 1 else 0 end) as bit) as wooOver
	, cast ((case when ssh.cmpTable is not null then 1 else 0 end) as bit) as cmpOver
	, plots.ct
	-- , *
from DataStandMain s
INNER JOIN _Ids ids ON s.Id = ids.csv
inner join DataProjectMain p on p.Id = s.DataProjectMainId
left join SupplementaryData nt on nt.Id = s.NonTimberedId
left join SupplementaryData ns on ns.Id = s.NonStockedId
left outer join ClassesYardingSystem yrd on yrd.id = s.ClassesYardingSystemId
left join (
	-- left join, so that we send back rows, eve if plots did not have a tree record
	-- nested query, because sql-ce does not directly support count(distinct)
	select pl.sid as Id, count (pid) as ct
	from (select distinct DataStandMainId as sid, plot.Id as pid
		from DataPlotMain plot
		inner join DataTreeMain tr on (tr.DataPlotMainId = plot.Id) AND (tr.PlotFactorInput <> '00')
        INNER JOIN _Ids ids ON ids.csv = plot.DataStandMainId
	) pl
	group by pl.sid
) plots on plots.Id = s.Id
-- join to project shadow tables
inner join (
	select st.id
	, p_spc.[Name] as spcTable
	, p_srt.[Name] as srtTable
	, p_grd.[Name] as grdTable
	, p_prc.[Name] as prcTable
	, p_pop.[Name] as popTable
	, p_pip.[Name] as pipTable
	, p_cst.[Name] as cstTable
	, p_hau.[Name] as hauTable
	, p_lth.[Name] as lthTable
	, p_dia.[Name] as diaTable
	, p_yrd.[Name] as yrdTable
	, p_woo.[Name] as wooTable
	, p_cmp.[Name] as cmpTable
	from DataStandMain st
    INNER JOIN _Ids ids ON ids.csv = st.id
	inner join DataProjectMain p on p.Id = st.DataProjectMainId
	inner join ShadowSetForData p_sd on p_sd.Id = p.ShadowSetForDataId
	inner join ShadowSetForSupples p_ss on p_ss.Id = p.ShadowSetForSupplesId
	left join Shadow p_spc on p_spc.Id = p_sd.ClassesTreeSpeciesShadowId
	left join Shadow p_srt on p_srt.Id = p_sd.ClassesLogSortShadowId
	left join Shadow p_grd on p_grd.Id = p_sd.ClassesLogGradeShadowId
	left join Shadow p_prc on p_prc.Id = p_sd.ClassesLogPricingShadowId		
	left join Shadow p_pop on p_pop.Id = p_sd.ClassesPolePricingShadowId	
	left join Shadow p_pip on p_pip.Id = p_sd.ClassesPilingPricingShadowId	
	left join Shadow p_cst on p_cst.Id = p_sd.ClassesCostCoreShadowId		
	left join Shadow p_hau on p_hau.Id = p_sd.ClassesHaulingCostShadowId	
	left join Shadow p_lth on p_lth.Id = p_sd.ClassesLogLengthShadowId		
	left join Shadow p_dia on p_dia.Id = p_sd.ClassesLogDiaShadowId			
	left join Shadow p_yrd on p_yrd.Id = p_sd.ClassesYardingSystemShadowId	
	left join Shadow p_woo on p_woo.Id = p_ss.SuppleWoodtypeShadowId		
	left join Shadow p_cmp on p_cmp.Id = p_ss.SuppleComponentShadowId
) psh on psh.Id = s.Id
inner join (
select st.id
	, s_spc.[Name] as spcTable
	, s_srt.[Name] as srtTable
	, s_grd.[Name] as grdTable
	, s_prc.[Name] as prcTable
	, s_pop.[Name] as popTable
	, s_pip.[Name] as pipTable
	, s_cst.[Name] as cstTable
	, s_hau.[Name] as hauTable
	, s_lth.[Name] as lthTable
	, s_dia.[Name] as diaTable
	, s_yrd.[Name] as yrdTable
	, s_woo.[Name] as wooTable
	, s_cmp.[Name] as cmpTable
	from DataStandMain st
    INNER JOIN _Ids ids ON ids.csv = st.id
	inner join DataProjectMain p on p.Id = st.DataProjectMainId
	left join ShadowSetForData s_sd on s_sd.Id = st.ShadowSetForDataId
	left join ShadowSetForSupples s_ss on s_ss.Id = st.ShadowSetForSupplesId
	left join Shadow s_spc on s_spc.Id = s_sd.ClassesTreeSpeciesShadowId
	left join Shadow s_srt on s_srt.Id = s_sd.ClassesLogSortShadowId
	left join Shadow s_grd on s_grd.Id = s_sd.ClassesLogGradeShadowId
	left join Shadow s_prc on s_prc.Id = s_sd.ClassesLogPricingShadowId		
	left join Shadow s_pop on s_pop.Id = s_sd.ClassesPolePricingShadowId	
	left join Shadow s_pip on s_pip.Id = s_sd.ClassesPilingPricingShadowId	
	left join Shadow s_cst on s_cst.Id = s_sd.ClassesCostCoreShadowId		
	left join Shadow s_hau on s_hau.Id = s_sd.ClassesHaulingCostShadowId	
	left join Shadow s_lth on s_lth.Id = s_sd.ClassesLogLengthShadowId		
	left join Shadow s_dia on s_dia.Id = s_sd.ClassesLogDiaShadowId			
	left join Shadow s_yrd on s_yrd.Id = s_sd.ClassesYardingSystemShadowId	
	left join Shadow s_woo on s_woo.Id = s_ss.SuppleWoodtypeShadowId		
	left join Shadow s_cmp on s_cmp.Id = s_ss.SuppleComponentShadowId		
) ssh on ssh.Id = s.Id
order by s.TractName, s.Township, s.Range, s.Section, s.StandName
";
        public string sql_multi_stands
        {
            // Only EF6_SQLITE selects the SQLite script; every other mechanism value gets the SQL
            // Server text. Any newly added mechanism therefore falls into the SQL Server branch
            // unless this comparison is changed.
            get { return _parent.Mechanism == Common.DbMechanism.EF6_SQLITE ? sql_multi_stands_lite : sql_multi_stands_ms; }
        }
        public string sql_project_ms = @"
select 
	s.Id, p.ProjectName
	, s.TractName as TractGroup, s.[State], s.County, s.TractName, s.StandName
	, s.Township, s.[Range], s.Section, s.MatchKey
	, s.ZZv2d2_StandSourceCode, yrd.[Description], s.LandClass
	, s.GrossGeographicAcres, s.DateOfStandData, s.GrownDate as GrownDate, s.EditedDate
	, case 
		when nt.Id is not null then  'NT/' + nt.Code
		when ns.Id is not null then 'NS/' + ns.Code
		else null end as NtNs
	, case when ssh.spcTable is not null then ssh.spcTable else psh.spcTable end as spcTable
	, case when ssh.srtTable is not null then ssh.srtTable else psh.srtTable end as srtTable
	, case when ssh.grdTable is not null then ssh.grdTable else psh.grdTable end as grdTable
	, case when ssh.prcTable is not null then ssh.prcTable else psh.prcTable end as prcTable
	, case when ssh.popTable is not null then ssh.popTable else psh.popTable end as popTable
	, case when ssh.pipTable is not null then ssh.pipTable else psh.pipTable end as pipTable
	, case when ssh.cstTable is not null then ssh.cstTable else psh.cstTable end as cstTable
	, case when ssh.hauTable is not null then ssh.hauTable else psh.hauTable end as hauTable
	, case when ssh.lthTable is not null then ssh.lthTable else psh.lthTable end as lthTable
	, case when ssh.diaTable is not null then ssh.diaTable else psh.diaTable end as diaTable
	, case when ssh.yrdTable is not null then ssh.yrdTable else psh.yrdTable end as yrdTable
	, case when ssh.wooTable is not null then ssh.wooTable else psh.wooTable end as wooTable
	, case when ssh.cmpTable is not null then ssh.cmpTable else psh.cmpTable end as cmpTable
	, cast ((case when ssh.spcTable is not null then 1 else 0 end) as bit) as spcOver
	, cast ((case when ssh.srtTable is not null then 1 else 0 end) as bit) as srtOver
	, cast ((case when ssh.grdTable is not null then 1 else 0 end) as bit) as grdOver
	, cast ((case when ssh.prcTable is not null then 1 else 0 end) as bit) as prcOver
	, cast ((case when ssh.popTable is not null then 1 else 0 end) as bit) as popOver
	, cast ((case when ssh.pipTable is not null then 1 else 0 end) as bit) as pipOver
	, cast ((case when ssh.cstTable is not null then 1 else 0 end) as bit) as cstOver
	, cast ((case when ssh.hauTable is not null then 1 else 0 end) as bit) as hauOver
	, cast ((case when ssh.lthTable is not null then 1 else 0 end) as bit) as lthOver
	, cast ((case when ssh.diaTable is not null then 1 else 0 end) as bit) as diaOver
	, cast ((case when ssh.yrdTable is not null then 1 else 0 end) as bit) as yrdOver
	, cast ((case when ssh.wooTable is not null then 1 else 0 end) as bit) as wooOver
	, cast ((case when ssh.cmpTable is not null then 1 else 0 end) as bit) as cmpOver
	, plots.ct

	-- , *
from DataStandMain s
inner join DataProjectMain p on p.Id = s.DataProjectMainId
left join SupplementaryData nt on nt.Id = s.NonTimberedId
left join SupplementaryData ns on ns.Id = s.NonStockedId
left join ClassesYardingSystem yrd on yrd.id = s.ClassesYardingSystemId
left join (
	-- when getting counts, count only those plots that have a tree record (even if TreeCount = 0)
	-- nested query, because sql-ce does not directly support count(distinct)
	select pl.sid as Id, count (pid) as ct
	from (select distinct DataStandMainId as sid, plot.Id as pid
		from DataPlotMain plot
		inner join DataStandMain stand on stand.Id = plot.DataStandMainId
		inner join DataTreeMain tr on (tr.DataPlotMainId = plot.Id) AND (tr.PlotFactorInput <> '00')
		where stand.DataProjectMainId = @ProjectId
	) pl
	group by pl.sid
) plots on plots.Id = s.Id
-- join to project shadow tables
inner join (
	select st.id
	, p_spc.[Name] as spcTable
	, p_srt.[Name] as srtTable
	, p_grd.[Name] as grdTable
	, p_prc.[Name] as prcTable
	, p_pop.[Name] as popTable
	, p_pip.[Name] as pipTable
	, p_cst.[Name] as cstTable
	, p_hau.[Name] as hauTable
	, p_lth.[Name] as lthTable
	, p_dia.[Name] as diaTable
	, p_yrd.[Name] as yrdTable
	, p_woo.[Name] as wooTable
	, p_cmp.[Name] as cmpTable
	from DataStandMain st
	inner join DataProjectMain p on p.Id = st.DataProjectMainId
	inner join ShadowSetForData p_sd on p_sd.Id = p.ShadowSetForDataId
	inner join ShadowSetForSupples p_ss on p_ss.Id = p.ShadowSetForSupplesId
	left join Shadow p_spc on p_spc.Id = p_sd.ClassesTreeSpeciesShadowId
	left join Shadow p_srt on p_srt.Id = p_sd.ClassesLogSortShadowId
	left join Shadow p_grd on p_grd.Id = p_sd.ClassesLogGradeShadowId
	left join Shadow p_prc on p_prc.Id = p_sd.ClassesLogPricingShadowId		
	left join Shadow p_pop on p_pop.Id = p_sd.ClassesPolePricingShadowId	
	left join Shadow p_pip on p_pip.Id = p_sd.ClassesPilingPricingShadowId	
	left join Shadow p_cst on p_cst.Id = p_sd.ClassesCostCoreShadowId		
	left join Shadow p_hau on p_hau.Id = p_sd.ClassesHaulingCostShadowId	
	left join Shadow p_lth on p_lth.Id = p_sd.ClassesLogLengthShadowId		
	left join Shadow p_dia on p_dia.Id = p_sd.ClassesLogDiaShadowId			
	left join Shadow p_yrd on p_yrd.Id = p_sd.ClassesYardingSystemShadowId	
	left join Shadow p_woo on p_woo.Id = p_ss.SuppleWoodtypeShadowId		
	left join Shadow p_cmp on p_cmp.Id = p_ss.SuppleComponentShadowId
	where p.Id = @ProjectId
) psh on psh.Id = s.Id
inner join (
select st.id
	, s_spc.[Name] as spcTable
	, s_srt.[Name] as srtTable
	, s_grd.[Name] as grdTable
	, s_prc.[Name] as prcTable
	, s_pop.[Name] as popTable
	, s_pip.[Name] as pipTable
	, s_cst.[Name] as cstTable
	, s_hau.[Name] as hauTable
	, s_lth.[Name] as lthTable
	, s_dia.[Name] as diaTable
	, s_yrd.[Name] as yrdTable
	, s_woo.[Name] as wooTable
	, s_cmp.[Name] as cmpTable
	from DataStandMain st
	inner join DataProjectMain p on p.Id = st.DataProjectMainId
	left join ShadowSetForData s_sd on s_sd.Id = st.ShadowSetForDataId
	left join ShadowSetForSupples s_ss on s_ss.Id = st.ShadowSetForSupplesId
	left join Shadow s_spc on s_spc.Id = s_sd.ClassesTreeSpeciesShadowId
	left join Shadow s_srt on s_srt.Id = s_sd.ClassesLogSortShadowId
	left join Shadow s_grd on s_grd.Id = s_sd.ClassesLogGradeShadowId
	left join Shadow s_prc on s_prc.Id = s_sd.ClassesLogPricingShadowId		
	left join Shadow s_pop on s_pop.Id = s_sd.ClassesPolePricingShadowId	
	left join Shadow s_pip on s_pip.Id = s_sd.ClassesPilingPricingShadowId	
	left join Shadow s_cst on s_cst.Id = s_sd.ClassesCostCoreShadowId		
	left join Shadow s_hau on s_hau.Id = s_sd.ClassesHaulingCostShadowId	
	left join Shadow s_lth on s_lth.Id = s_sd.ClassesLogLengthShadowId		
	left join Shadow s_dia on s_dia.Id = s_sd.ClassesLogDiaShadowId			
	left join Shadow s_yrd on s_yrd.Id = s_sd.ClassesYardingSystemShadowId	
	left join Shadow s_woo on s_woo.Id = s_ss.SuppleWoodtypeShadowId		
	left join Shadow s_cmp on s_cmp.Id = s_ss.SuppleComponentShadowId
	where p.Id = @ProjectId
) ssh on ssh.Id = s.Id
where (p.Id = @ProjectId) and (
    (@ShowZmzp = 1)
or  ((@ShowZmzp = 0) and 
        ( (nt.Id is null) or ((nt.Code != 'ZM' ) and (nt.Code != 'ZP')) )
    )
)
order by s.TractName, s.MatchKey, s.StandName
";
        /// <summary>
        /// SQLite counterpart of sql_project_ms with the same columns, joins and filters. It
        /// concatenates with || instead of +, and SQLite accepts the bracketed [State] and [Range]
        /// names as written. It orders by tract, township, range, section and stand, where the SQL
        /// Server text orders by tract, MatchKey and stand, so the two back ends list stands
        /// differently. The ShowZmzp test passes only for 0 or 1; any other value matches neither
        /// branch and the query returns nothing. A non-timbered record with a null Code fails both
        /// != comparisons under SQL null rules, so with 0 that stand is hidden too.
        /// </summary>
        public string sql_project_lite_with_stand_shadows = @"
select 
	s.Id, p.ProjectName
	, s.TractName as TractGroup, s.[State], s.County, s.TractName, s.StandName
	, s.Township, s.[Range], s.Section, s.MatchKey
	, s.ZZv2d2_StandSourceCode, yrd.[Description], s.LandClass
	, s.GrossGeographicAcres, s.DateOfStandData, s.GrownDate as GrownDate, s.EditedDate
	, case 
		when nt.Id is not null then  'NT/' || nt.Code
		when ns.Id is not null then 'NS/' || ns.Code
		else null end as NtNs
	, case when ssh.spcTable is not null then ssh.spcTable else psh.spcTable end as spcTable
	, case when ssh.srtTable is not null then ssh.srtTable else psh.srtTable end as srtTable
	, case when ssh.grdTable is not null then ssh.grdTable else psh.grdTable end as grdTable
	, case when ssh.prcTable is not null then ssh.prcTable else psh.prcTable end as prcTable
	, case when ssh.popTable is not null then ssh.popTable else psh.popTable end as popTable
	, case when ssh.pipTable is not null then ssh.pipTable else psh.pipTable end as pipTable
	, case when ssh.cstTable is not null then ssh.cstTable else psh.cstTable end as cstTable
	, case when ssh.hauTable is not null then ssh.hauTable else psh.hauTable end as hauTable
	, case when ssh.lthTable is not null then ssh.lthTable else psh.lthTable end as lthTable
	, case when ssh.diaTable is not null then ssh.diaTable else psh.diaTable end as diaTable
	, case when ssh.yrdTable is not null then ssh.yrdTable else psh.yrdTable end as yrdTable
	, case when ssh.wooTable is not null then ssh.wooTable else psh.wooTable end as wooTable
	, case when ssh.cmpTable is not null then ssh.cmpTable else psh.cmpTable end as cmpTable
	, cast ((case when ssh.spcTable is not null then 1 else 0 end) as bit) as spcOver
	, cast ((case when ssh.srtTable is not null then 1 else 0 end) as bit) as srtOver
	, cast ((case when ssh.grdTable is not null then 1 else 0 end) as bit) as grdOver
	, cast ((case when ssh.prcTable is not null then 1 else 0 end) as bit) as prcOver
	, cast ((case when ssh.popTable is not null then 1 else 0 end) as bit) as popOver
	, cast ((case when ssh.pipTable is not null then 1 else 0 end) as bit) as pipOver
	, cast ((case when ssh.cstTable is not null then 1 else 0 end) as bit) as cstOver
	, cast ((case when ssh.hauTable is not null then 1 else 0 end) as bit) as hauOver
	, cast ((case when ssh.lthTable is not null then 1 else 0 end) as bit) as lthOver
	, cast ((case when ssh.diaTable is not null then 1 else 0 end) as bit) as diaOver
	, cast ((case when ssh.yrdTable is not null then 1 else 0 end) as bit) as yrdOver
	, cast ((case when ssh.wooTable is not null then 1 else 0 end) as bit) as wooOver
	, cast ((case when ssh.cmpTable is not null then 1 else 0 end) as bit) as cmpOver
	, plots.ct
	-- , *
from DataStandMain s
inner join DataProjectMain p on p.Id = s.DataProjectMainId
left join SupplementaryData nt on nt.Id = s.NonTimberedId
left join SupplementaryData ns on ns.Id = s.NonStockedId
left join ClassesYardingSystem yrd on yrd.id = s.ClassesYardingSystemId
left join (
	-- when getting counts, count only those plots that have a tree record (even if TreeCount = 0)
	-- nested query, because sql-ce does not directly support count(distinct)
	select pl.sid as Id, count (pid) as ct
	from (select distinct DataStandMainId as sid, plot.Id as pid
		from DataPlotMain plot
		inner join DataStandMain stand on stand.Id = plot.DataStandMainId
		inner join DataTreeMain tr on (tr.DataPlotMainId = plot.Id) AND (tr.PlotFactorInput <> '00')
		where stand.DataProjectMainId = @ProjectId
	) pl
	group by pl.sid
) plots on plots.Id = s.Id
-- join to project shadow tables
inner join (
	select st.id
	, p_spc.[Name] as spcTable
	, p_srt.[Name] as srtTable
	, p_grd.[Name] as grdTable
	, p_prc.[Name] as prcTable
	, p_pop.[Name] as popTable
	, p_pip.[Name] as pipTable
	, p_cst.[Name] as cstTable
	, p_hau.[Name] as hauTable
	, p_lth.[Name] as lthTable
	, p_dia.[Name] as diaTable
	, p_yrd.[Name] as yrdTable
	, p_woo.[Name] as wooTable
	, p_cmp.[Name] as cmpTable
	from DataStandMain st
	inner join DataProjectMain p on p.Id = st.DataProjectMainId
	inner join ShadowSetForData p_sd on p_sd.Id = p.ShadowSetForDataId
	inner join ShadowSetForSupples p_ss on p_ss.Id = p.ShadowSetForSupplesId
	left join Shadow p_spc on p_spc.Id = p_sd.ClassesTreeSpeciesShadowId
	left join Shadow p_srt on p_srt.Id = p_sd.ClassesLogSortShadowId
	left join Shadow p_grd on p_grd.Id = p_sd.ClassesLogGradeShadowId
	left join Shadow p_prc on p_prc.Id = p_sd.ClassesLogPricingShadowId		
	left join Shadow p_pop on p_pop.Id = p_sd.ClassesPolePricingShadowId	
	left join Shadow p_pip on p_pip.Id = p_sd.ClassesPilingPricingShadowId	
	left join Shadow p_cst on p_cst.Id = p_sd.ClassesCostCoreShadowId		
	left join Shadow p_hau on p_hau.Id = p_sd.ClassesHaulingCostShadowId	
	left join Shadow p_lth on p_lth.Id = p_sd.ClassesLogLengthShadowId		
	left join Shadow p_dia on p_dia.Id = p_sd.ClassesLogDiaShadowId			
	left join Shadow p_yrd on p_yrd.Id = p_sd.ClassesYardingSystemShadowId	
	left join Shadow p_woo on p_woo.Id = p_ss.SuppleWoodtypeShadowId		
	left join Shadow p_cmp on p_cmp.Id = p_ss.SuppleComponentShadowId
	where p.Id = @ProjectId
) psh on psh.Id = s.Id
inner join (
select st.id
	, s_spc.[Name] as spcTable
	, s_srt.[Name] as srtTable
	, s_grd.[Name] as grdTable
	, s_prc.[Name] as prcTable
	, s_pop.[Name] as popTable
	, s_pip.[Name] as pipTable
	, s_cst.[Name] as cstTable
	, s_hau.[Name] as hauTable
	, s_lth.[Name] as lthTable
	, s_dia.[Name] as diaTable
	, s_yrd.[Name] as yrdTable
	, s_woo.[Name] as wooTable
	, s_cmp.[Name] as cmpTable
	from DataStandMain st
	inner join DataProjectMain p on p.Id = st.DataProjectMainId
	left join ShadowSetForData s_sd on s_sd.Id = st.ShadowSetForDataId
	left join ShadowSetForSupples s_ss on s_ss.Id = st.ShadowSetForSupplesId
	left join Shadow s_spc on s_spc.Id = s_sd.ClassesTreeSpeciesShadowId
	left join Shadow s_srt on s_srt.Id = s_sd.ClassesLogSortShadowId
	left join Shadow s_grd on s_grd.Id = s_sd.ClassesLogGradeShadowId
	left join Shadow s_prc on s_prc.Id = s_sd.ClassesLogPricingShadowId		
	left join Shadow s_pop on s_pop.Id = s_sd.ClassesPolePricingShadowId	
	left join Shadow s_pip on s_pip.Id = s_sd.ClassesPilingPricingShadowId	
	left join Shadow s_cst on s_cst.Id = s_sd.ClassesCostCoreShadowId		
	left join Shadow s_hau on s_hau.Id = s_sd.ClassesHaulingCostShadowId	
	left join Shadow s_lth on s_lth.Id = s_sd.ClassesLogLengthShadowId		
	left join Shadow s_dia on s_dia.Id = s_sd.ClassesLogDiaShadowId			
	left join Shadow s_yrd on s_yrd.Id = s_sd.ClassesYardingSystemShadowId	
	left join Shadow s_woo on s_woo.Id = s_ss.SuppleWoodtypeShadowId		
	left join Shadow s_cmp on s_cmp.Id = s_ss.SuppleComponentShadowId
	where p.Id = @ProjectId
) ssh on ssh.Id = s.Id
where (p.Id = @ProjectId) and (
    (@ShowZmzp = 1)
or  ((@ShowZmzp = 0) and 
        ( (nt.Id is null) or ((nt.Code != 'ZM' ) and (nt.Code != 'ZP')) )
    )
)
order by s.TractName, s.Township, s.Range, s.Section, s.StandName
";
        /// <summary>
        /// Variant that ignores stand-level shadow sets. Every table name comes from the project
        /// (psh), and every Over column is the constant 0, so a stand's own overrides never appear.
        /// It keeps the same 46 columns in the same order, so parseRow reads it unchanged. Without
        /// the ssh subquery, the result no longer depends on a stand row's own ShadowSetForData or
        /// ShadowSetForSupples links. The sql_project property never returns this text.
        /// </summary>
        public string sql_project_lite = @"
select 
	s.Id, p.ProjectName
	, s.TractName as TractGroup, s.[State], s.County, s.TractName, s.StandName
	, s.Township, s.[Range], s.Section, s.MatchKey
	, s.ZZv2d2_StandSourceCode, yrd.[Description], s.LandClass
	, s.GrossGeographicAcres, s.DateOfStandData, s.GrownDate as GrownDate, s.EditedDate
	, case 
		when nt.Id is not null then  'NT/' || nt.Code
		when ns.Id is not null then 'NS/' || ns.Code
		else null end as NtNs
	, psh.spcTable
	, psh.srtTable
	, psh.grdTable
	, psh.prcTable
	, psh.popTable
	, psh.pipTable
	, psh.cstTable
	, psh.hauTable
	, psh.lthTable
	, psh.diaTable
	, psh.yrdTable
	, psh.wooTable
	, psh.cmpTable
	, cast (0 as bit) as spcOver
	, cast (0 as bit) as srtOver
	, cast (0 as bit) as grdOver
	, cast (0 as bit) as prcOver
	, cast (0 as bit) as popOver
	, cast (0 as bit) as pipOver
	, cast (0 as bit) as cstOver
	, cast (0 as bit) as hauOver
	, cast (0 as bit) as lthOver
	, cast (0 as bit) as diaOver
	, cast (0 as bit) as yrdOver
	, cast (0 as bit) as wooOver
	, cast (0 as bit) as cmpOver
	, plots.ct
	-- , *
from DataStandMain s
inner join DataProjectMain p on p.Id = s.DataProjectMainId
left join SupplementaryData nt on nt.Id = s.NonTimberedId
left join SupplementaryData ns on ns.Id = s.NonStockedId
left join ClassesYardingSystem yrd on yrd.id = s.ClassesYardingSystemId
left join (
	-- when getting counts, count only those plots that have a tree record (even if TreeCount = 0)
	-- nested query, because sql-ce does not directly support count(distinct)
	select pl.sid as Id, count (pid) as ct
	from (select distinct DataStandMainId as sid, plot.Id as pid
		from DataPlotMain plot
		inner join DataStandMain stand on stand.Id = plot.DataStandMainId
		inner join DataTreeMain tr on (tr.DataPlotMainId = plot.Id) AND (tr.PlotFactorInput <> '00')
		where stand.DataProjectMainId = @ProjectId
	) pl
	group by pl.sid
) plots on plots.Id = s.Id
-- join to project shadow tables
inner join (
	select st.id
	, p_spc.[Name] as spcTable
	, p_srt.[Name] as srtTable
	, p_grd.[Name] as grdTable
	, p_prc.[Name] as prcTable
	, p_pop.[Name] as popTable
	, p_pip.[Name] as pipTable
	, p_cst.[Name] as cstTable
	, p_hau.[Name] as hauTable
	, p_lth.[Name] as lthTable
	, p_dia.[Name] as diaTable
	, p_yrd.[Name] as yrdTable
	, p_woo.[Name] as wooTable
	, p_cmp.[Name] as cmpTable
	from DataStandMain st
	inner join DataProjectMain p on p.Id = st.DataProjectMainId
	inner join ShadowSetForData p_sd on p_sd.Id = p.ShadowSetForDataId
	inner join ShadowSetForSupples p_ss on p_ss.Id = p.ShadowSetForSupplesId
	left join Shadow p_spc on p_spc.Id = p_sd.ClassesTreeSpeciesShadowId
	left join Shadow p_srt on p_srt.Id = p_sd.ClassesLogSortShadowId
	left join Shadow p_grd on p_grd.Id = p_sd.ClassesLogGradeShadowId
	left join Shadow p_prc on p_prc.Id = p_sd.ClassesLogPricingShadowId		
	left join Shadow p_pop on p_pop.Id = p_sd.ClassesPolePricingShadowId	
	left join Shadow p_pip on p_pip.Id = p_sd.ClassesPilingPricingShadowId	
	left join Shadow p_cst on p_cst.Id = p_sd.ClassesCostCoreShadowId		
	left join Shadow p_hau on p_hau.Id = p_sd.ClassesHaulingCostShadowId	
	left join Shadow p_lth on p_lth.Id = p_sd.ClassesLogLengthShadowId		
	left join Shadow p_dia on p_dia.Id = p_sd.ClassesLogDiaShadowId			
	left join Shadow p_yrd on p_yrd.Id = p_sd.ClassesYardingSystemShadowId	
	left join Shadow p_woo on p_woo.Id = p_ss.SuppleWoodtypeShadowId		
	left join Shadow p_cmp on p_cmp.Id = p_ss.SuppleComponentShadowId
	where p.Id = @ProjectId
) psh on psh.Id = s.Id
where (p.Id = @ProjectId) and (
    (@ShowZmzp = 1)
or  ((@ShowZmzp = 0) and 
        ( (nt.Id is null) or ((nt.Code != 'ZM' ) and (nt.Code != 'ZP')) )
    )
)
order by s.TractName, s.Township, s.Range, s.Section, s.StandName
";
        public string sql_project
        {
            // For EF6_SQLITE this returns sql_project_lite_with_stand_shadows, not
            // sql_project_lite. SQLite results therefore honour stand overrides just as the SQL
            // Server text does. Every other mechanism gets sql_project_ms.
            get { return _parent.Mechanism == Common.DbMechanism.EF6_SQLITE ? sql_project_lite_with_stand_shadows : sql_project_ms; }
        }
        /// <summary>
        /// Maps one result row to a ReadStandView purely by column position, 0 to 45. It fits all
        /// five SQL texts above because they share one select list in one order. Adding, removing
        /// or reordering a column in any text means changing every text and these ordinals
        /// together, or fields silently get the wrong column. The mapping is not obvious from the
        /// property names: column 11, the stand source code, fills Source, and column 12, the
        /// yarding system description, fills Harvest. rownumber plays no part in the mapping.
        /// </summary>
        protected override ReadStandView parseRow(DbDataReader row, int rownumber)
        {
            // nPlots (column 45) counts distinct plots, not trees. It counts only plots with at
            // least one tree whose PlotFactorInput is not '00'. Example: a stand with plot A
            // holding three such trees and plot B holding only '00' trees gets 1. Because the
            // count comes from a left join, a stand with no qualifying plot still returns a row,
            // but with a null count. StandId and nPlots go through the _zi int reader, and the
            // thirteen Over flags go through the _zi boolean reader.
            var retStand = new ReadStandView()
            {
                StandId = row.safeGetInt_zi(0), //s.Id, 
                ProjectName = row.safeGetString(1), //p.ProjectName
                TractGroup = row.safeGetString(2), //s.TractName as TractGroup, 
                State = row.safeGetString(3), //s.[State], 
                County = row.safeGetString(4), //s.County, 
                TractName = row.safeGetString(5), //s.TractName, 
                StandName = row.safeGetString(6), //s.StandName
                Township = row.safeGetString(7),
                Range = row.safeGetString(8),
                Section = row.safeGetString(9),
                MatchKey = row.safeGetString(10),
                Source = row.safeGetString(11),
                Harvest = row.safeGetString(12),
                LandClass = row.safeGetString(13),
                Acres = row.safeGetDouble(14),
                CruiseDate = row.safeGetDateTime(15), //s.DateOfStandData, 
                GrownDate = row.safeGetDateTime(16), //s.GrownDate, 
                ModifiedDate = row.safeGetDateTime(17), //s.EditedDate
                NT_NS = row.safeGetString(18), //as NtNs
                SpeciesTable      = row.safeGetString(19), //case when ssh.spcTable is not null then ssh.spcTable else psh.spcTable end as spcTable
                SortsTable        = row.safeGetString(20), //case when ssh.srtTable is not null then ssh.srtTable else psh.srtTable end as srtTable
                GradesTable       = row.safeGetString(21), //case when ssh.grdTable is not null then ssh.grdTable else psh.grdTable end as grdTable
                LogPriceTable     = row.safeGetString(22), //case when ssh.prcTable is not null then ssh.prcTable else psh.prcTable end as prcTable
                PolePriceTable    = row.safeGetString(23), //case when ssh.popTable is not null then ssh.popTable else psh.popTable end as popTable
                PilingPriceTable  = row.safeGetString(24), //case when ssh.pipTable is not null then ssh.pipTable else psh.pipTable end as pipTable
                CostsTable        = row.safeGetString(25), //case when ssh.cstTable is not null then ssh.cstTable else psh.cstTable end as cstTable
                HaulingCostsTable = row.safeGetString(26), //case when ssh.hauTable is not null then ssh.hauTable else psh.hauTable end as hauTable
                LogLengthsTable   = row.safeGetString(27), //case when ssh.lthTable is not null then ssh.lthTable else psh.lthTable end as lthTable
                LogDiamsTable     = row.safeGetString(28), //case when ssh.diaTable is not null then ssh.diaTable else psh.diaTable end as diaTable
                YardingSystemsTable = row.safeGetString(29), //case when ssh.yrdTable is not null then ssh.yrdTable else psh.yrdTable end as yrdTable
                WoodtypesTable    = row.safeGetString(30), //case when ssh.wooTable is not null then ssh.wooTable else psh.wooTable end as wooTable
                ComponentsTable   = row.safeGetString(31), //case when ssh.cmpTable is not null then ssh.cmpTable else psh.cmpTable end as cmpTable
                SpeciesOverridden              = row.safeGetBoolean_zi(32), //cast ((case when ssh.spcTable is not null then 1 else 0 end) as bit) as spcOver
                SortsOverridden                = row.safeGetBoolean_zi(33), //cast ((case when ssh.srtTable is not null then 1 else 0 end) as bit) as srtOver
                GradesOverridden               = row.safeGetBoolean_zi(34), //cast ((case when ssh.grdTable is not null then 1 else 0 end) as bit) as grdOver
                LogPriceOverridden             = row.safeGetBoolean_zi(35),//cast ((case when ssh.prcTable is not null then 1 else 0 end) as bit) as prcOver
                PolePriceOverridden            = row.safeGetBoolean_zi(36), //cast ((case when ssh.popTable is not null then 1 else 0 end) as bit) as popOver
                PilingPriceOverridden          = row.safeGetBoolean_zi(37), //cast ((case when ssh.pipTable is not null then 1 else 0 end) as bit) as pipOver
                CostsOverridden                = row.safeGetBoolean_zi(38), //cast ((case when ssh.cstTable is not null then 1 else 0 end) as bit) as cstOver
                HaulingCostsOverridden         = row.safeGetBoolean_zi(39), //cast ((case when ssh.hauTable is not null then 1 else 0 end) as bit) as hauOver
                LogLengthsOverridden           = row.safeGetBoolean_zi(40), //cast ((case when ssh.lthTable is not null then 1 else 0 end) as bit) as lthOver
                LogDiamsOverridden             = row.safeGetBoolean_zi(41), //cast ((case when ssh.diaTable is not null then 1 else 0 end) as bit) as diaOver
                YardingSystemsOverridden       = row.safeGetBoolean_zi(42), //cast ((case when ssh.yrdTable is not null then 1 else 0 end) as bit) as yrdOver
                WoodtypesOverridden            = row.safeGetBoolean_zi(43), //cast ((case when ssh.wooTable is not null then 1 else 0 end) as bit) as wooOver
                ComponentsOverridden           = row.safeGetBoolean_zi(44),//cast ((case when ssh.cmpTable is not null then 1 else 0 end) as bit) as cmpOver
                nPlots                         = row.safeGetInt_zi(45)
            };
            // The new object is returned as built. The method keeps no state between rows, so each
            // call depends only on the row it is given.
            return retStand;
        }
    }
}
