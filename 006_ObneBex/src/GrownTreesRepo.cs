/*
 * Reads grown-tree rows for stands, either straight from the growth database or, for stands
 * entered only by keyboard, through a query that runs on another handler's database with the
 * growth database file attached. The three keyboard queries share one SQL builder that fills temp
 * tables with the qualifying stand ids and their grown trees, detaches, and then selects the
 * trees; each caller supplies only the join or WHERE clause. Parameters are built as SqlParameter
 * and then converted by the connector for the database the query runs on.
 */
using Common;
using Db_Growth;  // DataTreeGrown
using DbDrivers;    // for converting param
using System.Collections.Generic;
using System.Data; // for sql param type
using System.Data.Common;
using System.Data.SqlClient;   // for sql parameters

namespace ObneBex
{
    /// <summary>
    /// Wraps DataTreeGrown table for GrowthDb attached to aci2 context 
    /// </summary>
    public class GrownTreesRepo : Repository<DataTreeGrown>
    {
        /// <summary>
        /// Create repo on held growth object passed in.
        /// </summary>
        public GrownTreesRepo(GrowthHandler growth) : base(growth) { }

        /// <summary>
        /// Rows come back ordered by tree id, so the trees of a stand arrive in a stable order.
        /// </summary>
        private const string sql_read_for_stand = "select * from DataTreeGrown where DataStandMainId = @StandId order by DataTreeMainId";

        public List<DataTreeGrown> ReadTrees(int StandId)
        {
            var db = _growth;
            var p1 = new SqlParameter("@StandId", StandId);
            var con = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
            // The growth connector converts the parameters because this query runs against the
            // growth handler.
            DbParameter[] parms = con.ConvertParameters(new SqlParameter[]{p1});
            return db.ExecuteSqlQueryNonTransactional<DataTreeGrown>(sql_read_for_stand, parms);
        }

        /// <summary>
        /// Call the speed reader to read trees much faster than entity.
        /// </summary>
        public List<DataTreeGrown> SpeedReadTreesForStand(int StandId)
        {
            var speedy = _growth.Speedy;
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@StandId", SqlDbType.Int){ Value = StandId },
            };
            // Goes through the handler's speed reader rather than the SQL path in ReadTrees, with
            // the stand id typed as Int.
            return speedy.GrownTrees.Read(parms);
        }

                // and for kbd-only stands
        static string sql_keyboard_trees_for_project = sql_keyboard_trees(@"
WHERE 
    (p.DataStandMainId IS NULL)
    AND (s.DataProjectMainId = @ProjectId);
");

        static string sql_keyboard_trees_for_stand = sql_keyboard_trees(@"
WHERE 
    (p.DataStandMainId IS NULL)
    AND (s.Id = @StandId);
");
        
        /// <summary>
        /// The join needs an _Ids table with a csv column; the preamble is placed ahead of the
        /// shared SQL in the same batch.
        /// </summary>
        static string sql_keyboard_trees_for_id_list = SpeedCommon.sql_list_preamble + sql_keyboard_trees(@"
INNER JOIN _Ids ids ON ids.csv = s.Id
WHERE 
    (p.DataStandMainId IS NULL);
");

        /// <summary>
        /// The LEFT JOIN plus the IS NULL test in each clause keeps stands that have metric rows
        /// but no plot rows, and DISTINCT collapses stands with several metric rows. Both temp
        /// tables are dropped first so repeated calls on one connection start empty. The final
        /// SELECT reads the temp copy, so it still works after DETACH.
        /// </summary>
        private static string sql_keyboard_trees(string clause) => @"
DROP TABLE IF EXISTS _sids;
DROP TABLE IF EXISTS _trees;

ATTACH @GrowthDb AS gro;
-- ATTACH 'D:\src\aci\GroMerge\Db\Bin\SuperAce2020GrowthLite.db' AS gro;

-- get all kbd-stands from project which weren't also cruised
CREATE TEMP TABLE _sids AS 
    SELECT distinct s.Id
    FROM DataStandMain s
    INNER JOIN DataStandMetric m on m.DataStandMainId = s.Id     -- stands with kbd input
    LEFT OUTER JOIN DataPlotMain p ON p.DataStandMainId = s.Id   -- that weren't also cruised (legacy) 
 " + clause + @" 
-- SELECT * FROM _sids
CREATE TEMP TABLE _trees AS 
    SELECT * 
    FROM gro.DataTreeGrown gt
    INNER JOIN _sids ON _sids.Id = gt.DataStandMainId;
-- SELECT * FROM _trees
DETACH gro;
SELECT * FROM _trees
";

        // db is aci3, source for stand data is in growthdb.
        // view needs to be refreshed after rebuilding growth db
        public List<DataTreeGrown> SpeedReadKeyboardTreesForProject(One8Handler db, int ProjectId)
        {
            DbDrivers.DbBase aci2Con = DbDrivers.ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
            var p1 = new SqlParameter("@ProjectId", SqlDbType.Int){ Value = ProjectId };
            // ATTACH in the shared SQL uses this growth database file name.
            var p2 = new SqlParameter("@GrowthDb", aci2Con.DbFilename);
            // The SuperAce22 connector converts these parameters because the query runs on db, not
            // on the growth handler.
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[]{p1, p2});
            return db.ExecuteSqlQueryNonTransactional<DataTreeGrown>(sql_keyboard_trees_for_project, parms);
        }

        public List<DataTreeGrown> SpeedReadKeyboardTreesForStand(One8Handler db, int StandId)
        {
            DbDrivers.DbBase aci2Con = DbDrivers.ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
            var p1 = new SqlParameter("@StandId", SqlDbType.Int){ Value = StandId };
            var p2 = new SqlParameter("@GrowthDb", aci2Con.DbFilename);
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[]{p1, p2});
            return db.ExecuteSqlQueryNonTransactional<DataTreeGrown>(sql_keyboard_trees_for_stand, parms);
        }

        public List<DataTreeGrown> SpeedReadKeyboardTreesForStand(One8Handler db, int[] sids)
        {
            // A null or empty id array returns null rather than an empty list, so callers must
            // check for it.
            if (sids == null || sids.Length == 0) return null;
            DbDrivers.DbBase aci2Con = DbDrivers.ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
            string csv = Helper.BuildCsv(sids);
            var p1 = new SqlParameter("@id_list", csv);
            var p2 = new SqlParameter("@GrowthDb", aci2Con.DbFilename);
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[]{p1, p2});
            return db.ExecuteSqlQueryNonTransactional<DataTreeGrown>(sql_keyboard_trees_for_id_list, parms);
        }

        public List<IdName> GetOriginalTreeSpecies(One8Handler db, int StandId)
        {
            var p1 = new SqlParameter("@StandId", SqlDbType.Int){ Value = StandId };
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[]{p1});
            // Returns each cruised tree's id with its species abbreviation as Name. A
            // keyboard-only stand has no plots, so the inner join gives an empty list.
            return db.ExecuteSqlQueryNonTransactional<IdName>(@"
SELECT t.Id, t.SpcsAbrv AS 'Name' FROM DataTreeMain t
INNER JOIN DataPlotMain p ON p.Id = t.DataPlotMainId
WHERE p.DataStandMainId = @StandId
", parms);
        }
    }
}
