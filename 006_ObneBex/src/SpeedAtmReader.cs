/*
 * Loads DataTreeAdditional rows from a SQLite database using the connection of the SpeedReader
 * passed in. It offers two queries: a bare SELECT that the caller finishes with its own WHERE
 * clause, and a batch that keeps only rows for a comma-separated list of stand ids. Both SQL
 * properties return null when the parent's Mechanism is anything other than EF6_SQLITE, so callers
 * must handle null. parseRow builds each DataTreeAdditional by reading columns in the order both
 * queries select them.
 */
using Common;
using System.Data.Common;

using Db_Two2;

namespace ObneBex
{
    public class SpeedAtmReader : DbDrivers.SqlReader<DataTreeAdditional>
    {
        /// <summary>
        /// Provides both the open connection and the database mechanism; it is set once in the
        /// constructor.
        /// </summary>
        private SpeedReader _parent;
        /// <summary>
        /// SiteTree is folded to 1 or 0 here. Values stored as 'True' or as 1 read as true in
        /// parseRow, and anything else, including NULL, reads as false.
        /// </summary>
        internal const string sql_atm_without_where_clause_lite = @"
SELECT atm.Id,
       atm.DataStandMainId,
       atm.TreeNumber,
       atm.PlotNumber,
       -- patch SiteTree for bad data
       CASE WHEN (atm.SiteTree = 'True') OR (atm.SiteTree = 1) THEN 1 ELSE 0 END AS SiteTree,
       atm.BearingAzimuth,
       atm.Distance,
       atm.SpcsAbrv,
       atm.Dbh,
       atm.TotalHeight,
       atm.CrownPosition,
       atm.CrownRatio,
       atm.BhAge,
       atm.TotalAge,
       atm.DbhInc,
       atm.HeightInc,
       atm.BT1,
       atm.BT2,
       atm.InternalCopyId
  FROM DataTreeAdditional atm
-- caller should attach where param to this query
";
        private const string sql_atm_for_stand_ids_lite = @"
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


SELECT atm.Id,
       atm.DataStandMainId,
       atm.TreeNumber,
       atm.PlotNumber,
       -- patch SiteTree for bad data
       CASE WHEN (atm.SiteTree = 'True') OR (atm.SiteTree = 1) THEN 1 ELSE 0 END AS SiteTree,
       atm.BearingAzimuth,
       atm.Distance,
       atm.SpcsAbrv,
       atm.Dbh,
       atm.TotalHeight,
       atm.CrownPosition,
       atm.CrownRatio,
       atm.BhAge,
       atm.TotalAge,
       atm.DbhInc,
       atm.HeightInc,
       atm.BT1,
       atm.BT2,
       atm.InternalCopyId
  FROM DataTreeAdditional atm
-- caller should attach where param to this query

        INNER JOIN _Ids ids on atm.DataStandMainId = ids.csv
;
";
        public SpeedAtmReader(SpeedReader parent, DbDrivers.DbBase connect) : base(connect)
        {
            _parent = parent;
        }

        /// <summary>
        /// Uses the parent's connection, so the temp table _Ids built by the id-list query lives on
        /// that shared connection.
        /// </summary>
        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        public string sql_atm_without_where_clause { get {
                if (_parent.Mechanism != DbMechanism.EF6_SQLITE) { return null; }
                return sql_atm_without_where_clause_lite;
            } }

        public string sql_atm_for_stand_ids
        {
            get
            {
                if (_parent.Mechanism != DbMechanism.EF6_SQLITE) { return null; }
                return sql_atm_for_stand_ids_lite;
            }
        }
        /// <summary>
        /// Fields are read strictly by position, with col advancing once per field. A column added
        /// or moved in either SELECT without the same change here shifts every later field.
        /// </summary>
        protected override DataTreeAdditional parseRow(DbDataReader row, int rownumber)
        {
            DataTreeAdditional treeAdditional = new DataTreeAdditional();
            int col = 0;
            treeAdditional.Id = row.safeGetInt_zi(col++);
            treeAdditional.DataStandMainId = row.safeGetInt_zi(col++);
            treeAdditional.TreeNumber = row.safeGetShort_zi(col++);
            treeAdditional.PlotNumber = row.safeGetString(col++);
            treeAdditional.SiteTree = row.safeGetBoolean_zi(col++);
            treeAdditional.BearingAzimuth = row.safeGetString(col++);
            treeAdditional.Distance = row.safeGetDouble_zi(col++);
            treeAdditional.SpcsAbrv = row.safeGetString(col++);
            treeAdditional.Dbh = row.safeGetDouble_zi(col++);
            treeAdditional.TotalHeight = row.safeGetDouble_zi(col++);
            treeAdditional.CrownPosition = row.safeGetString(col++);
            treeAdditional.CrownRatio = row.safeGetDouble_zi(col++);
            treeAdditional.BhAge = row.safeGetShort_zi(col++);
            treeAdditional.TotalAge = row.safeGetShort_zi(col++);
            treeAdditional.DbhInc = row.safeGetDouble_zi(col++);
            treeAdditional.HeightInc = row.safeGetDouble_zi(col++);
            treeAdditional.BT1 = row.safeGetDouble_zi(col++);
            treeAdditional.BT2 = row.safeGetDouble_zi(col++);
            treeAdditional.InternalCopyId = row.safeGetInt_zi(col++);
            return treeAdditional;
        }

    }
}
