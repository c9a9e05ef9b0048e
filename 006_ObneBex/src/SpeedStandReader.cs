/*
 * Reads DataStandMain rows together with a plot count and optional shadow-set ids, for a project,
 * a single stand or a list of ids. Every variant is sql_select followed by a sql_where tail that
 * joins a subquery counting plots per stand. The static strings at the end assemble the three
 * variants once. parseRow maps columns by position, attaches a DataProjectMain holding only the
 * project id, and creates a ShadowSetForData only when the left join found one. Reads use the
 * parent SpeedReader's connection.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

using Common;
using DbDrivers;
using Db_Two2;

namespace ObneBex
{
    public class SpeedStandReader : SqlReader<DataStandMain>
    {
        /// <summary>
        /// Column positions: 0 to 2 are ids, 3 StandName, 4 the plot count, 5 to 7 acres, 8 to 25
        /// the eighteen shadow ids and 26 onward the add-ons. The shadow columns are null when no
        /// shadow set is linked, because of the left outer join.
        /// </summary>
        const string sql_select = @"
select 
	  -- IDs
	  s.Id as StandId, s.DataProjectMainId as ProjectId, shd.Id as ShadowSetid
	  -- Stand Info
 	, s.StandName, s_ct.ct, s.NetGeographicAcres, s.GrossGeographicAcres, s.LegalAcres
	  -- ShadowSet if set
	, shd.ClassesAdjustmentShadowId, shd.ClassesCostCoreShadowId
	, shd.ClassesCostVariableShadowId, shd.ClassesYardingSystemShadowId
	, shd.ClassesHarvestSystemShadowId, shd.ClassesHaulingCostShadowId
	, shd.ClassesLogDiaShadowId, shd.ClassesLogGradeShadowId
	, shd.ClassesLogLengthShadowId, shd.ClassesLogSortShadowId
	, shd.ClassesPilingGradeShadowId, shd.ClassesPilingLengthShadowId
	, shd.ClassesPoleGradeShadowId, shd.ClassesPoleLengthShadowId
	, shd.ClassesStandSourceShadowId, shd.ClassesTreeSourceShadowId
	, shd.ClassesTreeSpeciesShadowId, shd.ClassesTreeStatusShadowId
      -- add-ons
    , s.DateOfStandData, s.ClassesYardingSystemId
    , s.NonStockedId, s.NonTimberedId
    , s.GrownDate, s.NtnsCategory, s.NtnsSubCode
    , s.State, s.County
    , s.ZZv2d2_StandSourceCode
    , s.TractName, s.Township, s.Range, s.Section
from DataStandMain s
left outer join ShadowSetForData shd on s.ShadowSetForDataId = shd.Id
";


        /// <summary>
        /// The plot-count subquery counts plots with at least one tree whose PlotFactorInput is not
        /// '00'. Grouping by stand and plot lists each such plot once. The left join keeps stands
        /// that have none, with a count of 0. clause1 is appended inside the innermost join,
        /// clause2 after the left join and clause3 after the final join to the main select.
        /// </summary>
        static string sql_where(string clause1, string clause2, string clause3)
        {
            return
@"
inner join (
	select sj.Id as sid, count(c.pid) as ct
	from DataStandMain sj
	left outer join (
		select stand.Id, plot.Id as pid
		from DataStandMain stand
		inner join DataPlotMain plot on stand.Id = plot.DataStandMainId
		inner join DataTreeMain tree ON (tree.DataPlotMainId = plot.Id) AND (tree.PlotFactorInput <> '00') " + clause1
        + @"      group by stand.id, plot.Id
	) c on c.Id = sj.Id " + clause2
+
@"  group by sj.Id
) s_ct on s_ct.sid = s.Id " + clause3 + @" order by s.Id";
        }

        static string sql_where(string clause)
        {
            return sql_where("where stand." + clause, "where sj." + clause, "where s." + clause);
        }

        SpeedReader _parent;

        public SpeedStandReader(SpeedReader parent, DbBase connect) 
            : base(connect)
        { _parent = parent; }

        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        protected override DataStandMain parseRow(DbDataReader row, int rownumber)
        {
            var columnNumber = 0;
            var tbr = new DataStandMain()
            {
                Id = row.safeGetInt_zi(columnNumber++)
            };
            int projid = row.safeGetInt_zi(columnNumber++);
            // A null value means the left join matched no shadow set, so no ShadowSetForData is
            // built.
            int? shadowsetid = row.safeGetInt(columnNumber++);

            DataProjectMain proj = new DataProjectMain();
            ShadowSetForData shd = shadowsetid != null ? new ShadowSetForData() : null;

            tbr.DataProjectMain = proj;
            tbr.DataProjectMainId = projid;
            // The project object carries only its id; other project fields stay at their defaults.
            proj.Id = projid; // decent argument to be had about this here ... if project read elsewhere and added, not sure this is best approach


            tbr.ShadowSetForData = shd;

            tbr.StandName = row.safeGetString(columnNumber++);
            tbr.Plots = row.safeGetInt_zi(columnNumber++);
            tbr.NetGeographicAcres = row.safeGetDouble(columnNumber++);
            tbr.GrossGeographicAcres = row.safeGetDouble(columnNumber++);
            tbr.LegalAcres = row.safeGetDouble(columnNumber++);

            // Already 8 after the eight reads above; the assignment fixes the start of the shadow
            // block explicitly.
            columnNumber = 8;
            if (shd != null)
            {
                shd.ClassesAdjustmentShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesCostCoreShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesCostVariableShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesYardingSystemShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesHarvestSystemShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesHaulingCostShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesLogDiaShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesLogGradeShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesLogLengthShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesLogSortShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesPilingGradeShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesPilingLengthShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesPoleGradeShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesPoleLengthShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesStandSourceShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesTreeSourceShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesTreeSpeciesShadowId = row.safeGetInt(columnNumber++);
                shd.ClassesTreeStatusShadowId = row.safeGetInt(columnNumber++);
            }
            // Needed when shd is null. In that case the shadow block is skipped and columnNumber
            // would still be 8.
            columnNumber = 26;  // position at [column: DateOfStandData]
            tbr.DateOfStandData = row.safeGetDateTime(columnNumber++);
            tbr.ClassesYardingSystemId = row.safeGetInt(columnNumber++);
            tbr.NonStockedId = row.safeGetInt(columnNumber++);
            tbr.NonTimberedId = row.safeGetInt(columnNumber++);
            tbr.GrownDate = row.safeGetDateTime(columnNumber++);
            tbr.NtnsCategory = row.safeGetString(columnNumber++);
            tbr.NtnsSubCode = row.safeGetString(columnNumber++);
            tbr.State = row.safeGetString(columnNumber++);
            tbr.County = row.safeGetString(columnNumber++);
            tbr.ZZv2d2_StandSourceCode = row.safeGetString(columnNumber++);
            tbr.TractName = row.safeGetString(columnNumber++);
            tbr.Township = row.safeGetString(columnNumber++);
            tbr.Range = row.safeGetString(columnNumber++);
            tbr.Section = row.safeGetString(columnNumber++);
            return tbr;
        }

        /// <summary>
        /// Built once when the type is initialized. Filters all three levels by project id.
        /// </summary>
        internal static string sql_stands_for_project = sql_select + sql_where("DataProjectMainId = @ProjectId");

        internal static string sql_stand = sql_select + sql_where("Id = @StandId");


        /// <summary>
        /// Instead of where clauses, passes join clauses that restrict each level to the ids in
        /// _Ids, which comes from sql_list_preamble.
        /// </summary>
        internal static string sql_stands_for_id_list = SpeedCommon.sql_list_preamble + sql_select 
            + sql_where
            (
                "INNER JOIN _Ids ids ON ids.csv = stand.Id " 
                , "INNER JOIN _Ids ids ON ids.csv = sj.Id " 
                , "INNER JOIN _Ids ids ON ids.csv = s.Id "
            );


    } // end class SpeedStandReader
} // end ns
