/*
 * Holds the SQL statements the program runs as plain strings, with no logic of its own. One
 * statement seeds ImportStages with an ordered import plan. Three scripts fetch the RulesYield
 * rows that bracket a given site index and age: one for SQL Server, which uses variables, and two
 * for SQLite, which use a temp table. Four queries read a stand's DataStandMetric and
 * DataTreeDbhMetric rows, split by whether GrownAge is set. Callers bind @cl_spid, @si and @age,
 * or @StandId, before running them.
 */
using System.Linq;

namespace ObneBex
{
    /// <summary>
    /// The members are static fields that are neither const nor readonly, so any code in the
    /// assembly can reassign a script before it runs.
    /// </summary>
    internal static class SqlScripts
    {

        #region non-conforming, unhandled

		/// <summary>
		/// Seeds one row per table in two passes. In the constants pass, IsData is 0 and IsDefault
		/// is 1, with stages 1 to 5. In the data pass, IsData is 1 and IsDefault is 0, with stages
		/// 1 to 6. The trailing comments name the tables each entry refers to, and every such entry
		/// has a higher stage number than those tables. A new table must get a stage above any
		/// table it names. Shadow is listed once in each pass. The -- comments travel inside the
		/// string but end at the line break, so the UNION ALL chain stays intact.
		/// </summary>
		internal static string sql_InitImporterStage = @"INSERT INTO ImportStages (TableName, Stage, IsData, IsDefault) 
SELECT 'Shadow',1,0,1
UNION ALL SELECT 'SupplementaryTitle',1,0,1
UNION ALL SELECT 'GroupSpeciesSortGrade',1,0,1
UNION ALL SELECT 'GroupSpeciesASubO',1,0,1
UNION ALL SELECT 'GroupSpeciesBarkFactor',1,0,1
UNION ALL SELECT 'GroupSpeciesFormFactor',1,0,1
UNION ALL SELECT 'GroupSpeciesYield',1,0,1
UNION ALL SELECT 'StaticsCostType',1,0,1
UNION ALL SELECT 'StaticsUnitType',1,0,1
UNION ALL SELECT 'StaticsLineItem',1,0,1
UNION ALL SELECT 'StaticsSpecies',1,0,1
UNION ALL SELECT 'SpecSpeciesCombo',1,0,1
-- 2
UNION ALL SELECT 'SupplementaryData',2,0,1      -- SupplementaryTitle
UNION ALL SELECT 'StaticsCostCombine',2,0,1     -- StaticsLineItem
UNION ALL SELECT 'MapSpeciesCombo',2,0,1		-- StaticsSpecies, SpecSpeciesCombo
UNION ALL SELECT 'MapSpeciesSortGrade',2,0,1	-- StaticsSpecies, GroupSpeciesSortGrade
UNION ALL SELECT 'ClassesPolePricing',2,0,1	    -- SpecSpeciesCombo
UNION ALL SELECT 'ClassesPoleGrade',2,0,1
UNION ALL SELECT 'ClassesPoleLength',2,0,1
UNION ALL SELECT 'ClassesPilingPricing',2,0,1	-- SpecSpeciesCombo
UNION ALL SELECT 'ClassesPilingGrade',2,0,1
UNION ALL SELECT 'ClassesPilingLength',2,0,1
-- 3
UNION ALL SELECT 'SpecPoleUnitPrice',3,0,1      -- ClassesPolePricing, StaticsUnitType
UNION ALL SELECT 'SpecPoleTop',3,0,1		    -- ClassesPolePricing, ClassesPoleGrade
UNION ALL SELECT 'SpecPoleDia',3,0,1		    -- ClassesPolePricing, ClassesPoleGrade, ClassesPoleLength
UNION ALL SELECT 'SpecPilingDim',3,0,1		    -- ClassesPilingPricing, ClassesPilingGrade, ClassesPilingLength
UNION ALL SELECT 'ClassesAdjustment',3,0,1
UNION ALL SELECT 'ClassesYardingSystem',3,0,1
UNION ALL SELECT 'ClassesHaulingCost',3,0,1
UNION ALL SELECT 'ClassesLogDia',3,0,1
UNION ALL SELECT 'ClassesLogGrade',3,0,1   
UNION ALL SELECT 'ClassesLogLength',3,0,1
UNION ALL SELECT 'ClassesLogSort',3,0,1    
UNION ALL SELECT 'ClassesReforestGrade',3,0,1
UNION ALL SELECT 'ClassesStandDia',3,0,1
UNION ALL SELECT 'ClassesStandSource',3,0,1
UNION ALL SELECT 'ClassesTreeSource',3,0,1
UNION ALL SELECT 'ClassesTreeStatus',3,0,1
UNION ALL SELECT 'ClassesLogPricing',3,0,1	    -- SpecsSpeciesCombo, StaticsUnits
UNION ALL SELECT 'ClassesCost',3,0,1	        -- StaticsSpecies, StaticsUnits, StaticsCosts, StaticsCostCombine, StaticsLineItem
UNION ALL SELECT 'RulesPrioritySelector',3,0,1
--- 4
UNION ALL SELECT 'SpecPilingPrice',4,0,1		-- SpecPilingDim, StaticsUnits
UNION ALL SELECT 'SpecPolePrice',4,0,1		    -- SpecPoleUnitPrice, ClassesPoleGrade, ClassesPoleLength
UNION ALL SELECT 'RulesASubO',4,0,1		        -- Shadow, SpeciesGroup
UNION ALL SELECT 'RulesBarkFactor',4,0,1	    -- Shadow, SpeciesGroup
UNION ALL SELECT 'RulesBoardFoot',4,0,1         -- Shadow
UNION ALL SELECT 'RulesCubicFoot',4,0,1         -- Shadow
UNION ALL SELECT 'RulesFormFactor',4,0,1	    -- Shadow, SpeciesGroup
UNION ALL SELECT 'RulesNormality',4,0,1	        -- Shadow (set as 5 in upgrader; benign)
UNION ALL SELECT 'RulesYield',4,0,1		        -- Shadow, SpeciesGroup
UNION ALL SELECT 'PricesLog',4,0,1		        -- ClassesLogPricing,    ClassesLogLength
-- 5
UNION ALL SELECT 'ClassesTreeSpecies',5,0,1	    -- Shadow, StaticsSpecies, SpeciesGroup, plus non pricing rules
-- 6
-- 7

-- ***** DATA-PASS; CONSTANTS-PASS ALREADY COMPLETED
-- 1
UNION ALL SELECT 'Shadow',1,1,0                 -- repeat additive
UNION ALL SELECT 'DataProjectMain',1,1,0		-- predecessors done during import-constants
UNION ALL SELECT 'GroupCruisers',1,1,0          -- raw data has groups of users
-- 2
UNION ALL SELECT 'CompanyUser',2,1,0            -- imports based on raw data in GroupCruisers
UNION ALL SELECT 'ShadowSetForData',2,1,0		-- Project, Shadow
UNION ALL SELECT 'ShadowSetForRules',2,1,0		-- Project, Shadow
UNION ALL SELECT 'ShadowSetForSupples',2,1,0	-- Project, Shadow
UNION ALL SELECT 'DataSectionMain',2,1,0	    -- Project
-- 3
UNION ALL SELECT 'DataStandMain',3,1,0		    -- Project, Section, ShadowSets, DataAdjustment, HarvestSystem, StandSource, Supplements...
-- 4
UNION ALL SELECT 'MapCruiserGroup',4,1,0		-- CompanyUser, CruiserGroup
UNION ALL SELECT 'DataStandPlotFactor',4,1,0	-- Stand
UNION ALL SELECT 'DataStandTreeAge',4,1,0	    -- Stand
UNION ALL SELECT 'DataPlotMain',4,1,0		    -- Stand, User (, cruiser group?)
UNION ALL SELECT 'DataStandSiteIndex',4,1,0		-- Stand
-- 5
UNION ALL SELECT 'DataTreeAdditional',5,1,0	    -- Stand, Species, Age
UNION ALL SELECT 'DataStandMetric',5,1,0		-- Stand, Species, Age
UNION ALL SELECT 'DataTreeMain',5,1,0		    -- ShadowSet, Plot, TreeStatus, StandTreeAge, StandSamplingFactor, Species
UNION ALL SELECT 'MapStandSpeciesSiteIndex',5,1,0 -- Stand, Species, SiteIndex
UNION ALL SELECT 'DataStandHaulingCost',5,1,0	-- Stand, ClassesHaulingCost (6 in upgrader; benign)
-- 6
UNION ALL SELECT 'DataTreeDbhMetric',6,1,0		-- StandMetric
UNION ALL SELECT 'DataTreeSegment',6,1,0	    -- ShadowSet, Tree, LogSort, LogGrade
-- 7
";

