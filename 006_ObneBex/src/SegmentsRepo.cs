/*
 * Repository for tree segment rows. It finds segments by their parent tree through the base
 * repository's GetMany and ReadMany, or by stand through a raw SQL join.
 */
using System.Collections.Generic;
using Db_Two2;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;

namespace ObneBex
{
    /// <summary>
    /// A repository for accessing data about the profile of tree segments
    /// </summary>
    public class SegmentsRepo : Repository<DataTreeSegment>
    {
        public SegmentsRepo(GrowthHandler growth) : base(growth) { }
        public SegmentsRepo(One8Handler one8) : base(one8) { }
        public override IEnumerable<DataTreeSegment> GetFromParent(int TreeId)
            => GetMany(x => x.DataTreeMainId == TreeId);

        public override IEnumerable<DataTreeSegment> ReadFromParent(int TreeId) 
            => ReadMany(x => x.DataTreeMainId == TreeId);

        /// <summary>
        /// Walks segment to tree to plot and keeps the plots of the given stand. StandId is bound
        /// as a parameter, not spliced into the text, and the query runs on the handler passed in
        /// rather than the one given to the constructor.
        /// </summary>
        public IEnumerable<DataTreeSegment> GetSegmentsForStand(One8Handler db, int StandId)
        {
            var prm = new[] { new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId } };
            var sql = @"
SELECT * FROM DataTreeSegment s
INNER JOIN DataTreeMain t ON t.Id = s.DataTreeMainId
INNER JOIN DataPlotMain p ON p.Id = t.DataPlotMainId
WHERE p.DataStandMainId = @StandId
";
            return db.ExecuteSqlQueryNonTransactional<DataTreeSegment>(sql, prm);
        }

    }
}
