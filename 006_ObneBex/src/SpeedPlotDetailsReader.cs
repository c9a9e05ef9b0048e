/*
 * Reads per-plot summary details for a set of stands in one query and turns each result row into a
 * ReadPlotDetails. The query text is chosen on each use from the parent SpeedReader's database
 * mechanism, and it runs on the parent's connection rather than one of its own. Both dialects
 * first load the comma-separated @id_list of stand ids into a temporary table. They then join
 * every plot of those stands to three per-plot aggregates over its trees and plot factors, and
 * parseRow depends on the column order that both produce.
 */
using Common;
using Db_LandadexIn;
using Db_LandadexOut;
using Db_Growth;
using Db_Import;
using Db_Two2;
using DbDrivers;
using DTOs;
using System.Data.Common;

namespace ObneBex {
    public class SpeedPlotDetailsReader : SqlReader<ReadPlotDetails> {

        /// <summary>
        /// Parent reader that owns the connection and the mechanism; getConnection and sql read
        /// from it on every use.
        /// </summary>
        SpeedReader _parent;

        public SpeedPlotDetailsReader(SpeedReader parent, DbBase connect) : base(connect) { _parent = parent; }

        /// <summary>
        /// Uses the parent's connection, so a temp table made by one run is still there on the next
        /// run over the same connection, which is why both scripts drop the id table before
        /// building it again.
        /// </summary>
        protected override DbConnection getConnection() => _parent.Connection;


        string sql_ms = @"
-- declare @id_list varchar(max) = '14, 15, 16, 17, 18, 10, 11, 12, 13, 56, 57, 58, 59'
-- DECLARE @DefaultFp INT = 16

DROP TABLE IF EXISTS #IdList
SELECT CAST(value as int) AS csv INTO #IdList
FROM STRING_SPLIT(@id_list, ',')

SELECT
	  plot.Id
    , ISNULL(plot.BafInAt, 
        CASE WHEN (InAt.mx IS NULL) AND (InAt.mn IS NULL) THEN ''
        ELSE CASE WHEN (InAt.mx = InAt.mn) OR (InAt.mx IS NULL) 
		    THEN CASE WHEN (InAt.mn = @DefaultBh) THEN 'BH' ELSE 'FP' END
            ELSE '**' END 
	    END
      ) AS FpInAt
    , CASE WHEN (BafPf.mx = BafPf.mn) OR (BafPf.mx IS NULL) THEN CAST (BafPf.mx AS VARCHAR) ELSE '**' END AS Pf
	, pf.*
--	, *
	FROM DataPlotMain plot
	INNER JOIN #IdList Ids on Ids.csv = plot.DataStandMainId
	LEFT JOIN (
		-- SELECT p.Id AS Id, MIN(ISNULL(t.FormPoint, @DefaultFp)) AS mn, MAX(ISNULL(t.FormPoint, @DefaultFp)) AS mx
        SELECT p.Id AS Id
            , MIN(ISNULL(t.FormPoint, @DefaultFp)) AS mn
            , MAX(ISNULL(t.FormPoint, @DefaultFp)) AS mx
		FROM DataPlotMain p
		INNER JOIN #IdList Ids on Ids.csv = p.DataStandMainId
		INNER JOIN DataTreeMain t on t.DataPlotMainId = p.Id
		INNER JOIN DataStandPlotFactor pf ON (pf.Id = t.DataStandPlotFactorId)
		WHERE ((pf.PfType = 1) OR (pf.PfType = 2))
		GROUP BY p.Id
	) InAt ON InAt.Id = plot.Id
	LEFT JOIN (
		SELECT p.Id AS Id, MIN(t.PlotFactorInput) AS mn, MAX(t.PlotFactorInput) AS mx
		FROM DataPlotMain p
		INNER JOIN #IdList Ids on Ids.csv = p.DataStandMainId
		INNER JOIN DataTreeMain t on t.DataPlotMainId = p.Id
		INNER JOIN DataStandPlotFactor pf ON (pf.Id = t.DataStandPlotFactorId)
		WHERE ((pf.PfType = 1) OR (pf.PfType = 2))
		GROUP BY p.Id
	) BafPf ON BafPf.Id = plot.Id
	LEFT JOIN (
		-- 0: StandAlone; 1: BasalNum; 2: Bx, 3: Fx, 4: Rx, 5: Sx, 6: Ax, 7: Vx, 8: Blank
		SELECT p.Id AS Id
			, SUM (t.TreeCount) AS TotalCount
			, SUM (CASE WHEN 
				((pf.PfType = 1) OR (pf.PfType = 2))
				THEN t.TreeCount ELSE NULL END) AS BafCt
			, SUM (CASE WHEN 
				((pf.PfType = 1) OR (pf.PfType = 2)) 
				AND ((t.BoleHeight > 0) OR (t.TotalHeight > 0))
				THEN t.TreeCount ELSE NULL END) AS BafMeasCount
			, SUM (CASE WHEN 
				((pf.PfType = 1) OR (pf.PfType = 2)) 
				AND ((t.IsCountTree = 1) AND ((t.Dbh = 0) OR (t.Dbh IS NULL)))
				THEN t.TreeCount ELSE NULL END) AS BafCtCount
			, SUM (CASE WHEN 
				((pf.PfType = 1) OR (pf.PfType = 2)) 
				AND ((t.IsCountTree = 1) AND (t.Dbh > 0))
				THEN t.TreeCount ELSE NULL END) AS BafCtDbhCount
			, SUM (CASE WHEN 
				((pf.PfType = 3) OR (pf.PfType = 6))
				THEN t.TreeCount ELSE NULL END) AS AreaCount
			, SUM (CASE WHEN 
				((pf.PfType = 4) OR (pf.PfType = 7))
				THEN t.TreeCount ELSE NULL END) AS RvCount
			, SUM (CASE WHEN 
				((pf.PfType = 0) OR (pf.PfType = 5))
				THEN t.TreeCount ELSE NULL END) AS StripCount
		FROM DataPlotMain p
		INNER JOIN #IdList Ids on Ids.csv = p.DataStandMainId
		INNER JOIN DataTreeMain t on t.DataPlotMainId = p.Id
		INNER JOIN DataStandPlotFactor pf ON (pf.Id = t.DataStandPlotFactorId)
		GROUP BY p.Id
	) pf ON pf.Id = plot.Id
-- DROP TABLE #IdList";

