/*
 * Reads every segment of one stand's trees into ReadSegDetails objects, one per row, ordered by
 * tree and then by segment number. The query returns two ID columns followed by every
 * DataTreeSegment column, and parseRow reads fixed positions from that layout. Because of this,
 * the column order of DataTreeSegment must match what parseRow expects. The connection comes from
 * the owning SpeedReader through getConnection.
 */
using System.Data.Common;
using Common;
using DbDrivers;
using DTOs;
using Db_Two2;

namespace ObneBex
{
    /// <summary>Reads details for segment entry (read-only)</summary>
    public class SpeedSegDetailsReader : SqlReader<ReadSegDetails>
    {
        private SpeedReader _parent;

        public string sql = @"
-- IDs 0..1, SEGMENT 2..16
select seg.Id as SegmentId, seg.DataTreeMainId, seg.*
from DataTreeSegment seg
inner join DataTreeMain tree on tree.Id = seg.DataTreeMainId
inner join DataPlotMain p on p.Id = tree.DataPlotMainId
where p.DataStandMainId = @StandId
order by tree.id, seg.SegmentNumber
";

        public SpeedSegDetailsReader(SpeedReader parent, DbBase connect)
            : base(connect)
        {
            _parent = parent;
        }

        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        protected override ReadSegDetails parseRow(DbDataReader row, int rownumber)
        {
            // Columns 4 to 6 fall inside the segment columns but are not read into the result.
            ReadSegDetails result = new ReadSegDetails()
            {
                Id = row.safeGetInt_zi(0),
                TreeId = row.safeGetInt_zi(1),
                SegmentNumber = row.safeGetByte(3),
                GradeCode = row.safeGetString(7),
                SortCode = row.safeGetString(8),
            };

            // Column 9 holds the dash-dash flag. When it is set, the display length becomes "--".
            // Otherwise sLength stays null and only nLength, from column 10, carries the length.
            var isdashdash = row.safeGetBoolean_zi(9);

            result.sLength = isdashdash ? "--" : null;
            result.nLength = row.safeGetShort(10);

            DataTreeSegment segment = result;
            segment.BdFtLD = row.safeGetShort(11);
            segment.BdFtDD = row.safeGetShort(12);
            segment.CuFtLD = row.safeGetShort(13);
            segment.CuFtDD = row.safeGetShort(14);

            segment.Comments = row.safeGetString(15);
            segment.BdFtPD = row.safeGetString(16);

            return result;
        }
    }
}
