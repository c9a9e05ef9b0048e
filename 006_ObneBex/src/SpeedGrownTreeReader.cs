/*
 * Reads the grown-tree rows of one stand, selected by @StandId, over the parent SpeedReader's
 * connection. Each row becomes a DataTreeGrown.
 */
using System.Data.Common;
using DbDrivers;
using Common;
using Db_Growth;

namespace ObneBex
{
    public class SpeedGrownTreeReader : SpeedDriver<DataTreeGrown>
    {
        public SpeedGrownTreeReader(SpeedReader parent, DbBase connect) : base(parent, connect) { }

        /// <summary>
        /// Reads run on the connection held by the parent rather than on one opened from the
        /// DbBase.
        /// </summary>
        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        protected override string DefaultSql => @"
SELECT
    Id, DataStandMainId, DataTreeMainId
  , Year, Age, CR
  , Dbh, Tpa, TotalHeight
  , StaticSpeciesId, StatusCode, OrigAge
FROM DataTreeGrown
WHERE DataStandMainId = @StandId;
";

        /// <summary>
        /// columnNumber advances in the same order as the SELECT list in DefaultSql. Adding or
        /// reordering a column there needs the same change here, or later fields get the wrong
        /// values.
        /// </summary>
        protected override DataTreeGrown parseRow(DbDataReader row, int rownumber)
        {
            var columnNumber = 0;

            var tbr = new DataTreeGrown()
            {
                Id = row.safeGetInt_zi(columnNumber++)
                ,
                DataStandMainId = row.safeGetInt(columnNumber++)
                ,
                DataTreeMainId = row.safeGetInt(columnNumber++)
                ,
                Year = row.safeGetInt(columnNumber++)
                ,
                Age = row.safeGetInt(columnNumber++)
                ,
                CR = row.safeGetInt(columnNumber++)
            };
            tbr.Dbh = row.safeGetFloat(columnNumber++);
            tbr.Tpa = row.safeGetFloat(columnNumber++);
            tbr.TotalHeight = row.safeGetFloat(columnNumber++);
            tbr.StaticSpeciesId = row.safeGetInt(columnNumber++);
            tbr.StatusCode = row.safeGetString(columnNumber++);
            tbr.OrigAge = row.safeGetInt(columnNumber++);
            return tbr;
        }
    } // end class SpeedGrownTreeReader
} // end ns
