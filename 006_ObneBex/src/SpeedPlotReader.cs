/*
 * Builds SQL that lists plots (id, stand id, plot number) for a project, one stand or a list of
 * stands, and maps each row to a DataPlotMain. Every variant keeps only plots that have at least
 * one tree and sorts by stand, then plot.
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
using System.Linq;

namespace ObneBex {
    public class SpeedPlotReader : SqlReader<DataPlotMain> {
        SpeedReader _parent;
        public SpeedPlotReader(SpeedReader parent, DbBase connect) : base(connect) {
            _parent = parent;
        }

        protected override System.Data.Common.DbConnection getConnection() => _parent.Connection;

        internal const string sql_select = @"
select 
p.Id as PlotId, p.DataStandMainId as StandId, p.PlotNumber
from DataPlotMain p
";
        /// <summary>
        /// clause1 limits the DISTINCT subquery of plots that have trees; clause2 limits the outer
        /// plots joined to it.
        /// </summary>
        static string sql_where(string clause1, string clause2) => @"
inner join DataStandMain s on p.DataStandMainId = s.Id
INNER JOIN (
    -- make sure at least some trees (ie exclude any fake plots lying around)
    SELECT DISTINCT pp.Id FROM DataPlotMain pp
    INNER JOIN DataTreeMain t ON t.DataPlotMainId = pp.Id
    INNER JOIN DataStandMain ss on pp.DataStandMainId = ss.Id " + clause1 + " ) fulls ON fulls.Id = p.Id " + clause2 + " ORDER BY StandId, PlotId";
        static string sql_where(string clause) => sql_where("where ss." + clause, "where s." + clause);

        protected override DataPlotMain parseRow(DbDataReader row, int rownumber) {
            // The attached stand gets only its Id.
            var m = new DataPlotMain { DataStandMain = new DataStandMain() };
            var pid = row.safeGetInt_zi(0);
            var sid = row.safeGetInt_zi(1);

            m.Id = pid;
            m.DataStandMainId = sid;
            m.DataStandMain.Id = sid;
            m.PlotNumber = row.safeGetString(2);

            return m;
        }


        internal static string sql_plots_for_project = sql_select + sql_where("DataProjectMainId = @ProjectId");
        internal static string sql_plots_for_stand = sql_select + sql_where("Id = @StandId");

        /// <summary>
        /// Joins _Ids at both levels in place of where clauses; the preamble comes first in the
        /// text so it runs before the select.
        /// </summary>
        internal static string sql_plots_for_id_list = SpeedCommon.sql_list_preamble + sql_select
            + sql_where("INNER JOIN _Ids ids ON ids.csv = ss.Id ", "INNER JOIN _Ids ids ON ids.csv = s.Id ");
    }
}