        /// <summary>
        /// SQLite version with the same output columns; temp_store = 2 keeps the temp table in
        /// memory. The recursive CTE peels one piece off the front per step: '14, 15' yields '',
        /// '14', ' 15' and stops once the remainder has no comma, and trim plus the empty-word
        /// filter leave '14' and '15'. The pf aggregate sums TreeCount per plot over all types
        /// (TotalCount), types 1 and 2 (BafCt), and its subsets with a height over 0, count trees
        /// without DBH, and count trees with DBH. It also sums types 3 and 6 (AreaCount), 4 and 7
        /// (RvCount), and 0 and 5 (StripCount). A sum with no matching trees is NULL, not 0.
        /// </summary>
        string sql_lite = @"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _IdList;
CREATE TEMP TABLE IF NOT EXISTS _IdList (csv varchar(8));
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
INSERT OR REPLACE INTO _IdList (csv)
    SELECT trim(word) FROM split WHERE word != '';

SELECT
plot.Id
    , IFNULL(plot.BafInAt, 
		CASE WHEN (InAt.mx IS NULL) AND (InAt.mn IS NULL) THEN ''
		ELSE CASE WHEN (InAt.mx = InAt.mn) OR (InAt.mx IS NULL) 
			THEN CASE WHEN (InAt.mn = @DefaultBh) THEN 'BH' ELSE 'FP' END
			ELSE '**' END 
		END
	 ) AS FpInAt
/*
    , CASE WHEN (InAt.mx IS NULL) AND (InAt.mn IS NULL) THEN ''
      ELSE CASE WHEN (InAt.mx = InAt.mn) OR (InAt.mx IS NULL) 
		THEN CASE WHEN (InAt.mn = @DefaultFp) THEN 'FP' ELSE 'DBH' END
        ELSE '**' END 
	  END AS FpInAt
    , CASE WHEN (InAt.mx = InAt.mn) OR (InAt.mx IS NULL) THEN 
        CASE WHEN (InAt.mn = @DefaultFp) THEN 'FP' ELSE 'DBH' END
        -- CAST (InAt.mx AS VARCHAR) 
        ELSE '**' END AS FpInAt
*/
, CASE WHEN (BafPf.mx = BafPf.mn) OR (BafPf.mx IS NULL) THEN CAST (BafPf.mx AS VARCHAR) ELSE '**' END AS Pf
, pf.*
-- , *
FROM DataPlotMain plot
INNER JOIN _IdList Ids on Ids.csv = plot.DataStandMainId
LEFT JOIN (
    -- SELECT p.Id AS Id, MIN(IFNULL(t.FormPoint, 16.0)) AS mn, MAX(IFNULL(t.FormPoint, 16.0)) AS mx
    SELECT p.Id AS Id
        , p.BafInAt, MIN(IFNULL(t.FormPoint, @DefaultFp)) AS mn
        , p.BafInAt, MAX(IFNULL(t.FormPoint, @DefaultFp)) AS mx
    FROM DataPlotMain p
    INNER JOIN _IdList Ids on Ids.csv = p.DataStandMainId
    INNER JOIN DataTreeMain t on t.DataPlotMainId = p.Id
    INNER JOIN DataStandPlotFactor pf ON (pf.Id = t.DataStandPlotFactorId)
    WHERE ((pf.PfType = 1) OR (pf.PfType = 2))
    GROUP BY p.Id
) InAt ON InAt.Id = plot.Id
LEFT JOIN (
    SELECT p.Id AS Id, MIN(t.PlotFactorInput) AS mn, MAX(t.PlotFactorInput) AS mx
    FROM DataPlotMain p
    INNER JOIN _IdList Ids on Ids.csv = p.DataStandMainId
    INNER JOIN DataTreeMain t on t.DataPlotMainId = p.Id
    INNER JOIN DataStandPlotFactor pf ON (pf.Id = t.DataStandPlotFactorId)
    WHERE ((pf.PfType = 1) OR (pf.PfType = 2))
    GROUP BY p.Id
) BafPf ON BafPf.Id = plot.Id
LEFT JOIN (
    -- 0: StandAlone; 1: BasalNum; 2: Bx, 3: Fx, 4: Rx, 5: Sx, 6: Ax, 7: Vx, 8: Blank
    SELECT p.Id AS Id
    , SUM (t.TreeCount) AS TotalCount
    , SUM (CASE WHEN 
        ((pf.PfType = 1) OR (pf.PfType = 2))
        THEN t.TreeCount ELSE NULL END) AS BafCt
    , SUM (CASE WHEN 
        ((pf.PfType = 1) OR (pf.PfType = 2)) 
        AND ((t.BoleHeight > 0) OR (t.TotalHeight > 0))
        THEN t.TreeCount ELSE NULL END) AS BafMeasCount
    , SUM (CASE WHEN 
        ((pf.PfType = 1) OR (pf.PfType = 2)) 
        AND ((t.IsCountTree = 1) AND ((t.Dbh = 0) OR (t.Dbh IS NULL)))
        THEN t.TreeCount ELSE NULL END) AS BafCtCount
    , SUM (CASE WHEN 
        ((pf.PfType = 1) OR (pf.PfType = 2)) 
        AND ((t.IsCountTree = 1) AND (t.Dbh > 0))
        THEN t.TreeCount ELSE NULL END) AS BafCtDbhCount
    , SUM (CASE WHEN 
        ((pf.PfType = 3) OR (pf.PfType = 6))
        THEN t.TreeCount ELSE NULL END) AS AreaCount
    , SUM (CASE WHEN 
        ((pf.PfType = 4) OR (pf.PfType = 7))
        THEN t.TreeCount ELSE NULL END) AS RvCount
    , SUM (CASE WHEN 
        ((pf.PfType = 0) OR (pf.PfType = 5))
        THEN t.TreeCount ELSE NULL END) AS StripCount
    FROM DataPlotMain p
    INNER JOIN _IdList Ids on Ids.csv = p.DataStandMainId
    INNER JOIN DataTreeMain t on t.DataPlotMainId = p.Id
    INNER JOIN DataStandPlotFactor pf ON (pf.Id = t.DataStandPlotFactorId)
    GROUP BY p.Id
) pf ON pf.Id = plot.Id
";

