/*
 * Exercises the project database's repositories and fast readers against a throwaway SQLite file.
 * Each test gets a new file built from the schema script embedded beside SuperAceDb. The
 * constructor points the process-wide connector registry at that file before building the handler,
 * so the SpeedReader, which reads through those global connectors, sees the same rows as the
 * repositories. Each test adds an entity graph through the handler, calls Save so ids are
 * assigned, then reads back through a repository or raw-SQL method and compares. Membership in the
 * "Connectors" collection keeps these tests from running in parallel with other classes that reset
 * the same registry.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Common;
using Db_Two2;
using DbDrivers;
using ObneBex;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The project database's repositories and speed readers, through One8Handler on a SQLite file
    /// made from the shipped schema. The speed readers take their connection from the global
    /// connectors, so these tests set it.
    /// </summary>
    [Collection("Connectors")]
    public class ObneBexTests : IDisposable
    {
        /// <summary>
        /// A new file name for each instance; xUnit builds a fresh class instance per test, so no
        /// test sees another's rows.
        /// </summary>
        readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
        readonly One8Handler _h;
        /// <summary>
        /// The one company folder every test hangs its shadows and projects on; it has no Id until
        /// the first Save in a test persists it.
        /// </summary>
        readonly CompanyFolder _folder;

        public ObneBexTests()
        {
            // Relative paths then resolve against the folder holding the test assembly.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(ObneBexTests).Assembly.Location);
            // Creates the database file by running the SQL script embedded in the assembly that
            // defines SuperAceDb.
            DbAccess.DbConfigure.createFromSchema(_file, typeof(SuperAceDb).Assembly, "DbTwo2.SuperAce22Sqlite.sql");
            var cons = ConnectorFactory._connectors;
            // The mechanism is set before the connection, and both go into the shared registry
            // that the speed readers also consult.
            cons.SetMechanism(WhichDb.SuperAce22, DbMechanism.EF6_SQLITE);
            cons.SetDbConnection(WhichDb.SuperAce22, null, _file);
            var connector = cons.GetConnector(WhichDb.SuperAce22);
            // The EF6 context is built from the connector's own connection string, so the
            // repositories and the speed reader open the same file.
            _h = new One8Handler(SuperAceDbFactory.Build(DbMechanism.EF6_SQLITE, connector.Ef6ConnectionString)) { };
            // The speed reader is built over this handler and is disposed before it in Dispose.
            _h.Speedy = new SpeedReader(_h);
            _folder = new CompanyFolder { CompanyMain = new CompanyMain { Name = "Co" } };
            // Added but not yet saved; each test's first Save persists the folder together with
            // whatever it attaches to it.
            _h.Folders.Add(_folder);
        }

        public void Dispose()
        {
            // The file is deleted only after both objects are disposed; on Windows a file still
            // held open cannot be deleted.
            _h.Speedy.Dispose();
            _h.Dispose();
            File.Delete(_file);
        }

        [Fact]
        public void ShadowTablesOfAFolderAreFoundByNameAndByTheRowsTheyOwn()
        {
            // GENERAL owns one log sort row while ACI-2018 owns none, which the owner queries
            // below tell apart.
            var general = new Shadow { Name = "GENERAL", CompanyFolder = _folder };
            _h.Shadows.Add(general);
            _h.Shadows.Add(new Shadow { Name = "ACI-2018", CompanyFolder = _folder });
            _h.LogSorts.Add(new ClassesLogSort { Shadow = general, InputCode = "S" });
            _h.Save();

            // GetId looks a shadow up by folder id and name; an unknown name gives null rather
            // than throwing.
            Assert.Equal(general.Id, _h.Shadows.GetId(_folder.Id, "GENERAL"));
            Assert.Null(_h.Shadows.GetId(_folder.Id, "ACI-2023"));
            Assert.Equal(new[] { "ACI-2018", "GENERAL" }, _h.Shadows.Read(_folder.Id).Select(x => x.Name).OrderBy(x => x));
            // Only shadows owning at least one ClassesLogSort row come back, so ACI-2018 is absent
            // and Single holds.
            var owners = _h.Shadows.ReadTableIdNamesForShadow<ClassesLogSort>(_folder.Id);
            Assert.Equal(general.Id, owners.Single().Id);
            Assert.Equal(new[] { "GENERAL" }, _h.Shadows.ReadTableNamesForShadow<ClassesLogSort>(_folder.Id));
            Assert.Equal("GENERAL", _h.Shadows.GetIdNameForShadow<ClassesLogSort>(general.Id).Name);
            // A null id yields null from both lookups instead of an exception.
            Assert.Null(_h.Shadows.GetIdNameForShadow<ClassesLogSort>(null));
            Assert.Null(_h.Shadows.GetName(null));
        }

        [Fact]
        public void SpeedyReadsTheTreesOfAStandWithTheirFirstThreeSegments()
        {
            var stand = new DataStandMain { StandName = "S1" };
            var project = new DataProjectMain { ProjectName = "P1", CompanyMain = _folder.CompanyMain };
            project.DataStandMains.Add(stand);
            var plot = new DataPlotMain { PlotNumber = "1" };
            stand.DataPlotMains.Add(plot);
            // Trees are added in the order 2 then 1, so the ascending tree numbers asserted below
            // show the reader sorts rather than keeping insertion order.
            for (short n = 2; n >= 1; n--)
            {
                var tree = new DataTreeMain { TreeNumber = n, SpcsAbrv = "DF", Dbh = 10 * n };
                plot.DataTreeMains.Add(tree);
                // Four segments per tree with Length n*10+s, so tree 2's third segment is 23; the
                // fourth exists to show only the first three are returned.
                for (byte s = 1; s <= 4; s++)
                    tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = s, Length = (short)(n * 10 + s), SortCode = "S" });
            }
            _h.DataProjects.Add(project);
            _h.Save();

            // Each row pairs a tree with its segments 1 to 3 as seg1, seg2 and seg3.
            var rows = _h.Stands.ReadTreeDetailsForStand(stand.Id);
            Assert.Equal(new[] { 1, 2 }, rows.Select(x => (int)x.tree.TreeNumber));
            // rows[1] is tree 2 after sorting, whose Dbh is 10*2 = 20.
            Assert.Equal(20d, rows[1].tree.Dbh);
            // The reader's segments carry Length as text, so tree 2's lengths 21, 22 and 23 are
            // compared as strings.
            Assert.Equal(new[] { "21", "22", "23" }, new[] { rows[1].seg1, rows[1].seg2, rows[1].seg3 }.Select(x => x.Length));
        }

        [Fact]
        public void ShadowSetsOfAProjectAndItsStandsReadBackWithTheirShadowsAndLoseTheirCopyIds()
        {
            var costs = new Shadow { Name = "ACI-2018", CompanyFolder = _folder };
            var project = new DataProjectMain { ProjectName = "P1", CompanyMain = _folder.CompanyMain };
            var stand = new DataStandMain { StandName = "S1" };
            project.DataStandMains.Add(stand);
            _h.DataProjects.Add(project);
            // The project's set prices costs from ACI-2018, and the stand's set has no cost shadow
            // at all.
            _h.DataShadows.Add(new ShadowSetForData { CompanyFolder = _folder, DataProjectMain = project, ShadowCostCore = costs, InternalCopyId = 7 });
            _h.DataShadows.Add(new ShadowSetForData { CompanyFolder = _folder, DataStandMain = stand, InternalCopyId = 8 });
            // A set tied to neither the project nor a stand; it must not come back for the
            // project.
            _h.DataShadows.Add(new ShadowSetForData { CompanyFolder = _folder });
            _h.Save();

            // Returns the project's own set plus the sets of its stands, which makes two here.
            var sets = _h.DataShadows.GetShadowSetForData(project.Id);
            Assert.Equal(2, sets.Count);
            Assert.Equal("ACI-2018", sets.Single(x => x.DataProjectMainId == project.Id).ShadowCostCore.Name);
            // The stand's set is told apart by its null DataProjectMainId.
            Assert.Equal(stand.Id, sets.Single(x => x.DataProjectMainId == null).DataStandMainId);

            // Every table of both passes takes the UPDATE, or is left alone when it keeps no copy id.
            HouseKeeping.ClearClassesCopyIds(_h);
            HouseKeeping.ClearDataCopyIds(_h);
            // The unattached third set is cleared as well, so the passes reach every row and not
            // just those of one project.
            Assert.All(_h.DataShadows.ReadAll(), x => Assert.Null(x.InternalCopyId));
        }

        [Fact]
        public void AHeaderOverStandsThatShareOnePriceTableShowsThatTablesName()
        {
            var prices = new Shadow { Name = "ACI-2018", CompanyFolder = _folder };
            var project = new DataProjectMain { ProjectName = "P1", CompanyMain = _folder.CompanyMain };
            var s1 = new DataStandMain { StandName = "S1", GrossGeographicAcres = 10 };
            var s2 = new DataStandMain { StandName = "S2", GrossGeographicAcres = 20 };
            project.DataStandMains.Add(s1);
            project.DataStandMains.Add(s2);
            _h.DataProjects.Add(project);
            // Both stands price from the same shadow, so the combined header can name a single
            // table.
            _h.DataShadows.Add(new ShadowSetForData { CompanyFolder = _folder, DataStandMain = s1, ShadowLogPricing = prices });
            _h.DataShadows.Add(new ShadowSetForData { CompanyFolder = _folder, DataStandMain = s2, ShadowLogPricing = prices });
            _h.Save();

            // One header row covers both stands, and their names are joined with " : " in the
            // order given.
            var header = _h.Stands.SpeedReadMultiStandHeader(_h, new[] { s1.Id, s2.Id }).Single();
            Assert.Equal("S1 : S2", header.StandName);
            Assert.Equal("ACI-2018", header.PricesTable);
        }

        /// <summary>
        /// A minimal SqlReader that reads every row of a table through a connection supplied by the
        /// test, keeping the third column of each row as text. One constructor passes the
        /// connection string and the "Shadow" table to the base; the other uses the parameterless
        /// base and sets the table name afterwards.
        /// </summary>
        class ShadowNames : SqlReader<string>
        {
            readonly DbConnection _conn;
            public ShadowNames(DbConnection conn) : base(conn.ConnectionString, "Shadow") => _conn = conn;
            public ShadowNames(DbConnection conn, string table) { _conn = conn; SetUnderlyingTablename(table); }
            protected override DbConnection getConnection() => _conn;
            protected override string parseRow(DbDataReader row, int rownumber) => row.GetString(2);
        }

        [Fact]
        public void AReaderMadeFromAConnectionStringOrATableNameCountsAndReadsItsTable()
        {
            _h.Shadows.Add(new Shadow { Name = "GENERAL", CompanyFolder = _folder });
            _h.Save();
            // A plain ADO connection to the same file, opened here; the reader only borrows it
            // through getConnection.
            using (var conn = new SQLiteConnection($"Data Source={_file};Version=3"))
            {
                conn.Open();
                var names = new ShadowNames(conn).ReadAll();
                Assert.Contains("GENERAL", names);
                // Count must agree with the rows read, whichever constructor named the table.
                Assert.Equal(names.Count, new ShadowNames(conn).Count());
                Assert.Equal(names.Count, new ShadowNames(conn, "Shadow").Count());
            }
        }

        [Fact]
        public void ProjectStandViewsTakeAStandsOwnPriceTableAndMarkItOverridden()
        {
            // The project prices logs from ACI-2018, while stand S1 carries its own set pricing
            // from ACI-2023 and S2 has no set.
            var project = new DataProjectMain { ProjectName = "P1", CompanyMain = _folder.CompanyMain,
                ShadowSetForData = new ShadowSetForData { CompanyFolder = _folder, ShadowLogPricing = new Shadow { Name = "ACI-2018", CompanyFolder = _folder } },
                ShadowSetForSupple = new ShadowSetForSupple { CompanyFolder = _folder } };
            project.DataStandMains.Add(new DataStandMain { StandName = "S1",
                ShadowSetForData = new ShadowSetForData { CompanyFolder = _folder, ShadowLogPricing = new Shadow { Name = "ACI-2023", CompanyFolder = _folder } } });
            project.DataStandMains.Add(new DataStandMain { StandName = "S2" });
            _h.DataProjects.Add(project);
            _h.Save();

            // S1 reports its own table and is marked overridden; S2 falls back to the project's
            // table and is not.
            var views = _h.DataProjects.RawSqlLoadStandViewsForProject(_h, project.Id, true);
            Assert.Equal(new[] { "ACI-2023", "ACI-2018" }, views.Select(x => x.LogPriceTable));
            Assert.Equal(new[] { true, false }, views.Select(x => x.LogPriceOverridden));
        }

        [Fact]
        public void AScalarCommandThatFailsLeavesTheConnectionFreeForTheNextOne()
        {
            // A failing query comes back wrapped as ApplicationException, and the same handler
            // then runs the next query, which SQLite returns as a long.
            Assert.Throws<ApplicationException>(() => _h.ExecuteScalarRethrow("SELECT COUNT(1) FROM NoSuchTable"));
            Assert.Equal(1L, _h.ExecuteScalarRethrow("SELECT 1"));
        }

        [Fact]
        public void ExtendedSuppleRowsOfATitleLeaveOutOtherTitlesRowsWithTheSameCode()
        {
            var sh = new Shadow { Name = "GENERAL", CompanyFolder = _folder };
            _h.Shadows.Add(sh);
            _h.Save();
            // Finds the title row whose Name matches the enum value's name; the schema itself
            // provides these rows.
            int title(SuppleTitles t) => _h.SuppleTitles.ReadOne(x => x.Name == t.ToString()).Id;
            // Two rows with the same category and code under different titles, so a filter on code
            // alone cannot separate them.
            _h.SuppleData.Add(new SupplementaryData { ShadowId = sh.Id, TitleId = title(SuppleTitles.NONSTOCKED), Category = "N", Code = "ZM", Description = "NONSTOCKED" });
            _h.SuppleData.Add(new SupplementaryData { ShadowId = sh.Id, TitleId = title(SuppleTitles.NONTIMBERED), Category = "N", Code = "ZM", Description = "NONTIMBERED" });
            _h.Save();

            // Reading with a shadow id and a title returns only that title's row.
            Assert.Equal(new[] { "NONTIMBERED" }, _h.SuppleData.ReadExtended(sh.Id, "NONTIMBERED").Select(x => x.Description));
            // This overload takes no shadow id and reads across every shadow, so the test narrows
            // it to its own shadow.
            Assert.Equal(new[] { "NONSTOCKED" }, _h.SuppleData.ReadExtended("NONSTOCKED").Where(x => x.ShadowId == sh.Id).Select(x => x.Description));
        }
    }
}
