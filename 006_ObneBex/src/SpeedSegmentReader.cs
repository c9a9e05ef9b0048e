/*
 * Loads a stand's segments as DataTreeSegment objects, reading columns with a running index n. The
 * query returns the segment Id and tree Id ahead of every DataTreeSegment column. The inner join
 * to ShadowSetForData means a stand whose project has no row there yields no segments. The
 * connection is taken from the parent SpeedReader.
 */
using Common;
using DbDrivers;
using Db_Two2;
using System.Data.Common;

namespace ObneBex
{
    /// <summary>Reads a DataTreeSegment</summary>
    public class SpeedSegmentReader : SqlReader<DataTreeSegment>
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
        public SpeedSegmentReader(SpeedReader parent, DbBase connect)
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

            // n walks the row as follows: 1 is the tree id, 2 is skipped, 3 is the segment number,
            // 4 to 6 are skipped, 7 and 8 are the codes, 9 is the flag, 10 is the length, 11 to 14
            // are the volumes, 15 is skipped and 16 is BdFtPD. These are the same positions
            // SpeedSegDetailsReader reads by fixed index.
            int n = 1;
            int treeId = row.safeGetInt_zi(n++);
            result.DataTreeMainId = treeId;

            n++;    // seg.Id
            result.SegmentNumber = row.safeGetByte(n++);
            n += 3;
            result.GradeCode = row.safeGetString(n++);
            result.SortCode = row.safeGetString(n++);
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
