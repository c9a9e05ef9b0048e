/*
 * Each test instance owns one temporary file, which Dispose deletes after the test, pass or fail.
 * The create helper points the matching connector at that file and runs the embedded schema over a
 * plain ADO connection. The test then opens an EF context through the database's factory with the
 * connector's EF6 connection string. Writes go through EF or raw inserts, and reads and deletes go
 * through LINQ or raw SQL. Each context is disposed before the next one opens on the same file.
 */
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Common;
using Db_Growth;
using Db_Import;
using Db_LandadexIn;
using Db_LandadexOut;
using DbDrivers;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The import, growth and LANDADEX databases: each is created from its shipped schema, opened
    /// through its factory and connector, written and read back through EF and the code's raw SQL.
    /// </summary>
    public class DataModelSideTests : IDisposable
    {
        readonly Connectors _cons = new Connectors { One8Mechanism = DbMechanism.EF6_SQLITE };
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets its own file.
        /// </summary>
        readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");

        public DataModelSideTests()
        {
            // The EF metadata paths .\X.csdl resolve against the working directory.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(DataModelSideTests).Assembly.Location);
        }

        public void Dispose() => File.Delete(_file);

        /// <summary>Creates a database file from the named schema resource and points the connector at it.</summary>
        DbBase create(WhichDb which, Assembly asm, string schema, string before = "")
        {
            // The return value of SetDbConnection is not checked here, and a bad path would only
            // show up when the schema runs.
            _cons.SetDbConnection(which, null, _file);
            var con = _cons.GetConnector(which);
            string sql;
            // The prefix lets a schema refer to a table defined in another schema. The prefix and
            // the script run as one command.
            using (var rd = new StreamReader(asm.GetManifestResourceStream(schema)))
                sql = before + rd.ReadToEnd();
            using (var conn = con.BuildConnection(con.ConnectionString))
            {
                conn.Open();
                con.GetCommand(sql, conn).ExecuteNonQuery();
            }
            return con;
        }

        [Fact]
        public void ImportSessionKeepsItsStagesInTheMainFile()
        {
            // CompanyMain belongs to the main schema; the import tables are added to that file.
            var con = create(WhichDb.Import, typeof(Db_Importer).Assembly, "ImportManagerSqlite.sql",
                "CREATE TABLE CompanyMain (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name nvarchar);");
            using (var db = Db_ImporterFactory.Build(_cons.GetMechanism(WhichDb.Import), con.Ef6ConnectionString))
            {
                // 74 is the number of stages the import schema seeds, the same count the main-file
                // test checks.
                Assert.Equal(74, db.ImportStages.Count());
                // Single requires exactly one data stage for ShadowSetForData.
                var stage = db.ImportStages.Single(x => x.TableName == "ShadowSetForData" && x.IsData);
                var session = new ImportSession { CompanyMain = new CompanyMain { Name = "Co" }, ProjectName = "P1" };
                // ImportedCount is left null, which puts this status among the pending ones that
                // the later Min query reads.
                session.ImportSessionStatus.Add(new ImportSessionStatu { ImportStage = stage });
                db.ImportSessions.Add(session);
                db.SaveChanges();
                // upgrade_004 sets this stage again; the seed already holds it at 4.
                Assert.Equal(1, db.Database.ExecuteSqlCommand("UPDATE ImportStages SET Stage = 4 WHERE TableName = 'ShadowSetForData';"));
            }
            using (var db = Db_ImporterFactory.Build(DbMechanism.EF6_SQLITE, con.Ef6ConnectionString))
            {
                // Include loads the session and its company in the same query, so the name can be
                // read after the context has materialised the row.
                var st = db.ImportSessionStatus.Include(x => x.ImportSession.CompanyMain).Single();
                Assert.Equal("Co", st.ImportSession.CompanyMain.Name);
                // Only one pending status exists for the session, so the minimum is its stage: 4.
                Assert.Equal(4, db.ImportSessionStatus.Where(x => x.ImportSession.Id == st.ImportSessionId && x.ImportedCount == null).Min(x => x.ImportStage.Stage));
            }
        }

        [Fact]
        public void GrownTreesAndSiteIndexGroupsReadBack()
        {
            var con = create(WhichDb.SuperAceGrowth, typeof(Sa22Growth).Assembly, "Sa22GrowthSqlite.sql");
            using (var db = Sa22GrowthFactory.Build(DbMechanism.EF6_SQLITE, con.Ef6ConnectionString))
            {
                var grp = new GroupSpeciesSiteIndex { SpcsGroupName = "DF" };
                grp.MapSpeciesSiteIndexGroups.Add(new MapSpeciesSiteIndexGroup { SpcsAbrv = "DF" });
                grp.StaticsSpeciesSiteIndexes.Add(new StaticsSpeciesSiteIndex { SaSiteIndex = 120, LandadexSiteIndex = 110 });
                db.GroupSpeciesSiteIndexes.Add(grp);
                // The rows are added as tree 2 then tree 1. The raw query orders by
                // DataTreeMainId, so the read order is 9.25 and then 14.5.
                db.DataTreeGrowns.Add(new DataTreeGrown { DataStandMainId = 7, DataTreeMainId = 2, Dbh = 14.5, Year = 2030 });
                db.DataTreeGrowns.Add(new DataTreeGrown { DataStandMainId = 7, DataTreeMainId = 1, Dbh = 9.25, Year = 2030 });
                db.SaveChanges();
            }
            using (var db = Sa22GrowthFactory.Build(DbMechanism.EF6_SQLITE, con.Ef6ConnectionString))
            {
                Assert.Equal(110, db.MapSpeciesSiteIndexGroups.Single().GroupSpeciesSiteIndex.StaticsSpeciesSiteIndexes.Single().LandadexSiteIndex);
                // GrownTreesRepo.ReadTrees
                var parms = con.ConvertParameters(new SqlParameter("@StandId", 7));
                var trees = db.Database.SqlQuery<DataTreeGrown>("select * from DataTreeGrown where DataStandMainId = @StandId order by DataTreeMainId", parms).ToList();
                Assert.Equal(new[] { 9.25, 14.5 }, trees.Select(t => t.Dbh.Value));
            }
        }

        [Fact]
        public void LandadexInputRowsReadByTheKeywordSql()
        {
            var con = create(WhichDb.SaToLandadex, typeof(SaToLandadex).Assembly, "SaToLandadexSqlite.sql");
            using (var db = SaToLandadexFactory.Build(DbMechanism.EF6_SQLITE, con.Ef6ConnectionString))
            {
                // Stand 12 has one tree and stand 13 has the other. Filtering on '12' leaves only
                // the DF row with diameter 16.2.
                db.LANDADEX_StandInit.Add(new LANDADEX_StandInit { STAND_ID = "12", VARIANT = "PN", INV_YEAR = 2024 });
                db.LANDADEX_TreeInit.Add(new LANDADEX_TreeInit { STAND_ID = "12", SPECIES = "DF", DIAMETER = 16.2, TREE_COUNT = 5 });
                db.LANDADEX_TreeInit.Add(new LANDADEX_TreeInit { STAND_ID = "13", SPECIES = "WH", DIAMETER = 8 });
                db.SaveChanges();
                // The TreeSQL of the keyword file, as the simulator runs it for stand 12.
                var trees = db.Database.SqlQuery<LANDADEX_TreeInit>("SELECT * FROM LANDADEX_TreeInit WHERE Stand_ID= '12'").ToList();
                Assert.Equal(16.2, trees.Single().DIAMETER);
                Assert.Equal(2024, db.LANDADEX_StandInit.Single().INV_YEAR);
                // Crudder.DeleteLandadexOut
                db.Database.ExecuteSqlCommand("delete from LANDADEX_TreeInit; delete from LANDADEX_PlotInit; delete from LANDADEX_StandInit;");
                Assert.False(db.LANDADEX_TreeInit.Any());
            }
        }

        [Fact]
        public void LandadexOutputRowsReadBack()
        {
            var con = create(WhichDb.LandadexToSa, typeof(LandadexToSa).Assembly, "LandadexToSaSqlite.sql");
            // These rows bypass EF entirely. Their ids are assigned by the table, and the
            // connection is closed before the EF context opens.
            using (var conn = con.BuildConnection(con.ConnectionString))
            {
                // Written the way the simulator writes them: plain inserts, ids given by the table.
                conn.Open();
                con.GetCommand("INSERT INTO LANDADEX_Cases (CaseID, StandID, Variant) VALUES ('c1', '12', 'PN');" +
                    "INSERT INTO LANDADEX_TreeList (CaseID, StandID, Year, TreeId, DBH, TPA) VALUES ('c1', '12', 2029, '1', 17.5, 5);", conn).ExecuteNonQuery();
            }
            using (var db = LandadexToSaFactory.Build(DbMechanism.EF6_SQLITE, con.Ef6ConnectionString))
            {
                // The summary row shares CaseID c1 with the raw-inserted tree, which gives the
                // Count below exactly one match.
                db.LANDADEX_Summary2.Add(new LANDADEX_Summary2 { CaseID = "c1", StandID = "12", Year = 2029, Tpa = 5 });
                db.SaveChanges();
                var tree = db.LANDADEX_TreeList.Single();
                Assert.Equal(17.5, tree.DBH);
                // Find looks up by key, so it returns the case row that the raw insert wrote.
                Assert.Equal("PN", db.LANDADEX_Cases.Find("c1").Variant);
                Assert.Equal(1, db.LANDADEX_Summary2.Count(x => x.CaseID == tree.CaseID));
                // Crudder.DeleteLandadexIn
                db.Database.ExecuteSqlCommand("delete from LANDADEX_Cases; delete from LANDADEX_Summary2; delete from LANDADEX_TreeList;");
                Assert.Empty(db.LANDADEX_TreeList.ToList());
            }
        }
    }
}
