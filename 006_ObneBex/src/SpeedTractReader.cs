/*
 * Sums stand acreage per tract for a comma-separated list of stand ids, split into timbered,
 * non-stocked and non-timbered parts. Like SpeedNtnsAcreageReader, it picks the SQL Server text or
 * the SQLite batch by the parent's Mechanism. parseRow maps each tract row to a ReadTract.
 */
using DTOs;
using Common;
using System.Data.Common;

namespace ObneBex
{
    public class SpeedTractReader : DbDrivers.SqlReader<ReadTract>
    {
        private SpeedReader _parent;
        /// <summary>
        /// The inner query groups by tract and category, counting NULL as '', so each inner row has
        /// a sum in at most one of the three columns; the outer MAX merges them into one row per
        /// tract. For example, tract A with 10 timbered and 5 'NT' acres gives inner rows (10,0,0)
        /// and (0,5,0), and the outer row has TimberAcres 10, NonTimberAcres 5 and a total of 15.
        /// Other category codes add to no column.
        /// </summary>
        internal const string sql_tractacres_ms = @"
-- DECLARE @id_list varchar(max) = '14,15,16,17,18'
SELECT x.TractName
    , ROUND(MAX(x.TimberAcres), 2) AS TimberAcres
    , ROUND(MAX(x.NonStockedAcres), 2) AS NonStockedAcres
    , ROUND(MAX(x.NonTimberAcres), 2) AS NonTimberedAcres
    , ROUND(MAX(x.TimberAcres) + MAX(x.NonStockedAcres) + MAX(x.NonTimberAcres),2) AS TotalAcres
FROM (
    SELECT s.TractName --, s.NtnsCategory
        , SUM(CASE WHEN (s.NtnsCategory = '') OR (s.NtnsCategory IS NULL) THEN s.GrossGeographicAcres ELSE 0 END) AS TimberAcres
        , SUM(CASE WHEN s.NtnsCategory = 'NT' THEN s.GrossGeographicAcres ELSE 0 END) AS NonTimberAcres
        , SUM(CASE WHEN s.NtnsCategory = 'NS' THEN s.GrossGeographicAcres ELSE 0 END) AS NonStockedAcres
    FROM DataStandMain s
    inner join (
        SELECT * FROM STRING_SPLIT(@id_list, ',')
    ) ids on ids.value = s.Id
    -- WHERE s.DataProjectMainId = 11
    GROUP BY s.TractName, ISNULL(s.NtnsCategory, '')
) x
GROUP BY x.TractName
ORDER BY x.TractName
";
        internal const string sql_tractacres_lite = @"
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

SELECT x.TractName
    , ROUND(MAX(x.TimberAcres), 2)
    , ROUND(MAX(x.NonStockedAcres), 2)
    , ROUND(MAX(x.NonTimberAcres), 2)
    , ROUND(MAX(x.TimberAcres) + MAX(x.NonStockedAcres) + MAX(x.NonTimberAcres),2) AS TotalAcres
FROM (
    SELECT s.TractName --, s.NtnsCategory
        , SUM(CASE WHEN (s.NtnsCategory = '') OR (s.NtnsCategory IS NULL) THEN s.GrossGeographicAcres ELSE 0 END) AS TimberAcres
        , SUM(CASE WHEN s.NtnsCategory = 'NT' THEN s.GrossGeographicAcres ELSE 0 END) AS NonTimberAcres
        , SUM(CASE WHEN s.NtnsCategory = 'NS' THEN s.GrossGeographicAcres ELSE 0 END) AS NonStockedAcres
    FROM DataStandMain s
    INNER JOIN _Ids ids ON s.Id = ids.csv
    -- WHERE s.DataProjectMainId = 43
    GROUP BY s.TractName, IFNULL(s.NtnsCategory, '')
) x
GROUP BY x.TractName
ORDER BY x.TractName
";
        public SpeedTractReader(SpeedReader parent, DbDrivers.DbBase connect) : base(connect)
        {
            _parent = parent;
        }

        protected override System.Data.Common.DbConnection getConnection()
        {
            return _parent.Connection;
        }

        public string DefaultSql { get { if (_parent.Mechanism != DbMechanism.EF6_SQLITE) { return sql_tractacres_ms; } return sql_tractacres_lite; } }

        /// <summary>
        /// Column 1 is timbered, 2 non-stocked and 3 non-timbered acres, following the outer SELECT
        /// order rather than the order of the inner sums.
        /// </summary>
        protected override ReadTract parseRow(DbDataReader row, int rownumber)
        {
            return new ReadTract()
            {
                TractName = row.safeGetString(0),
                TimberedAcres = row.safeGetDouble(1),
                NonStockedAcres = row.safeGetDouble(2),
                NonTimberedAcres = row.safeGetDouble(3),
                TotalAcres = row.safeGetDouble(4)
            };
        }
    }
}
