/*
 * For one project, lists each section with the gross acreage of its stands, the gap between the
 * section's LegalAcres and that total, and a single county and state. It runs the query in
 * DefaultSql over the parent SpeedReader's connection.
 */
using DbDrivers;
using DTOs;
using System;
using System.Data.Common;
using System.Linq;
using Common;


namespace ObneBex
{
    public class SpeedSectionCountReader : SqlReader<FormsOwnershipRecord>
    {
        private SpeedReader _parent;
        /// <summary>
        /// Stands named 'ZM' or 'ZP' are excluded, and the inner join drops any section left with
        /// no stands. County and state become '**' when the stands span more than one distinct
        /// value. For example, LegalAcres of 40 with stands of 25 and 14.5 acres gives StandAcres
        /// 39.5 and a delta of 0.5.
        /// </summary>
        public string DefaultSql = @"
select s.Id
    -- , round(s.LegalAcres,2) as sec_acres_rd, round(deets.StandAcres,2) as stand_acres_rd, s.LegalAcres
    , deets.StandAcres, (s.LegalAcres - deets.StandAcres) as delta
    -- , deets.ct_c, deets.county
    , case when deets.ct_c > 1 then '**' else deets.county end as sec_couty
    -- , deets.ct_s, deets.state
    , case when deets.ct_s > 1 then '**' else deets.state end as sec_state
from DataSectionMain s
inner join (
    select sec.Id, sum(std.GrossGeographicAcres) as StandAcres
        , count(distinct county) as ct_c, min(county) as county
        , count(distinct state) as ct_s, min(state) as state
    from DataSectionMain sec
    inner join DataProjectMain prj on sec.DataProjectMainId = prj.Id
    inner join DataStandMain std on std.DataSectionMainId = sec.Id
    where (sec.DataProjectMainId = @ProjectId) and ((std.StandName <> 'ZM') and (std.StandName <> 'ZP'))
    group by sec.Id
) deets on deets.Id = s.Id
order by s.Township, s.Range, s.Tract
";
        public SpeedSectionCountReader(SpeedReader parent, DbBase connect) : base(connect)
        {
            _parent = parent;
        }

        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        /// <summary>
        /// Reads by position, so the order must follow the SELECT: Id, StandAcres, delta, county,
        /// state.
        /// </summary>
        protected override FormsOwnershipRecord parseRow(DbDataReader row, int rownumber)
        {
            return new FormsOwnershipRecord()
            {
                Id = row.safeGetInt_zi(0),
                StandAcres = row.safeGetFloat_zi(1),
                Delta = row.safeGetFloat_zi(2),
                County = row.safeGetString(3),
                State = row.safeGetString(4)
            };
        }
    }
}