        internal static string get_normality_rows_sql = @"
declare @shadow int
select @shadow = spc.RulesYieldShadowId
from ClassesTreeSpecies spc
where spc.Id = @cl_spid

declare @lwr int, @upr int
select @lwr = max(SiteIndex)
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (SiteIndex <= @si)

select @upr = min(SiteIndex)
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (SiteIndex >= @si)

declare @age_lwr_lwr int, @age_lwr_upr int
declare @age_upr_lwr int, @age_upr_upr int

select @age_lwr_lwr = max(TotalAge)
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (SiteIndex = @lwr) and (TotalAge <= @age)

select @age_lwr_upr = min(TotalAge)
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (SiteIndex = @lwr) and (TotalAge >= @age)

select @age_upr_lwr = max(TotalAge)
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (SiteIndex = @upr) and (TotalAge <= @age)

select @age_upr_upr = min(TotalAge)
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (SiteIndex = @upr) and (TotalAge >= @age)


-- can have edge cases that result in differing age values
-- make sure that both lowers are same (larger of the two)
-- and both uppers are the same (lower of the two)

-- incoming age below range, check upr_upr
set @age_upr_upr = (
    SELECT CASE WHEN @age_upr_upr < @age_lwr_upr
    THEN @age_lwr_upr ELSE @age_upr_upr END
);

-- incoming age above range, check lwr_upr
SET @age_lwr_lwr = (
    SELECT CASE WHEN @age_lwr_lwr > @age_upr_lwr
    THEN @age_upr_lwr ELSE @age_lwr_lwr END
);


-- debug
-- select @shadow, @lwr, @upr
-- select @age_lwr_lwr, @age_lwr_upr, @age_upr_lwr, @age_upr_upr


select *
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (yld.SiteIndex = @lwr) and (yld.TotalAge = @age_lwr_lwr)

union all

select *
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (yld.SiteIndex = @upr) and (yld.TotalAge = @age_upr_lwr)

union all

select *
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (yld.SiteIndex = @lwr) and (yld.TotalAge = @age_lwr_upr)

union all

select *
from RulesYield yld
where
	(yld.ShadowId = @shadow) and (yld.SiteIndex = @upr) and (yld.TotalAge = @age_upr_upr)
";

