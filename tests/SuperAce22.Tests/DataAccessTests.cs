/*
 * Exercises the start-up configuration, database creation and DbHandler against the shared static
 * settings in DbConfigure and against database files in the test assembly folder. The first test
 * clears the files and the stored setting, loads configuration, creates the four databases and
 * writes through one handler before reading through another. The second test keeps the secondary
 * files but points the main file at a temporary path, then checks that RenewContext swaps in a
 * handler that sees rows written by a second DbHandler.
 */
using System.IO;
using System.Linq;
using Common;
using Db_Growth;
using Db_Import;
using Db_Two2;
using DbAccess;
using Xunit;

namespace SuperAce22.Tests
{
    [Collection("Connectors")]
    public class DataAccessTests
    {
        /// <summary>
        /// The relative paths resolve against the folder set in the constructor; the second test
        /// reuses entries 1 to 3 for growth and the two LANDADEX files.
        /// </summary>
        static readonly string[] files = { "TestMain.db", "TestGrowth.db", "landadex/TestSaToLandadex.db", "landadex/TestLandadexToSa.db" };

        public DataAccessTests()
        {
            // xUnit builds a new instance for each test, so every test starts with the assembly
            // folder as its working directory.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(DataAccessTests).Assembly.Location));
        }

        /// <summary>
        /// With no database stored in the settings the start reads app.config; the configuration
        /// then creates the four databases from their schemas, and DbHandler works through them.
        /// </summary>
        [Fact]
        public void TheStartConfiguresAndCreatesTheDatabasesFromAppConfig()
        {
            // Deleting first means the later File.Exists checks can only pass if
            // InitDbConfiguration created the files during this run.
            foreach (var f in files) File.Delete(f);
            // An empty stored database setting is what sends the start to app.config.
            ManageSettings.UpdateSetting("SuperAceDb", "");
            MainForm.LoadConfiguration();
            Assert.True(DbConfigure.UseSqlite);
            Assert.Equal("TestMain.db", DbConfigure.SqliteFilename);
            Assert.Equal("localhost", DbConfigure.DefaultMssqlServer);

            Assert.True(DbConfigure.InitDbConfiguration(""));
            Assert.All(files, f => Assert.True(File.Exists(f)));

            using (var dbh = new DbHandler(WhichDb.SuperAce22))
            {
                dbh._GrowthHandler.GrownTrees.Add(new DataTreeGrown { DataStandMainId = 7 });
                dbh._GrowthHandler.Save();
                // Two reads return the same instance, so the property caches its handler.
                Assert.Same(dbh._One8Handler, dbh._One8Handler);

                // The import tables live in the main file, beside the company the schema seeds.
                var company = dbh._ImportHandler.Companies.GetAll().Single();
                Assert.Equal("Default Company", company.Name);
                Assert.Equal(74, dbh._ImportHandler.ImportStages.Count());
                Assert.Equal("4.9.0.0", dbh._One8Handler.Context.Versions.Single().Version1);
            }
            // Single holds only because the files were deleted at the start; a leftover grown tree
            // from an earlier run would make it throw.
            using (var dbh = new DbHandler(WhichDb.SuperAceGrowth))
                Assert.Equal(7, dbh._GrowthHandler.GrownTrees.GetAll().Single().DataStandMainId);
        }

        [Fact]
        public void ARenewedContextSeesRowsWrittenByAnother()
        {
            // Sets the statics directly instead of loading configuration; the GUID file name gives
            // a fresh main database holding only the seeded company.
            DbConfigure.UseSqlite = true;
            DbConfigure.SqliteFilename = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".db");
            DbConfigure.GrowthFilename = files[1];
            DbConfigure.SaToLandadexFilename = files[2];
            DbConfigure.LandadexToSaFilename = files[3];
            DbConfigure.InitDbConfiguration("");

            using (var front = new DbHandler(WhichDb.SuperAce22))
            using (var back = new DbHandler(WhichDb.SuperAce22))
            {
                Assert.Equal(1, front._One8Handler.Companies.Count());
                back._One8Handler.Companies.Add(new Db_Two2.CompanyMain { Name = "Written Behind" });
                back._One8Handler.Save();

                // The front handler was built before back saved, and the test shows that renewing
                // it yields a new handler that reads the added row.
                var before = front._One8Handler;
                front.RenewContext(WhichDb.SuperAce22);
                Assert.NotSame(before, front._One8Handler);
                Assert.Equal("Written Behind", front._One8Handler.Companies.GetAll().Last().Name);
            }
            File.Delete(DbConfigure.SqliteFilename);
        }
    }
}
