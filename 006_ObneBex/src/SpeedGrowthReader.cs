/*
 * Builds and runs SQL that reads per-species stand metrics joined with their DBH metric rows, for
 * one project, one stand or a list of stand ids. Grown=false selects rows with a null GrownAge and
 * Grown=true selects the rest. Each public Read method pairs the caller's filter parameter with a
 * @GrowthDb parameter, picks the matching SQL builder and hands both to ReadSql. parseRow then
 * turns each result row into a StandKeyboardInput holding a CoreMetrics. DefaultSql is the project
 * query for original rows, so it needs an @ProjectId parameter.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using DbDrivers;
using Common;
using DTOs;
namespace ObneBex
{
    public class SpeedGrowthReader : SpeedDriver<StandKeyboardInput>
    {
        /// <summary>
        /// Shared select and join text for the project and single-stand queries. Its column order
        /// is the order parseRow reads by position. The id-list builder repeats this text inline,
        /// so a column change must be made in both places.
        /// </summary>
        const string get_keyboard_input_body = @"
select
    std.Id, dsm.Id, dbh.Id
  , dsm.SpcsAbrv, dsm.StaticsSpeciesId, dbh.GrownAge, dsm.Age as OrigAge, dsm.Status
  , Bapa, Tpa, Lpa
  , dbh.TotalHeight  , dbh.Dbh
  , dbh.GrossCuFtPa  , dbh.GrossBdFtPa
  , dbh.NetCuFtPa    , dbh.NetBdFtPa
  , dbh.SiteIndex    , dbh.Stocking
from DataStandMetric dsm
inner join DataTreeDbhMetric dbh on dbh.DataStandMetricId = dsm.Id
inner join DataStandMain std on std.Id = dsm.DataStandMainId
";

        public SpeedGrowthReader(SpeedReader parent, DbBase connect)
            : base(parent, connect)
        {}

        protected override string DefaultSql => sql_get_keyboard_input_for_project(false);


        /// <summary>
        /// Produce SQL for fetching all 'keyboard input' for a specific stand
        /// </summary>
        /// <param name="Grown">if true, produce SQL for grown keyboard input (if false, produces one for orig keyboard input)</param>
        static private string sql_get_keyboard_input_for_stand(bool Grown = false)
        {
            // Example: Grown=true gives the body, then " where (std.Id = @StandId) and
            // (dbh.GrownAge is not null)", then " order by dsm.SpcsAbrv, dbh.GrownAge". Rows are
            // sorted by species code, then by grown age.
            string whereClause = 
                get_keyboard_input_body
                + ((Grown == false) 
                    ? " where (std.Id = @StandId) and (dbh.GrownAge is null)"
                    : " where (std.Id = @StandId) and (dbh.GrownAge is not null)")
                + " order by dsm.SpcsAbrv, dbh.GrownAge"
                ;

            return whereClause;
        }


        /// <summary>
        /// Produce SQL for fetching all 'keyboard input' for a specific list of stands
        /// </summary>
        /// <param name="Grown">if true, produce SQL for grown keyboard input (if false, produces one for orig keyboard input)</param>
        static private string sql_get_keyboard_input_for_id_list(bool Grown = false)
        {
            // The select is prefixed with SpeedCommon.sql_list_preamble and joins _Ids on its csv
            // column against std.Id. The stand filter comes only from that join, and the where
            // clause only splits grown from original rows.
            string whereClause =
                SpeedCommon.sql_list_preamble
                + @"
select
    std.Id, dsm.Id, dbh.Id
  , dsm.SpcsAbrv, dsm.StaticsSpeciesId, dbh.GrownAge, dsm.Age as OrigAge, dsm.Status
  , Bapa, Tpa, Lpa
  , dbh.TotalHeight  , dbh.Dbh
  , dbh.GrossCuFtPa  , dbh.GrossBdFtPa
  , dbh.NetCuFtPa    , dbh.NetBdFtPa
  , dbh.SiteIndex    , dbh.Stocking
from DataStandMetric dsm
inner join DataTreeDbhMetric dbh on dbh.DataStandMetricId = dsm.Id
inner join DataStandMain std on std.Id = dsm.DataStandMainId
"
                + @" inner join _Ids ids ON ids.csv = std.Id"
                + ((Grown == false)
                    ? " where (dbh.GrownAge is null)"
                    : " where (dbh.GrownAge is not null)")
                + " order by dsm.SpcsAbrv, dbh.GrownAge"
                ;

            return whereClause;
        }


        /// <summary>
        /// Produce SQL for fetching all 'keyboard input' for a specific project
        /// </summary>
        /// <param name="Grown">if true, produce SQL for grown keyboard input (if false, produces one for orig keyboard input)</param>
        static private string sql_get_keyboard_input_for_project(bool Grown = false)
        {
            // Same body as the single-stand query, but filtered by the stand's DataProjectMainId.
            string whereClause =
                get_keyboard_input_body
                + ((Grown == false)
                    ? " where (std.DataProjectMainId = @ProjectId) and (dbh.GrownAge is null)"
                    : " where (std.DataProjectMainId = @ProjectId) and (dbh.GrownAge is not null)")
                + " order by dsm.SpcsAbrv, dbh.GrownAge"
                ;

            return whereClause;
        }


        public List<StandKeyboardInput> ReadKeyboardInputForProject(SqlParameter ProjectId, bool Grown = false)
        {
            var parms = new SqlParameter[2]
            {
                ProjectId, new SqlParameter("@GrowthDb", ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAceGrowth).DbFilename)
            };
            var sql = sql_get_keyboard_input_for_project(Grown);
            return ReadSql(sql, parms);
        }
    

        public List<StandKeyboardInput> ReadKeyboardInputForStands(SqlParameter StandIds, bool Grown = false)
        {
            var parms = new SqlParameter[2]
            {
                StandIds, new SqlParameter("@GrowthDb", ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAceGrowth).DbFilename)
            };
            var sql = sql_get_keyboard_input_for_id_list(Grown);
            return ReadSql(sql, parms);
        }


        public List<StandKeyboardInput> ReadKeyboardInputForStand(SqlParameter StandId, bool Grown = false)
        {
            var parms = new SqlParameter[2]
            {
                StandId, new SqlParameter("@GrowthDb", ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAceGrowth).DbFilename)
            };
            var sql = sql_get_keyboard_input_for_stand(Grown);
            return ReadSql(sql, parms);
        }


        /// <summary>
        /// Columns map in SELECT order: 0 StandId, 1 the metric id, 2 DbId, 3 SpeciesCode, 4 spid,
        /// then 5 through 18 into the fields below.
        /// </summary>
        protected override StandKeyboardInput parseRow(DbDataReader row, int rownumber)
        {
            var columnNumber = 0;
            var dbrow = new StandKeyboardInput()
            {
                StandId = row.safeGetInt_zi(columnNumber++)
            };
            // The metric row id is read second in order to keep the column position, but it is
            // stored in MiscObject.
            int metricId = row.safeGetInt_zi(columnNumber++);

            // By position, Age takes column 5 (dbh.GrownAge) and Misc2 takes column 6 (OrigAge) as
            // a short. Net volumes go to CuFtPa and BdFtPa, and gross volumes go to the Gross
            // fields. The numeric columns are read as doubles and narrowed to float?.
            dbrow.mets = new CoreMetrics()
            {
                DbId = row.safeGetInt(columnNumber++)
                ,
                SpeciesCode = row.safeGetString(columnNumber++)
                ,
                spid = row.safeGetInt_zi(columnNumber++)
                ,
                Age = row.safeGetInt_zi(columnNumber++)
                ,
                MiscObject = metricId
                ,
                Misc2 = row.safeGetShort_zi(columnNumber++)   // inpect TimeInterval here (it's being used to hold GrownAge currently)
                ,
                StatusCode = row.safeGetString(columnNumber++)
                ,
                Bapa = (float?)row.safeGetDouble(columnNumber++)
                ,
                StandTpa = (float?)row.safeGetDouble(columnNumber++)
                ,
                Lpa = (float?)row.safeGetDouble(columnNumber++)
                ,
                Height = (float?)row.safeGetDouble(columnNumber++)
                ,
                Dbh = (float?)row.safeGetDouble(columnNumber++)
                ,
                GrossCuFtPa = (float?)row.safeGetDouble(columnNumber++)
                ,
                GrossBdFtPa = (float?)row.safeGetDouble(columnNumber++)
                ,
                CuFtPa = (float?)row.safeGetDouble(columnNumber++)
                ,
                BdFtPa = (float?)row.safeGetDouble(columnNumber++)
                ,
                SiteIndex = row.safeGetInt(columnNumber++)
                ,
                Stocking = (float?)row.safeGetDouble(columnNumber++)
            };

            // Set after the initializer because it copies the SpeciesCode already read into mets.
            dbrow.mets.SummaryKey = dbrow.mets.SpeciesCode;   //may not always be the case but 99% of the time is

            return dbrow;
        }
    } // end class SpeedGrowthReader
} // end ns