        internal static string get_normality_rows_lite = @"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _tempvars;
CREATE TEMP TABLE IF NOT EXISTS _tempvars (shadow int, lwr int, upr int, age_lwr_lwr int, age_lwr_upr int, age_upr_lwr int, age_upr_upr int);

INSERT OR REPLACE INTO _tempvars (shadow) 
    SELECT RulesYieldShadowId FROM ClassesTreeSpecies WHERE Id = @cl_spid;

UPDATE _tempvars SET lwr = 
    (SELECT MAX(SiteIndex) FROM RulesYield 
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex <= @si)
     );

UPDATE _tempvars SET upr = 
    (SELECT MIN(SiteIndex) FROM RulesYield 
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex >= @si)
     );

UPDATE _tempvars SET age_lwr_lwr = 
    (SELECT MAX(TotalAge) FROM RulesYield
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex = (SELECT lwr FROM _tempvars LIMIT 1))
     AND (TotalAge <= @age)
     );

UPDATE _tempvars SET age_lwr_upr = 
    (SELECT MIN(TotalAge) FROM RulesYield
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex = (SELECT lwr FROM _tempvars LIMIT 1))
     AND (TotalAge >= @age)
     );

UPDATE _tempvars SET age_upr_lwr = 
    (SELECT MAX(TotalAge) FROM RulesYield
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex = (SELECT upr FROM _tempvars LIMIT 1))
     AND (TotalAge <= @age)
     );

