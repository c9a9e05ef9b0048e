/*
 * Reads and writes DataTreeSegment rows with hand-written SQL, through handler helpers that log a
 * failure and return null, 0 or default instead of throwing. Each method builds SqlParameter
 * objects and, in most methods, converts them through a connector's ConvertParameters. Most
 * queries run on the growth handler given to the constructor. GetOriginalSegmentsForStand runs on
 * a One8Handler the caller supplies, and SpeedReadSegmentsForStand goes through the handler's
 * Speedy reader. Insert and Update share buildParameters, so its @-names must match both
 * statements.
 */
using Common;
using System.Collections.Generic;
using System.Linq;
using DAL = Db_Two2.DataTreeSegment;
using Grown = Db_Growth.DataTreeSeg;

using System.Data.Entity;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using Db_Growth;
using DbDrivers;
using Db_Two2;

namespace ObneBex
{
    /// <summary>
    /// Its base is typed on the Db_Growth segment, while most methods here return the Db_Two2
    /// segment through the DAL alias.
    /// </summary>
    public class GrownSegmentsRepo : Repository<Grown>
    {
        public GrownSegmentsRepo(GrowthHandler growth) : base(growth)
        {

        }

        /// <summary>
        /// Reads the stand's segments from the database behind db by joining segment to tree to
        /// plot and filtering on the plot's DataStandMainId. The stand id is echoed back as a
        /// column so each Grown row carries it. Rows are sorted by tree, then segment number. The
        /// result is null on a query error and an empty list when nothing matches.
        /// </summary>
        public List<Grown> GetOriginalSegmentsForStand(One8Handler db, int StandId)
        {
            SqlParameter id = new SqlParameter("@StandId", SqlDbType.Int); id.Value = StandId;
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters( id );

            return db.ExecuteSqlQueryNonTransactional<Grown>(
@"
SELECT s.Id, SegmentNumber, DataTreeMainId
, ClassesLogSortId, ClassesLogGradeId, GradeCode, SortCode
, IsLengthDashDash, Length
, BdFtLD, BdFtDD, CuFtLD, CuFtDD
, Comments, BdFtPD
, @StandId AS DataStandMainId
FROM DataTreeSegment s
INNER JOIN DataTreeMain t ON t.Id = s.DataTreeMainId
INNER JOIN DataPlotMain p ON p.Id = t.DataPlotMainId
WHERE p.DataStandMainId = @StandId
ORDER BY s.DataTreeMainId, s.SegmentNumber
",
                parms
                );
        }

        /// <summary>
        /// Speedy is not set by the GrowthHandler constructor, so it must be assigned before this
        /// runs. The SqlParameter reaches ReadSql as it is, with no ConvertParameters step, and the
        /// filter uses the segment's own DataStandMainId.
        /// </summary>
        public List<DataTreeSegment> SpeedReadSegmentsForStand(int StandId)
        {
            SqlParameter id = new SqlParameter("@StandId", SqlDbType.Int); id.Value = StandId;
            DbParameter[] parms = new SqlParameter[] { id };

            // SegmentId and DataTreeMainId are selected ahead of seg.*, so they take the first two
            // column positions, as the SQL comments mark.
            return _growth.Speedy.Segments_Alternate.ReadSql(
                @"
-- IDs 0..1
select seg.Id as SegmentId, seg.DataTreeMainId
-- SEGMENT 2..17
    , seg.*
from DataTreeSegment seg
-- segs have standids because of faketrees
-- inner join DataTreeGrown tree on tree.DataTreeMainId = seg.DataTreeMainId
where seg.DataStandMainId = @StandId
order by seg.DataTreeMainId, seg.Id
"
                , parms
                );

        }//end method

        /// <summary>
        /// SingleOrDefault inside the helper gives null when no row has this id, and also when the
        /// query fails or returns more than one row.
        /// </summary>
        public DAL GetOne(int segId)
        {
            SqlParameter id = new SqlParameter("@Id", SqlDbType.Int); id.Value = segId;
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth).ConvertParameters(id);

            return _growth.ExecuteSqlQueryScalarNonTransactional<DAL>("SELECT * FROM DataTreeSegment s WHERE s.Id = @Id", parms);

        }//end method

        /// <summary>
        /// There is no ORDER BY, so the segments come back in the database's order. The result is
        /// null on error and an empty list for a tree with no segments.
        /// </summary>
        public List<DAL> GetFromParent(int treeId)
        {
            SqlParameter id = new SqlParameter("@DataTreeMainId", treeId);
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth).ConvertParameters(id);

