/*
 * Opens the main model through an EF6 SQLite connector and a database file created from the
 * embedded schema. The first test saves a whole project, stand, plot, tree and segment graph,
 * reopens the file in a new context, and reruns the stand-segment join with parameters converted
 * by the connector. The second test shows that pointing at a file with no schema fails on the
 * first query with a missing-table error.
 */
using System;
using System.Data.Entity.Core;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Common;
using Db_Two2;
using DbDrivers;
using Xunit;

namespace SuperAce22.Tests
{
    public class DataModelMainTests
    {
        public DataModelMainTests()
        {
            // The EF metadata paths (.\SuperAce22.csdl ...) resolve against the bin folder.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(DataModelMainTests).Assembly.Location));
        }

        /// <summary>
        /// Each call builds a separate Connectors, sets SQLite for the main database and asserts
        /// the connection was accepted. The returned connector supplies the EF connection string
        /// and converts parameters.
        /// </summary>
        static DbBase Connector(string file)
        {
            var con = new Connectors();
            con.SetMechanism(WhichDb.SuperAce22, DbMechanism.EF6_SQLITE);
            Assert.True(con.SetDbConnection(WhichDb.SuperAce22, null, file));
            return con.GetConnector(WhichDb.SuperAce22);
        }

        /// <summary>
        /// The GUID name keeps concurrent tests off each other's files. The schema is read from the
        /// assembly that holds SuperAceDb.
        /// </summary>
        static string NewMainDb()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            DbAccess.DbConfigure.createFromSchema(file, typeof(SuperAceDb).Assembly, "DbTwo2.SuperAce22Sqlite.sql");
            return file;
        }

        [Fact]
        public void ProjectStandPlotTreesSegmentsRoundTrip()
        {
            var file = NewMainDb();
            var cn = Connector(file);
            int standId;
            // Only the project is added, yet EF6 inserts everything reachable through its
            // navigation properties. stand.Id is read after SaveChanges, once the stored key is
            // known.
            using (var db = SuperAceDbFactory.Build(DbMechanism.EF6_SQLITE, cn.Ef6ConnectionString))
            {
                Assert.IsType<SuperAceDbSqliteStub>(db);
                Assert.Equal("4.9.0.0", db.Versions.Single().Version1);
                var company = new CompanyMain { Name = "Co" };
                var project = new DataProjectMain { ProjectName = "P1", CompanyMain = company };
                var stand = new DataStandMain { StandName = "S1" };
                var plot = new DataPlotMain { PlotNumber = "1" };
                project.DataStandMains.Add(stand);
                stand.DataPlotMains.Add(plot);
                // Two trees with two segments each give four rows. The second segment's length is
                // 10 × n, so tree 2 holds lengths 32 and 20.
                for (short n = 1; n <= 2; n++)
                {
                    var tree = new DataTreeMain { TreeNumber = n, SpcsAbrv = "DF" };
                    plot.DataTreeMains.Add(tree);
                    tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = 1, Length = 32, SortCode = "S" });
                    tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = 2, Length = (short)(10 * n), SortCode = "P" });
                }
                db.DataProjectMains.Add(project);
                db.SaveChanges();
                standId = stand.Id;
            }
            // A second context is used so the reads come from the file, not from entities the
            // first context still tracks.
            using (var db = SuperAceDbFactory.Build(DbMechanism.EF6_SQLITE, cn.Ef6ConnectionString))
            {
                var stand = db.DataProjectMains.Single(p => p.ProjectName == "P1").DataStandMains.Single();
                var trees = stand.DataPlotMains.Single().DataTreeMains.OrderBy(t => t.TreeNumber).ToList();
                Assert.Equal(new short?[] { 1, 2 }, trees.Select(t => t.TreeNumber));
                Assert.Equal(new short?[] { 32, 20 }, trees[1].DataTreeSegments.OrderBy(s => s.SegmentNumber).Select(s => s.Length));
                Assert.Equal("Co", stand.DataProjectMain.CompanyMain.Name);

                // The statement SegmentsRepo.GetSegmentsForStand runs, with the connector's parameters.
                var sql = @"
SELECT * FROM DataTreeSegment s
INNER JOIN DataTreeMain t ON t.Id = s.DataTreeMainId
INNER JOIN DataPlotMain p ON p.Id = t.DataPlotMainId
WHERE p.DataStandMainId = @StandId
";
                // The SqlClient parameter is turned into the connector's form before being passed
                // to SqlQuery on the SQLite connection.
                var prm = cn.ConvertParameters(new SqlParameter("@StandId", System.Data.SqlDbType.Int) { Value = standId });
                var segs = db.Database.SqlQuery<DataTreeSegment>(sql, prm).ToList();
                // Four segments come from 2 trees × 2 segments, and each tree has one "P" segment.
                Assert.Equal(4, segs.Count);
                Assert.Equal(2, segs.Count(s => s.SortCode == "P"));
            }
            File.Delete(file);
        }

        [Fact]
        public void MisspeltFileIsReportedAsMissingTable()
        {
            // No database exists at this path. The assertion shows the failure appears as a
            // missing table, not as a missing file.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dbb");
            var cn = Connector(file);
            using (var db = SuperAceDbFactory.Build(DbMechanism.EF6_SQLITE, cn.Ef6ConnectionString))
            {
                // EF wraps the provider error, and SQLite's own text is carried in the inner
                // exception.
                var e = Assert.Throws<EntityCommandExecutionException>(() => db.DataProjectMains.ToList());
                Assert.Contains("no such table: DataProjectMain", e.InnerException.Message);
            }
            File.Delete(file);
        }
    }
}