UPDATE _tempvars SET age_upr_upr = 
    (SELECT MIN(TotalAge) FROM RulesYield
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex = (SELECT upr FROM _tempvars LIMIT 1))
     AND (TotalAge >= @age)
     );
     
-- SELECT * FROM _tempvars;

-- can have edge cases that result in differing age values
-- make sure that both lowers are same (larger of the two)
-- and both uppers are the same (lower of the two)

-- incoming age below range, check upr_upr
UPDATE _tempvars SET age_upr_upr = (
    SELECT CASE WHEN age_upr_upr < age_lwr_upr
    THEN age_lwr_upr ELSE age_upr_upr END
);

-- incoming age above range, check lwr_upr
UPDATE _tempvars SET age_lwr_lwr = (
    SELECT CASE WHEN age_lwr_lwr > age_upr_lwr
    THEN age_upr_lwr ELSE age_lwr_lwr END
);

-- SELECT * FROM _tempvars;

SELECT *
FROM RulesYield
WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
    AND (SiteIndex = (SELECT lwr FROM _tempvars LIMIT 1))
    AND (TotalAge = (SELECT age_lwr_lwr FROM _tempvars LIMIT 1))

UNION ALL

SELECT *
FROM RulesYield
WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
    AND (SiteIndex = (SELECT upr FROM _tempvars LIMIT 1))
    AND (TotalAge = (SELECT age_upr_lwr FROM _tempvars LIMIT 1))

UNION ALL

SELECT *
FROM RulesYield
WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
    AND (SiteIndex = (SELECT lwr FROM _tempvars LIMIT 1))
    AND (TotalAge = (SELECT age_lwr_upr FROM _tempvars LIMIT 1))

UNION ALL

SELECT *
FROM RulesYield
WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
    AND (SiteIndex = (SELECT upr FROM _tempvars LIMIT 1))
    AND (TotalAge = (SELECT age_upr_upr FROM _tempvars LIMIT 1));
";

        /// <summary>
        /// Runs the same bracketing steps as get_normality_rows_lite, but collects the Ids of the
        /// matched rows in _tempIds instead of selecting them. It then adds Id + 1 for every
        /// collected Id and returns each RulesYield row whose Id is in that set. For example,
        /// matches 10, 12, 10 and 12 become 10, 12, 10, 12, 11, 13, 11, 13, and IN returns rows 10
        /// to 13 once each. The Id + 1 row is whatever row holds that Id, with no check on its
        /// shadow, site index or age. Both temp tables are dropped first so earlier Ids do not
        /// carry over into a rerun.
        /// </summary>
        internal static string get_dual_normality_rows_lite = @"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _tempvars;
DROP TABLE IF EXISTS _tempIds;
CREATE TEMP TABLE IF NOT EXISTS _tempvars (shadow int, lwr int, upr int
    , age_lwr_lwr int, age_lwr_upr int, age_upr_lwr int, age_upr_upr int);