            return _growth.ExecuteSqlQueryNonTransactional<DAL>("SELECT * FROM DataTreeSegment s WHERE s.DataTreeMainId = @DataTreeMainId", parms);

        }//end method

        /// <summary>
        /// Parameters are converted for the growth connector, as in GetOne and GetFromParent.
        /// </summary>
        public IEnumerable<DAL> GetGrownSegmentsForStand(int StandId)
        {
            SqlParameter id = new SqlParameter("@StandId", SqlDbType.Int); id.Value = StandId;
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth).ConvertParameters(id);

            return _growth.ExecuteSqlQueryNonTransactional<DAL>(
@"
SELECT * FROM DataTreeSegment s
WHERE s.DataStandMainId = @StandId
ORDER BY s.DataTreeMainId, s.SegmentNumber
"
                , parms
                );
        }

        public int Insert(DAL seg, int StandId)
        {
            DbParameter[] parms = buildParameters(seg, StandId, false);

            //order has to match what's in the method which creates the parms
            int id = _growth.ExecuteSqlQueryScalarNonTransactional<int>(
@"
INSERT INTO DataTreeSegment 
(
    SegmentNumber,
    DataTreeMainId,
    ClassesLogSortId,
    ClassesLogGradeId,
    GradeCode,
    SortCode,
    IsLengthDashDash,
    Length,
    BdFtLD,
    BdFtDD,
    CuFtLD,
    CuFtDD,
    Comments,
    BdFtPD,
    DataStandMainId
) VALUES (
    @SegmentNumber,
    @DataTreeMainId,
    @ClassesLogSortId,
    @ClassesLogGradeId,
    @GradeCode,
    @SortCode,
    @IsLengthDashDash,
    @Length,
    @BdFtLD,
    @BdFtDD,
    @CuFtLD,
    @CuFtDD,
    @Comments,
    @BdFtPD,
    @DataStandMainId
);
select last_insert_rowid();"
                , parms
                );

            seg.Id = id;//the passed object wasn't updated from this insert method because it may have not been saved

            return id;
        }//end method

        public int Update(DAL seg, int StandId)
        {
            DbParameter[] parms = buildParameters(seg, StandId);

            //order has to match what's in the method which creates the parms
            return _growth.ExecuteSqlTransactional(
@"
UPDATE DataTreeSegment
   SET SegmentNumber        = @SegmentNumber,
       ClassesLogSortId     = @ClassesLogSortId,
       ClassesLogGradeId    = @ClassesLogGradeId,
       GradeCode            = @GradeCode,
       SortCode             = @SortCode,
       IsLengthDashDash     = @IsLengthDashDash,
       Length               = @Length,
       BdFtLD               = @BdFtLD,
       BdFtDD               = @BdFtDD,
       CuFtLD               = @CuFtLD,
       CuFtDD               = @CuFtDD,
       Comments             = @Comments,
       BdFtPD               = @BdFtPD,
       DataStandMainId      = @DataStandMainId
 WHERE Id = @Id"
                , parms
                );
        }

        private DbParameter[] buildParameters(DAL seg, int StandId, bool bAddId=true)
        {
            SqlParameter Id = new SqlParameter("@SegmentNumber", seg.SegmentNumber);
            SqlParameter DataTreeMainId = new SqlParameter("@DataTreeMainId", seg.DataTreeMainId);
            SqlParameter ClassesLogSortId = new SqlParameter("@ClassesLogSortId", seg.ClassesLogSortId);
            SqlParameter ClassesLogGradeId = new SqlParameter("@ClassesLogGradeId", seg.ClassesLogGradeId);
            SqlParameter GradeCode = new SqlParameter("@GradeCode", seg.GradeCode);
            SqlParameter SortCode = new SqlParameter("@SortCode", seg.SortCode);
            SqlParameter IsLengthDashDash = new SqlParameter("@IsLengthDashDash", seg.IsLengthDashDash);
            SqlParameter Length = new SqlParameter("@Length", seg.Length);
            SqlParameter BdFtLD = new SqlParameter("@BdFtLD", seg.BdFtLD);
            SqlParameter BdFtDD = new SqlParameter("@BdFtDD", seg.BdFtDD);
            SqlParameter CuFtLD = new SqlParameter("@CuFtLD", seg.CuFtLD);
            SqlParameter CuFtDD = new SqlParameter("@CuFtDD", seg.CuFtDD);
            SqlParameter Comments = new SqlParameter("@Comments", seg.Comments);
            SqlParameter BdFtPD = new SqlParameter("@BdFtPD", seg.BdFtPD);
            SqlParameter DataStandMainId = new SqlParameter("@DataStandMainId", StandId);
            SqlParameter segId = new SqlParameter("@Id", seg.Id);

            DbBase connector = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
            if (!bAddId) return connector.ConvertParameters(
                    Id, DataTreeMainId, ClassesLogSortId, ClassesLogGradeId, GradeCode, SortCode,
                    IsLengthDashDash, Length, BdFtLD, BdFtDD, CuFtLD, CuFtDD, Comments, BdFtPD,
                    DataStandMainId);
            else return connector.ConvertParameters(
                    Id, DataTreeMainId, ClassesLogSortId, ClassesLogGradeId, GradeCode, SortCode,
                    IsLengthDashDash, Length, BdFtLD, BdFtDD, CuFtLD, CuFtDD, Comments, BdFtPD,
                    DataStandMainId, segId);
        }


    }//end class

}//end namespace
