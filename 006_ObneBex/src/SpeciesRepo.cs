/*
 * Holds three repositories over the SuperAce22 database: sort-grade species groups of a folder,
 * species rows, and yield rule rows. Each raw query builds SqlParameter objects and passes them
 * through the SuperAce22 connector, which converts them to the provider's own types before the
 * query runs. Where SQL Server and SQLite syntax differ, the method checks the database mechanism
 * and picks the matching SQL text.
 */
using Common;
using DbDrivers;
using Db_Two2;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace ObneBex
{
    public class SsgGroupRepo : Repository<GroupSpeciesSortGrade>
    {
        public SsgGroupRepo(One8Handler one8) : base(one8) { }


        /// <summary>
        /// Returns one record per group, with the species abbreviations merged into an array and a
        /// CSV. Returns an empty list when the folder has no groups, so its first group can be added.
        /// </summary>
        public List<DTOs.FormsGroupSpeciesSortGradeRecord> getEditable(int FolderId)
        {
            // Returns one row per species mapping, and each row carries a single abbreviation in
            // CsvSpecies; groups without mapped species are dropped by the inner joins. Ordering
            // by group Id keeps each group's rows adjacent for the merge loop below.
            var sql = @"
SELECT grp.Id, grp.Abbrev, stp.SpcsAbrv AS CsvSpecies
  FROM GroupSpeciesSortGrade grp
  INNER JOIN MapSpeciesSortGradeGroup map ON grp.Id = map.GroupSpeciesSortGradeId
  INNER JOIN StaticsSpecies stp ON stp.Id = map.StaticsSpeciesId
  WHERE grp.CompanyFolderId = @FolderId
  ORDER BY grp.Id;
";
            var inFolderId = new SqlParameter("@FolderId", FolderId);

            var connected_parameters = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(inFolderId);

            var query = _one8.ExecuteSqlQueryNonTransactional<DTOs.FormsGroupSpeciesSortGradeRecord>(sql, connected_parameters);
            // Both a null result and an empty one take this branch, since a null count never
            // compares greater than zero.
            if (!(query?.Count > 0))
            {
                return new List<DTOs.FormsGroupSpeciesSortGradeRecord>();
            }
            var result = new List<DTOs.FormsGroupSpeciesSortGradeRecord>();
            var species_strings = new List<string>();
            // The first row seeds the species list of the first group, so the loop starts at index
            // 1.
            species_strings.Add(query[0].CsvSpecies);

            for (int i = 1; i < query.Count; i++)
            {
                var row = query[i];
                // A group boundary is detected when Abbrev changes from the previous row. Example:
                // rows (1,A,X), (1,A,Y), (2,B,Z) collect X and Y, then at Z emit group 1 A with
                // Species [X,Y] and CsvSpecies "X,Y".
                var another_group = row.Abbrev != query[i - 1].Abbrev;
                if (another_group == false)
                {
                    species_strings.Add(row.CsvSpecies);
                    continue;
                }
                // different abbrev starts new group
                var previous_row = query[i - 1];
                // The finished group takes its Id and Abbrev from the previous row, which is the
                // last row that belonged to it.
                var species_array = species_strings.ToArray();
                var add_row = new DTOs.FormsGroupSpeciesSortGradeRecord
                {
                    Id = previous_row.Id,
                    Abbrev = previous_row.Abbrev,
                    Species = species_array,
                    CsvSpecies = string.Join(",", species_array)
                };
                result.Add(add_row);
                species_strings.Clear();
                species_strings.Add(row.CsvSpecies);
            }
            // final group
            var last_row = query[query.Count - 1];
            // The loop only emits a group when the next one starts, so the group still held in
            // species_strings is added here; in the example this is group 2 B with [Z].
            var last_species_array = species_strings.ToArray();
            var last_add_row = new DTOs.FormsGroupSpeciesSortGradeRecord
            {
                Id = last_row.Id,
                Abbrev = last_row.Abbrev,
                Species = last_species_array,
                CsvSpecies = string.Join(",", last_species_array)
            };
            result.Add(last_add_row);
            return result;
        }

        public List<DTOs.FormsOtherSpeciesSortGradeRecord> getGroupSpecies(int FolderId)
        {
            // Pairs each group of the folder with each of its member species, giving abbreviations
            // and descriptions for both. Descriptions come from the ClassesTreeSpecies row with
            // the smallest Id per SpcsAbrv. A group is dropped when no such row has SpcsAbrv equal
            // to its Abbrev, and a member species is dropped when no such row has its
            // StaticsSpeciesId. DISTINCT removes repeated identical pairs.
            var sql = @"
SELECT DISTINCT grp.Abbrev AS GrpSpcsAbrv, grsp.Description AS GrpSpcsDesc,  ss.SpcsAbrv AS OtherSpcsAbrv, spcs.Description AS OtherSpcsDesc
FROM GroupSpeciesSortGrade grp
INNER JOIN MapSpeciesSortGradeGroup map ON map.GroupSpeciesSortGradeId = grp.Id
INNER JOIN StaticsSpecies ss ON ss.iD = map.StaticsSpeciesId
INNER JOIN (
    SELECT sp.Id, sp.SpcsAbrv, sp.StaticsSpeciesId, sp.Description
    FROM ClassesTreeSpecies sp
    INNER JOIN (
        SELECT SpcsAbrv, MIN(Id) AS Id
        FROM ClassesTreeSpecies
        GROUP By SpcsAbrv
    ) sa ON sa.Id = sp.Id
) spcs on spcs.StaticsSpeciesId = ss.Id
INNER JOIN (
    SELECT sp.Id, sp.SpcsAbrv, sp.StaticsSpeciesId, sp.Description
    FROM ClassesTreeSpecies sp
    INNER JOIN (
        SELECT SpcsAbrv, MIN(Id) AS Id
        FROM ClassesTreeSpecies
        GROUP By SpcsAbrv
    ) sa ON sa.Id = sp.Id
) grsp on grsp.SpcsAbrv = grp.Abbrev
WHERE grp.CompanyFolderId = @FolderId
ORDER BY grp.Abbrev;
";
            var inFolderId = new SqlParameter("@FolderId", FolderId);
            var connected_parameters = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(inFolderId);
            return _one8.ExecuteSqlQueryNonTransactional<DTOs.FormsOtherSpeciesSortGradeRecord>(
                sql,
                connected_parameters).ToList();
        }
    }  // ends class SsgGroupRepo


    public class SpeciesRepo : Repository<ClassesTreeSpecy>
    {
        public SpeciesRepo(One8Handler one8) : base(one8) { }

        public List<ClassesTreeSpecy> ShadowReadSpcsAbrv(int? ShadowId)
        {
            // Returns one species row per SpcsAbrv within the shadow, keeping the row with the
            // smallest id; both the inner and the outer query filter on @ShadowId.
            var sql = @"
select *
from ClassesTreeSpecies spc
inner join (
    select SpcsAbrv, min(id) as gid
    from ClassesTreeSpecies 
    where ShadowId = @ShadowId
    group by SpcsAbrv
) grp on grp.gid = spc.Id
where spc.ShadowId = @ShadowId;
";
            var inShadowId = new SqlParameter("@ShadowId", System.Data.SqlDbType.Int);
            // A null ShadowId is sent as DBNull, and an equality test against NULL matches no
            // rows, so the result is then empty.
            inShadowId.Value = (object)ShadowId ?? System.DBNull.Value;

            var sp = new SqlParameter[] { inShadowId };
            var connected_parameters = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(sp);

            return _context.Database.SqlQuery<ClassesTreeSpecy>(sql, connected_parameters).ToList();
        }

        public List<IdName> getStaticSpeciesNames()
        {
            // Gives one name per StaticsSpeciesId, the largest of its non-empty descriptions. The
            // two texts differ only in the string length function: len on SQL Server and length on
            // SQLite.
            var sql_sql = @"
SELECT [StaticsSpeciesId] as ID, max(spc.[Description]) AS Name
  FROM ClassesTreeSpecies spc
  where (len(spc.Description) > 0)
  group by [StaticsSpeciesId]
";
            var sql_lite = @"
SELECT [StaticsSpeciesId] as ID, max(spc.[Description]) AS Name
  FROM ClassesTreeSpecies spc
  where (length(spc.Description) > 0)
  group by [StaticsSpeciesId]
";
            string command_text = (ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22) == DbMechanism.EF6_SQLITE ? sql_lite : sql_sql);
            return _context.Database.SqlQuery<IdName>(command_text).ToList();
        }
    }  // ends class SpeciesRepo


    public class YieldRepo : Repository<RulesYield>
    {
        public YieldRepo(One8Handler one8) : base(one8) { }

        public List<RulesYield> getYieldRows(int ClassesSpeciesId, int age, int SI)
        {
            // The SQLite script is used when the mechanism is EF6_SQLITE and the SQL Server script
            // otherwise; both take the same three integer parameters.
            var command_text = ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22) ==
                DbMechanism.EF6_SQLITE ?
                SqlScripts.get_normality_rows_lite :
                SqlScripts.get_normality_rows_sql;
            var inClId = new SqlParameter("@cl_spid", System.Data.SqlDbType.Int);
            var inAge = new SqlParameter("@age", System.Data.SqlDbType.Int);
            var inSi = new SqlParameter("@si", System.Data.SqlDbType.Int);
            inClId.Value = ClassesSpeciesId;
            inAge.Value = age;
            inSi.Value = SI;
            var sp = new SqlParameter[] { inClId, inAge, inSi };
            var connected_parameters = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(sp);
            // The query runs through the RulesYields set, so results come back as RulesYield
            // entities.
            return ((SuperAceDb)_context).RulesYields.SqlQuery(command_text, connected_parameters).ToList();
        }

        public List<RulesYield> getDualNormalityRows(int ClassesSpeciesId, int age, int SI)
        {
            var command_text = SqlScripts.get_dual_normality_rows_lite;
            // Takes the same parameters as getYieldRows, but the command text is fixed instead of
            // chosen by mechanism.
            var inClId = new SqlParameter("@cl_spid", System.Data.SqlDbType.Int);
            var inAge = new SqlParameter("@age", System.Data.SqlDbType.Int);
            var inSi = new SqlParameter("@si", System.Data.SqlDbType.Int);
            inClId.Value = ClassesSpeciesId;
            inAge.Value = age;
            inSi.Value = SI;
            var sp = new SqlParameter[] { inClId, inAge, inSi };
            var connected_parameters = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(sp);
            return ((SuperAceDb)_context).RulesYields.SqlQuery(command_text, connected_parameters).ToList();
        }
    }
}