CREATE TEMP TABLE IF NOT EXISTS _tempIds (Id int);

INSERT OR REPLACE INTO _tempvars (shadow) 
    SELECT RulesYieldShadowId FROM ClassesTreeSpecies WHERE Id = @cl_spid;

UPDATE _tempvars SET lwr = 
    (SELECT MAX(SiteIndex) FROM RulesYield 
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex <= @si)
     );

UPDATE _tempvars SET upr = 
    (SELECT MIN(SiteIndex) FROM RulesYield 
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex >= @si)
     );

UPDATE _tempvars SET age_lwr_lwr = 
    (SELECT MAX(TotalAge) FROM RulesYield
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex = (SELECT lwr FROM _tempvars LIMIT 1))
     AND (TotalAge <= @age)
     );

UPDATE _tempvars SET age_lwr_upr = 
    (SELECT MIN(TotalAge) FROM RulesYield
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex = (SELECT lwr FROM _tempvars LIMIT 1))
     AND (TotalAge >= @age)
     );

UPDATE _tempvars SET age_upr_lwr = 
    (SELECT MAX(TotalAge) FROM RulesYield
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex = (SELECT upr FROM _tempvars LIMIT 1))
     AND (TotalAge <= @age)
     );

UPDATE _tempvars SET age_upr_upr = 
    (SELECT MIN(TotalAge) FROM RulesYield
     WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
     AND (SiteIndex = (SELECT upr FROM _tempvars LIMIT 1))
     AND (TotalAge >= @age)
     );
     
-- SELECT * FROM _tempvars;

-- can have edge cases that result in differing age values
-- make sure that both lowers are same (larger of the two)
-- and both uppers are the same (lower of the two)

-- incoming age below range, check upr_upr
UPDATE _tempvars SET age_upr_upr = (
    SELECT CASE WHEN age_upr_upr < age_lwr_upr
    THEN age_lwr_upr ELSE age_upr_upr END
);

-- incoming age above range, check lwr_upr
UPDATE _tempvars SET age_lwr_lwr = (
    SELECT CASE WHEN age_lwr_lwr > age_upr_lwr
    THEN age_upr_lwr ELSE age_lwr_lwr END
);

