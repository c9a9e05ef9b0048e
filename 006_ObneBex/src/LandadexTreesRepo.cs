using Common;
using Db_Growth;
using DbDrivers;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;   // for sql parameters

namespace ObneBex
{
    /// <summary>
    /// Wraps DataTreeLandadex table for GrowthDb in Growth db
    /// </summary>
    public class LandadexTreesRepo : Repository<DataTreeFv>
    {
        /// <summary>
        /// Create repo on held growth object passed in.
        /// </summary>
        public LandadexTreesRepo(GrowthHandler growth) : base(growth) { }

        /// <summary>
        /// Get the min and max years for data in landadex table.
        /// </summary>
        public (int, int) ReadGrowthRange(int[] StandIds)
        {
            var db = _growth;
            var con = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);

            // convert sql params and run
            string csv = Helper.BuildCsv(StandIds);
            // All ids travel as one comma-separated string. The SQL splits it into the _Ids temp
            // table, so the list length never changes the parameter count.
            var p = new SqlParameter("@id_list", csv);
            DbParameter[] parms = con.ConvertParameters(new SqlParameter[]{p});
            // The same parameters are reused for both queries. Each query rebuilds _Ids from
            // scratch. A range with no rows comes back as 0.
            int min = db.ExecuteSqlQueryScalarNonTransactional<int?>(sql_grow_range_min, parms) ?? 0;
            int max = db.ExecuteSqlQueryScalarNonTransactional<int?>(sql_grow_range_max, parms) ?? 0;

            return (min, max);
        }

        /// <summary>
        /// Gets the years we can interpolate between, also ensures the stand we want was run.
        /// We have to make sure that there IS a stand run and that the year in question
        /// requires interpolation.
        /// </summary>
        /// <param name="GrowTo">The year we really want a simulation for</param>
        /// <param name="StandId">The stand we want years for.</param>
        public (int, int) ReadInterpolationRange(int GrowTo, int StandId)
        {
            var db = _growth;
            var con = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);

            // convert sql params and run
            var sid = new SqlParameter("@StandId", StandId);
            DbParameter[] parms = con.ConvertParameters(new SqlParameter[]{sid});
            // A stand with no simulated years gives (0,0). Any GrowTo then lands on one of the
            // clamps below.
            int min = db.ExecuteSqlQueryScalarNonTransactional<int?>(sql_landadex_range_min, parms) ?? 0;
            int max = db.ExecuteSqlQueryScalarNonTransactional<int?>(sql_landadex_range_max, parms) ?? 0;
            // Outside the simulated span, the range collapses to the nearest end year, so no
            // interpolation is done.
            if (GrowTo < min) return (min,min);
            if (GrowTo > max) return (max,max);
            var by = new SqlParameter("@GrowTo", GrowTo);
            // The parameters are rebuilt because the year queries also need @GrowTo.
            parms = con.ConvertParameters(new SqlParameter[]{sid, by});
            // high is the last simulated year at or before GrowTo, and low is the first at or
            // after it. Example: with years 2020 and 2030 and GrowTo 2025, this returns
            // (2020,2030). If GrowTo is itself simulated, it returns (GrowTo,GrowTo).
            int high = db.ExecuteSqlQueryScalarNonTransactional<int?>(sql_years_simulated_on, parms) ?? 0;
            int low = db.ExecuteSqlQueryScalarNonTransactional<int?>(sql_years_simulated_after, parms) ?? 0;

            return (high, low);
        }
        
        /// <summary>
        /// Get list of all stands we have no landadex run for.
        /// We use this to identify which landadex runs to perform before growing.
        /// </summary>
        public List<int> NeedLandadexCompute(int[] StandIds)
        {            
            var db = _growth;
            var con = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);

            // convert sql params and run
            string csv = Helper.BuildCsv(StandIds);
            var p = new SqlParameter("@id_list", csv);
            DbParameter[] parms = con.ConvertParameters(new SqlParameter[]{p});
            // The result holds the ids from the list that have no DataTreeLandadex rows at all.
            // Duplicate ids collapse because of INSERT OR REPLACE into _Ids.
            List<int> need = db.ExecuteSqlQueryNonTransactional<int>(sql_landadex_needed, parms);

            return need;
        }

        #region --- loaders into growth working set ---------------------------------

        /// <summary>
        /// Reads the simulated trees of one stand for exactly year GrowTo, ordered by tree. Rows
        /// with no DataTreeMainId are skipped.
        /// </summary>
        public List<DataTreeGrown> ReadTrees(int GrowTo, int StandId)
        {
            var db = _growth;
            var p1 = new SqlParameter("@GrowTo", GrowTo);
            var p2 = new SqlParameter("@StandId", StandId);
            var con = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
            DbParameter[] parms = con.ConvertParameters(new SqlParameter[]{p1, p2});
            return db.ExecuteSqlQueryNonTransactional<DataTreeGrown>(sql_trees_on, parms);
        }

        #endregion

        #region --- sql ---------------------------------

        private const string sql_id_list = @"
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

";

        private const string sql_grow_range_min = sql_id_list + @"select MIN (Year)
from DataTreeLandadex t
INNER JOIN _Ids ids ON t.DataStandMainId = ids.csv
";

        private const string sql_grow_range_max = sql_id_list + @"select MAX (Year)
from DataTreeLandadex t
INNER JOIN _Ids ids ON t.DataStandMainId = ids.csv
";

        private const string sql_landadex_needed = sql_id_list + @"SELECT csv 
FROM _Ids
WHERE csv NOT IN (SELECT DISTINCT DataStandMainId FROM DataTreeLandadex)
";

        private const string sql_landadex_range_min = "select MIN (Year) from DataTreeLandadex where DataStandMainId = @StandId";

        private const string sql_landadex_range_max = "select MAX (Year) from DataTreeLandadex where DataStandMainId = @StandId";

        private const string sql_years_simulated_on = @"
select max(Year) from DataTreeLandadex 
where (Year <= @GrowTo) AND (DataStandMainId = @StandId);";

        private const string sql_years_simulated_after = @"
select min(Year) from DataTreeLandadex 
where (Year >= @GrowTo) AND (DataStandMainId = @StandId);";

        private const string sql_trees_on = @"
SELECT Id, DataStandMainId,  DataTreeMainId
, Year, Age
, Dbh, Tpa, TotalHeight, CR
, StaticSpeciesId, StatusCode, OrigAge
FROM DataTreeLandadex 
WHERE (Year = @GrowTo) AND (DataStandMainId = @StandId) AND (DataTreeMainId IS NOT NULL)
ORDER BY DataTreeMainId;";

        #endregion
    }
}
