/*
 * Holds two segment queries with the same column layout: the segment Id and tree Id, followed by
 * every DataTreeSegment column. Because the layout is shared, one parseRow serves whichever query
 * is run. sql selects a stand's segments through tree, plot, stand and ShadowSetForData joins.
 * sql_grown filters DataTreeSegment directly on its own DataStandMainId, so it needs no tree or
 * plot row, and it orders by tree Id and then segment Id. The connection comes from the parent
 * SpeedReader.
 */
using Common;
using DbDrivers;
using Db_Two2;
using System.Data.Common;

namespace ObneBex
{
    /// <summary>Reads a DataTreeSegment</summary>
    public class SpeedSegmentReader_Alternate : SqlReader<DataTreeSegment>
    {
        private SpeedReader _parent;

        internal const string sql = @"
-- IDs 0..1
select seg.Id as SegmentId, seg.DataTreeMainId
-- SEGMENT 2..17
    , seg.*
from DataTreeSegment seg
inner join DataTreeMain tree on tree.Id = seg.DataTreeMainId
inner join DataPlotMain p on p.Id = tree.DataPlotMainId
inner join DataStandMain s on s.Id = p.DataStandMainId
inner join ShadowSetForData sh on sh.DataProjectMainId = s.DataProjectMainId
where p.DataStandMainId = @StandId
order by tree.id, seg.Id
";

        internal const string sql_grown = @"
-- IDs 0..1
select seg.Id as SegmentId, seg.DataTreeMainId
-- SEGMENT 2..17
    , seg.*
from DataTreeSegment seg
-- segs have standids because of faketrees
-- inner join DataTreeGrown tree on tree.DataTreeMainId = seg.DataTreeMainId
where seg.DataStandMainId = @StandId
order by seg.DataTreeMainId, seg.Id
";

        public SpeedSegmentReader_Alternate(SpeedReader parent, DbBase connect)
            : base(connect)
        {
            _parent = parent;
        }

        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        protected override DataTreeSegment parseRow(DbDataReader row, int rownumber)
        {
            DataTreeSegment result = new DataTreeSegment()
            {
                // IDs
                Id = row.safeGetInt_zi(0)
            };

            // Positions are read as in SpeedSegmentReader. After index 1, the walk skips 2, 4 to
            // 6, and 15, and finishes with n at 17, just past BdFtPD at 16.
            int n = 1;
            int treeId = row.safeGetInt_zi(n++);
            result.DataTreeMainId = treeId;

            n++;    // seg.Id
            result.SegmentNumber = row.safeGetByte(n++);
            n += 3;
            result.GradeCode = row.safeGetString(n++);
            result.SortCode = row.safeGetString(n++);

            // Only the boolean flag is stored here. No "--" text is built, unlike the details
            // reader.
            result.IsLengthDashDash = row.safeGetBoolean_zi(n++);
            result.Length = row.safeGetShort(n++);
            result.BdFtLD = row.safeGetShort(n++);
            result.BdFtDD = row.safeGetShort(n++);
            result.CuFtLD = row.safeGetShort(n++);
            result.CuFtDD = row.safeGetShort(n++);
            n++;    // Comments
            result.BdFtPD = row.safeGetString(n++);

            return result;
        }
    }
}