-- SELECT * FROM _tempvars;
-- INSERT OR REPLACE INTO _tempIds (ind_lwr_lwr, ind_lwr_upr, ind_upr_lwr, ind_upr_upr) VALUES(0, 0, 0, 0);
-- UPDATE _tempIds SET ind_lwr_lwr = (
INSERT INTO _tempIds (Id)
    SELECT Id FROM RulesYield
    WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
        AND (SiteIndex = (SELECT lwr FROM _tempvars LIMIT 1))
        AND (TotalAge = (SELECT age_lwr_lwr FROM _tempvars LIMIT 1));

INSERT INTO _tempIds (Id)
    SELECT Id FROM RulesYield
    WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
        AND (SiteIndex = (SELECT upr FROM _tempvars LIMIT 1))
        AND (TotalAge = (SELECT age_upr_lwr FROM _tempvars LIMIT 1));

INSERT INTO _tempIds (Id)
    SELECT Id FROM RulesYield
    WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
        AND (SiteIndex = (SELECT lwr FROM _tempvars LIMIT 1))
        AND (TotalAge = (SELECT age_lwr_upr FROM _tempvars LIMIT 1));

INSERT INTO _tempIds (Id)
    SELECT Id FROM RulesYield
    WHERE (ShadowId = (SELECT shadow FROM _tempvars LIMIT 1))
        AND (SiteIndex = (SELECT upr FROM _tempvars LIMIT 1))
        AND (TotalAge = (SELECT age_upr_upr FROM _tempvars LIMIT 1));

INSERT INTO _tempIds (Id) SELECT Id + 1 FROM _tempIds;
-- SELECT * FROM _tempIds;

SELECT * FROM RulesYield
WHERE Id IN (SELECT * FROM _tempIds)
";

        #endregion

        internal static string growth_scratch_raw_sql = @"
select
      dsm.SpcsAbrv, dbh.GrownAge, dsm.Age, dbh.Bapa, dbh.Tpa, dbh.Lpa, dbh.TotalHeight, dbh.Dbh
    , dbh.GrossCuFtPa, dbh.GrossBdFtPa, dbh.NetCuFtPa, dbh.NetBdFtPa
from DataStandMetric dsm
inner join DataTreeDbhMetric dbh on dbh.DataStandMetricId = dsm.Id
where (dsm.DataStandMainId = @StandId) and (dbh.GrownAge is not null)
";
        /// <summary>
        /// Groups the stand's rows that have a GrownAge by species and GrownAge. Bapa, Tpa and Lpa
        /// are summed. Height, Dbh and the four volumes become Tpa-weighted means, sum(x * Tpa) /
        /// sum(Tpa); for example, Dbh 10 at Tpa 30 and Dbh 14 at Tpa 10 give (300 + 140) / 40 = 11.
        /// OrigAge is the smallest stand-metric Age in the group. A group whose Tpa sums to zero
        /// divides by zero, which yields NULL in SQLite and raises an error in SQL Server.
        /// </summary>
        internal static string growth_scratch_weighted_sql = @"
select 
	  s.SpcsAbrv, s.GrownAge, s.OrigAge, s.Bapa, s.Tpa, s.Lpa
	, s.WtdTotHt/s.Tpa as TotHt , s.WtdTotDbh/s.Tpa as Dbh
	, WtdTotCuFtPa_G/s.Tpa as CuFtPa_G, WtdTotBdFtPa_G/s.Tpa as BdFtPa_G
	, WtdTotCuFtPa_N/s.Tpa as CuFtPa_N, WtdTotBdFtPa_N/s.Tpa as BdFtPa_N
FROM (
	select
		  dsm.SpcsAbrv, dbh.GrownAge, min(dsm.Age) as OrigAge
        , sum(Bapa) as Bapa, sum(Tpa) as Tpa, sum(Lpa) as Lpa
		, sum(dbh.TotalHeight * dbh.Tpa)	as WtdTotHt
		, sum(dbh.Dbh * dbh.Tpa)			as WtdTotDbh
		, sum(dbh.GrossCuFtPa * dbh.Tpa)	as WtdTotCuFtPa_G
		, sum(dbh.GrossBdFtPa * dbh.Tpa)	as WtdTotBdFtPa_G
		, sum(dbh.NetCuFtPa * dbh.Tpa)		as WtdTotCuFtPa_N
		, sum(dbh.NetBdFtPa * dbh.Tpa)		as WtdTotBdFtPa_N
	from DataStandMetric dsm
	inner join DataTreeDbhMetric dbh on dbh.DataStandMetricId = dsm.Id
	where (dsm.DataStandMainId = @StandId) and (dbh.GrownAge is not null)
	group by dsm.SpcsAbrv, dbh.GrownAge
) s 
order by s.SpcsAbrv, s.GrownAge
";
        /// <summary>
        /// Groups like growth_scratch_weighted_sql, and height and Dbh are still Tpa-weighted
        /// means. The four volume columns, however, are plain sums per group, not weighted
        /// averages. It also returns the smallest SiteIndex and the summed Stocking of each species
        /// and GrownAge group.
        /// </summary>
        internal static string get_stand_keyboard_growth_sql = @"
select 
	  s.SpcsAbrv, s.GrownAge, s.OrigAge, s.Bapa, s.Tpa, s.Lpa
	, s.WtdTotHt/s.Tpa as TotHt , s.WtdTotDbh/s.Tpa as Dbh
	, TotCuFtPa_G as CuFtPa_G, TotBdFtPa_G as BdFtPa_G
	, TotCuFtPa_N as CuFtPa_N, TotBdFtPa_N as BdFtPa_N
	, SiteIndex, Stocking
FROM (
	select
		  dsm.SpcsAbrv, dbh.GrownAge, min(dsm.Age) as OrigAge
        , sum(Bapa) as Bapa, sum(Tpa) as Tpa, sum(Lpa) as Lpa
		, sum(dbh.TotalHeight * dbh.Tpa)	as WtdTotHt
		, sum(dbh.Dbh * dbh.Tpa)			as WtdTotDbh
		, sum(dbh.GrossCuFtPa)	    as TotCuFtPa_G
		, sum(dbh.GrossBdFtPa)	    as TotBdFtPa_G
		, sum(dbh.NetCuFtPa)		as TotCuFtPa_N
		, sum(dbh.NetBdFtPa)		as TotBdFtPa_N
		, min(dbh.SiteIndex) as SiteIndex
		, sum(dbh.Stocking) as Stocking

	from DataStandMetric dsm
	inner join DataTreeDbhMetric dbh on dbh.DataStandMetricId = dsm.Id
	where (dsm.DataStandMainId = @StandId) and (dbh.GrownAge is not null)
	group by dsm.SpcsAbrv, dbh.GrownAge
) s 
order by s.SpcsAbrv, s.GrownAge
";
        /// <summary>
        /// Takes only rows whose GrownAge is NULL, so the GROUP BY puts all of a species' rows into
        /// one group. SiteIndex comes from a second subquery over every row of the stand, grown or
        /// not, and takes the minimum per species. The left join keeps a species even if that
        /// subquery yields no site index for it. Since GrownAge is always NULL here, the ORDER BY
        /// sorts by species alone.
        /// </summary>
        internal static string get_stand_keyboard_input_sql = @"
select 
  s.SpcsAbrv, s.GrownAge, s.OrigAge, s.Bapa, s.Tpa, s.Lpa
, s.WtdTotHt/s.Tpa as TotHt , s.WtdTotDbh/s.Tpa as Dbh
, TotCuFtPa_G as CuFtPa_G, TotBdFtPa_G as BdFtPa_G
, TotCuFtPa_N as CuFtPa_N, TotBdFtPa_N as BdFtPa_N
, si.SiteIndex, s.Stocking
FROM (
  select
  dsm.SpcsAbrv, dbh.GrownAge, min(dsm.Age) as OrigAge
  , sum(Bapa) as Bapa, sum(Tpa) as Tpa, sum(Lpa) as Lpa
  , sum(dbh.TotalHeight * dbh.Tpa)	as WtdTotHt
  , sum(dbh.Dbh * dbh.Tpa)			as WtdTotDbh
  , sum(dbh.GrossCuFtPa)	    as TotCuFtPa_G
  , sum(dbh.GrossBdFtPa)	    as TotBdFtPa_G
  , sum(dbh.NetCuFtPa)		as TotCuFtPa_N
  , sum(dbh.NetBdFtPa)		as TotBdFtPa_N
  , sum(dbh.Stocking) as Stocking
  from DataStandMetric dsm
  inner join DataTreeDbhMetric dbh on dbh.DataStandMetricId = dsm.Id
  where (dsm.DataStandMainId = @StandId) and (dbh.GrownAge is null)
  group by dsm.SpcsAbrv, dbh.GrownAge
) s 
left outer join (
  select dsm.SpcsAbrv, min(dbh.SiteIndex) as SiteIndex
  from DataStandMetric dsm
  inner join DataTreeDbhMetric dbh on dbh.DataStandMetricId = dsm.Id
  where (dsm.DataStandMainId = @StandId) -- and (dbh.GrownAge is null)
  group by dsm.SpcsAbrv
) si on si.SpcsAbrv = s.SpcsAbrv
order by s.SpcsAbrv, s.GrownAge;
";
    }
}
