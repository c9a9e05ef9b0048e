/*
 * Reads DataTreeAdditional rows through the Atms query object on _one8.Speedy, filtered by one
 * stand, a set of stands or a whole project. The single-stand and project reads append a WHERE
 * clause to the shared base SELECT, while the stand-set read uses its own query text.
 */
using Common;
using Db_Two2;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ObneBex
{
    public class AtmRepo : Repository<DataTreeAdditional>
    {
        public AtmRepo(One8Handler one8) : base(one8) { }

        public override IEnumerable<DataTreeAdditional> ReadFromParent(int StandId)
        {
            var sa = _one8.Speedy.Atms;
            var complete_sql = sa.sql_atm_without_where_clause;
            // The appended filter uses the alias atm, so the base SQL must define that alias and
            // end where a WHERE clause can follow.
            complete_sql += "WHERE atm.DataStandMainId = @id";
            var p = new SqlParameter("@id", StandId);
            return sa.ReadSql(complete_sql, new SqlParameter[] { p });
        }
        public IEnumerable<DataTreeAdditional> ReadForStands(int[] StandIds)
        {
            // All ids travel as a single CSV string in @id_list rather than as one parameter each.
            var id_list = Helper.BuildCsv(StandIds);
            var sa = _one8.Speedy.Atms;
            var p_list = new SqlParameter("@id_list", id_list);
            return sa.ReadSql(sa.sql_atm_for_stand_ids, new SqlParameter[] { p_list });
        }

        public IEnumerable<DataTreeAdditional> ReadForProject(int ProjectId)
        {
            var sa = _one8.Speedy.Atms;
            var complete_sql = sa.sql_atm_without_where_clause;
            // The inner join to DataStandMain reaches the project id through each row's stand.
            complete_sql += @"
INNER JOIN DataStandMain s ON s.Id = atm.DataStandMainId
WHERE s.DataProjectMainId = @id
";
            var p = new SqlParameter("@id", ProjectId);
            return sa.ReadSql(complete_sql, new SqlParameter[] { p });
        }
    }
}