        /// <summary>
        /// EF6_SQLITE gets sql_lite; every other mechanism gets the T-SQL script.
        /// </summary>
        public string sql => _parent.Mechanism == DbMechanism.EF6_SQLITE ? sql_lite : sql_ms;


        /// <summary>
        /// Maps by position: 0 plot id, 1 FpInAt, 2 Pf, then the pf columns, skipping 3 (pf.Id) and
        /// 5 (BafCt). Column 11, StripCount, lands in S1Count. Changing either script's select list
        /// means changing these indexes too.
        /// </summary>
        protected override ReadPlotDetails parseRow(DbDataReader row, int rownumber) {

            var id = row.safeGetInt_zi(0);  // plot.Id

            var s1 = row.safeGetString(1);
            var s2 = row.safeGetString(2);
            return new ReadPlotDetails {
                PlotId      = id,
                BafInAt     = s1,
                BafPf       = s2,
                TotalCount  = row.safeGetInt(4),
                BafMeasCount = row.safeGetInt(6),
                BafCtCount  = row.safeGetInt(7),
                BafCtDbhCount = row.safeGetInt(8),
                AreaCount   = row.safeGetInt(9),
                RvCount     = row.safeGetInt(10),
                S1Count = row.safeGetInt(11)
            };
        }
    }
}
