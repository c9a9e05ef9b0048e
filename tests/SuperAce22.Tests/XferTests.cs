/*
 * Runs the transfer drivers against SQLite files built per test in a fresh temporary folder:
 * Landadex output into the growth database, '08 SQLite copies into a project, a 2020 CSV, an
 * export and re-import, seeding of lexicon tables, and the GIS link through the main window. The
 * constructor seeds folder F in the new database's own company with project P1, its data, rule and
 * supplementary shadow sets, stand S1 and plot 1, which the tests import into or read back. The
 * helpers exec and oh8 write the client, flips and defaults copies. importStands chains them into
 * a stand import. Each import sets the static connection for its source before opening a session
 * on it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BllCrud;
using Common;
using Db_Growth;
using Db_Two2;
using DbAccess;
using DbDrivers;
using DTOs;
using NetTopologySuite.IO.Esri.Dbf;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using ObneBex;
using Xfer;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The transfer jobs through the Xfer session and drivers, on SQLite files made from the schemas.
    /// </summary>
    [Collection("Connectors")]
    public class XferTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, and Dispose
        /// deletes it.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The main and growth handlers are opened once per test and disposed in Dispose; the
        /// growth one is read only by the Landadex test.
        /// </summary>
        readonly DbHandler _dbh = new DbHandler(WhichDb.SuperAce22), _gdbh = new DbHandler(WhichDb.SuperAceGrowth);
        /// <summary>
        /// The main handler's context, used to seed rows and to save later changes to _proj, which
        /// it tracks.
        /// </summary>
        readonly One8Handler _db;
        /// <summary>
        /// The CompanyMain given here is replaced in the constructor by the database's own company.
        /// </summary>
        readonly CompanyFolder _folder = new CompanyFolder { Name = "F", CompanyMain = new CompanyMain { Name = "Co" } };
        readonly DataProjectMain _proj;
        readonly DataStandMain _stand;

        // the data driver of the '08 import, as the import view model builds it
        class PriviraData : TransferDriverBase
        {
            /// <summary>
            /// Built on the app_data import group, as the '08 data driver is.
            /// </summary>
            public PriviraData() : base(ImportGroup.app_data) { }
            /// <summary>
            /// Each table name is resolved by the '08 import's transfer object, so ImportTable
            /// below runs that import's handler for the named table.
            /// </summary>
            public override IXfer GetTransferObject(string t) => new XferImportPrivira.TransferObject().GetTransferObject(t);
        }

        /// <summary>
        /// Export driver that resolves each table through the 2020 export's transfer object; used
        /// by the CSV round trip.
        /// </summary>
        class Sa20Export : TransferDriverBase
        {
            public Sa20Export() : base(ImportGroup.app_data) { }
            public override IXfer GetTransferObject(string t) => new XferExportSa22.TransferObject().GetTransferObject(t);
        }

        /// <summary>
        /// The steps run in order: configure the files, take the handler, seed the shadows and
        /// supplementary codes, then the shadow sets, then link them to the project, then add the
        /// stand and plot.
        /// </summary>
        public XferTests()
        {
            // Must run first: it creates the SQLite files under _dir that every handler below
            // opens.
            TestDatabases.Configure(_dir);
            _db = _dbh._One8Handler;
            // Folder F and P1 belong to the new database's own company, which the window opens.
            _folder.CompanyMain = _db.Companies.GetAll().Single();
            _proj = new DataProjectMain { ProjectName = "P1", CompanyMain = _folder.CompanyMain };
            var d = new ShadowSetForData { CompanyFolder = _folder, DataProjectMain = _proj };
            var r = new ShadowSetForRule { CompanyFolder = _folder, DataProjectMain = _proj };
            // every project's supplementary set names its non-stocked and non-timbered codes
            var g = new Shadow { Name = "GENERAL", CompanyFolder = _folder };
            // An ACI-2023 table in F, which LogLengthsAreSeededInASecondFolder counts among F's
            // tables.
            _db.Shadows.Add(new Shadow { Name = "ACI-2023", CompanyFolder = _folder });
            foreach (var t in new[] { "NONSTOCKED", "NONTIMBERED" })
                _db.SuppleData.Add(new SupplementaryData { Shadow = g, SupplementaryTitle = new SupplementaryTitle { Name = t }, Code = t.Substring(3, 2), Category = "N" });
            // Saved here so that g.Id is set before the supplementary set below stores it as both
            // its non-stocked and non-timbered shadow.
            _db.Save();
            var u = new ShadowSetForSupple { CompanyFolder = _folder, DataProjectMain = _proj, SuppleNonStockedShadowId = g.Id, SuppleNonTimberedShadowId = g.Id };
            // The three sets are saved before the project points at them, and the project's links
            // are saved in a further step.
            _db.DataShadows.Add(d); _db.RuleShadows.Add(r); _db.SuppleShadows.Add(u);
            _db.Save();
            _proj.ShadowSetForData = d; _proj.ShadowSetForRule = r; _proj.ShadowSetForSupple = u;
            _db.Save();
            // Stand S1 lies in township 1N, range 2W, section 3, tract T1, which the '08 stand
            // rows below match or, with section 9, do not.
            _stand = new Crudder().CreateNewStand(_db, _proj.Id, "1N", "2W", "3", "T1", "S1", 40, "OR", "LANE COUNTY", true);
            // The single plot that the tests adding trees take with First().
            _db.Plots.Add(new DataPlotMain { PlotNumber = "1", DataStandMainId = _stand.Id });
            _db.Save();
        }

        public void Dispose()
        {
            // The handlers are disposed and the pools cleared before the delete, so no open SQLite
            // connection keeps a file in _dir in use.
            _dbh.Dispose();
            _gdbh.Dispose();
            SQLiteConnection.ClearAllPools();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Runs one or more statements on a SQLite file; opening the connection creates the file
        /// when it does not exist yet.
        /// </summary>
        static void exec(string file, string sql)
        {
            using (var c = new SQLiteConnection($"Data Source={file}")) { c.Open(); new SQLiteCommand(sql, c).ExecuteNonQuery(); }
        }

        /// <summary>
        /// A tree row with TreeId '0' is expected to be skipped, so three Landadex rows give two
        /// growth rows, both for tree 101 of stand S1.
        /// </summary>
        [Fact]
        public void LandadexOutputIsImportedIntoTheGrowthDatabase()
        {
            exec(DbConfigure.LandadexToSaFilename, "insert into LANDADEX_TreeList (CaseID, StandID, Year, TreeId, DBH, TPA, Ht, PctCr, TreeAge) values " +
                $"('c1','{_stand.Id}',2030,'101',12.5,10,80,40,35),('c1','{_stand.Id}',2040,'101',14.0,9.5,90,38,45),('c1','{_stand.Id}',2040,'0',1,1,1,1,1)");
            var drv = new XferImportLandadex.ImportLandadex_data();
            var opts = new TransferOptions { UseGrowthDatabase = true };

            // Item1 of the result is the count of rows written, Item2 the message.
            Assert.Equal(2, drv.ImportTable(0, 0, "DataTreeFv", false, opts).Item1);
            var rows = _gdbh._GrowthHandler.Context.Set<DataTreeFv>().OrderBy(x => x.Year).ToList();
            Assert.Equal(new int?[] { 2030, 2040 }, rows.Select(x => x.Year));
            Assert.All(rows, x => Assert.Equal((_stand.Id, 101), (x.DataStandMainId.Value, x.DataTreeMainId.Value)));
            // The second row by year is the 2040 one, whose DBH, TPA, Ht, PctCr and TreeAge land
            // in Dbh, Tpa, TotalHeight, CR and Age.
            Assert.Equal((14.0, 9.5, 90.0, 38, 45), (rows[1].Dbh.Value, rows[1].Tpa.Value, rows[1].TotalHeight.Value, rows[1].CR.Value, rows[1].Age.Value));
            // Any table the Landadex driver has no handler for gives this message in Item2.
            Assert.Equal("Error. No handler for table: DataTreeGrown", drv.ImportTable(0, 0, "DataTreeGrown", false, opts).Item2);
        }

        [Fact]
        public void CruiseOfAn08ProjectIsReadFromItsSqliteCopy()
        {
            // TCRUISE as the readers take it: 49 text columns, the delete flag, thin month and year, Dbh, stand table
            var client = Path.Combine(_dir, "client.db");
            // 49 + 5 = 54 columns in all.
            var cols = string.Join(",", Enumerable.Range(0, 49).Select(i => $"c{i} text")) + ",del boolean,tm smallint,ty smallint,dbh real,tbl text";
            // Each row has 25 leading text values, then three sort groups of 8 (sort, grade "S",
            // length 32, five zeros), giving 25 + 24 = 49 text columns. Unused groups are blank.
            // Then come del = 0 and null month, year and Dbh, and an empty table name.
            string row(string tree, string cont, string species, string d4h, params string[] sorts) =>
                "('1N','2W','3','T1','S1','1','" + tree + "','1','" + cont + "','','B1','L','" + species + "','" + d4h + "','1','16','80','','90','100','','','','',''," +
                string.Join(",", Enumerable.Range(0, 3).Select(i => i < sorts.Length ? $"'{sorts[i]}','S','32','0','0','0','0','0'" : "'','','','','','','',''")) + ",0,null,null,null,'')";
            // Tree 1 is one row. Tree 7 has a row of continuation 1, with no D4H and sorts 2, 3
            // and 4, and a row of continuation 9 with D4H 18.0 and sort 6. Both rows are expected
            // to make a single tree with four segments, so 2 trees and 1 + 4 = 5 segments.
            exec(client, $"create table TCRUISE ({cols}); insert into TCRUISE values " +
                row("1", "9", "DF", "12.5", "2") + "," + row("7", "1", "WH", "", "2", "3", "4") + "," + row("7", "9", "WH", "18.0", "6"));
            Assert.True(DbHandler.SetDbConnection(WhichDb.Client, null, client));
            // The connector set up for the client file must be the SQLite one, not another driver.
            Assert.IsType<DbSqlite>(ConnectorFactory._connectors.GetConnector(WhichDb.Client));

            // The session records the client file. Its project is then pointed at P1 so the rows
            // land in the seeded project.
            var sid = new Session().SetupProjectImport(_folder.CompanyMainId, "P1", "F", _dir, client).Value;
            using (var imp = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                imp.ImportSessions.GetOne(sid).DataProjectMainId = _proj.Id;
                imp.Save();
            }
            var drv = new PriviraData();
            var opts = new TransferOptions();
            // Looks up the session's table-info id for the table name before running that table's
            // import.
            int run(string t) => drv.ImportTable(sid, ImportReader.GetTableInfo(sid, t).Id, t, false, opts).Item1;

            Assert.Equal(2, run("DataTreeMain"));
            Assert.Equal(5, run("DataTreeSegment"));
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                var trees = db.Trees.ReadAll().OrderBy(x => x.TreeNumber).ToList();
                // Tree 7 is expected to be stored as tree number 2, after tree 1.
                Assert.Equal(new short?[] { 1, 2 }, trees.Select(x => x.TreeNumber));
                Assert.Equal(("WH", 18.0), (trees[1].SpcsAbrv, trees[1].Dbh.Value));
                var segs = db.Segments.ReadAll().Where(x => x.DataTreeMainId == trees[1].Id).OrderBy(x => x.SegmentNumber).ToList();
                Assert.Equal(new byte?[] { 1, 2, 3, 4 }, segs.Select(x => x.SegmentNumber));
                // The fourth segment of the merged tree takes its sort from the continuation 9
                // row.
                Assert.Equal("6", segs[3].SortCode);
            }
            // Running the same table again in the same session is expected to report this message
            // rather than import twice.
            Assert.Equal("Data previously imported.", drv.ImportTable(sid, ImportReader.GetTableInfo(sid, "DataTreeMain").Id, "DataTreeMain", false, opts).Item2);
        }

        [Fact]
        public void SegmentsOfAn08CruiseRowWithASortButNoLengthAreImported()
        {
            // one tree whose first sort has no length and whose second is 16 feet
            var client = Path.Combine(_dir, "client.db");
            var cols = string.Join(",", Enumerable.Range(0, 49).Select(i => $"c{i} text")) + ",del boolean,tm smallint,ty smallint,dbh real,tbl text";
            // The first sort group is sort 2, grade S, with an empty length. The second is sort 3,
            // grade S, length 16. The third is eight blanks.
            exec(client, $"create table TCRUISE ({cols}); insert into TCRUISE values ('1N','2W','3','T1','S1','1','1','1','9','','B1','L','DF','14.0','1','16','80','','90','100','','','','',''," +
                "'2','S','','0','0','0','0','0','3','S','16','0','0','0','0','0'," + string.Join(",", Enumerable.Repeat("''", 8)) + ",0,null,null,null,'')");
            Assert.True(DbHandler.SetDbConnection(WhichDb.Client, null, client));
            var sid = new Session().SetupProjectImport(_folder.CompanyMainId, "P1", "F", _dir, client).Value;
            using (var imp = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                imp.ImportSessions.GetOne(sid).DataProjectMainId = _proj.Id;
                imp.Save();
            }
            var drv = new PriviraData();
            int run(string t) => drv.ImportTable(sid, ImportReader.GetTableInfo(sid, t).Id, t, false, new TransferOptions()).Item1;

            Assert.Equal(1, run("DataTreeMain"));
            Assert.Equal(2, run("DataTreeSegment"));
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                Assert.Equal(new short?[] { null, 16 }, db.Segments.ReadAll().OrderBy(x => x.SegmentNumber).Select(x => x.Length));
        }
    
        // An '08 table as its SQLite copy holds it: the columns of its Db_Oh8 class in order, typed
        // as the readers read them ([Table Name] for Table_Name), with rows given by column name.
        static void oh8(string file, string table, Type entity, params object[] rows)
        {
            // Nullable types are unwrapped first, so short? maps to smallint and float? to real,
            // and any type not listed, such as Int32, maps to int.
            string type(Type t) => (Nullable.GetUnderlyingType(t) ?? t).Name switch { "String" => "text", "Int16" => "smallint", "Single" => "real", "Boolean" => "boolean", "DateTime" => "datetime", _ => "int" };
            // Every property but Id becomes a column, with underscores turned into spaces; columns
            // are then quoted in brackets.
            exec(file, $"create table [{table}] (" + string.Join(",", entity.GetProperties().Where(p => p.Name != "Id").Select(p => $"[{p.Name.Replace('_', ' ')}] {type(p.PropertyType)}")) + ")");
            using (var c = new SQLiteConnection($"Data Source={file}"))
            {
                c.Open();
                foreach (var row in rows)
                {
                    // Each row is an anonymous object whose property names pick the columns
                    // filled; the table's other columns stay null.
                    var cols = row.GetType().GetProperties();
                    // A property Non_Forest fills column [Non Forest] through parameter
                    // @Non_Forest.
                    var cmd = new SQLiteCommand($"insert into [{table}] (" + string.Join(",", cols.Select(p => $"[{p.Name.Replace('_', ' ')}]")) + ") values (" + string.Join(",", cols.Select(p => "@" + p.Name)) + ")", c);
                    foreach (var p in cols) cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(row));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // the stands of an '08 master table imported into P1; the stands of P1 by name
        Dictionary<string, DataStandMain> importStands(params object[] masters)
        {
            // The stand import reads TMASTER with the given rows and an empty TSECDATA from this
            // client copy.
            var client = Path.Combine(_dir, "client.db");
            oh8(client, "TMASTER", typeof(Db_Oh8.TMASTER), masters);
            oh8(client, "TSECDATA", typeof(Db_Oh8.TSECDATA));
            Assert.True(DbHandler.SetDbConnection(WhichDb.Client, null, client));
            var sid = new Session().SetupProjectImport(_folder.CompanyMainId, "P1", "F", _dir, client).Value;
            using (var imp = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                imp.ImportSessions.GetOne(sid).DataProjectMainId = _proj.Id;
                imp.Save();
            }
            // Every master row is expected to become one stand of P1.
            Assert.Equal(masters.Length, new PriviraData().ImportTable(sid, ImportReader.GetTableInfo(sid, "DataStandMain").Id, "DataStandMain", false, new TransferOptions()).Item1);
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                return db.Stands.ReadAll().Where(x => x.DataProjectMainId == _proj.Id).ToDictionary(x => x.StandName);
        }

        [Fact]
        public void An08StandOfASectionThatIsNotInTheProjectIsImportedWithNoSection()
        {
            // Section 9 is not a section of P1, whose stand lies in section 3.
            var s = importStands(new { Township = "1N", Range = "2W", Section = "9", Tract = "T1", Type = "S9" });
            Assert.Null(s["S9"].DataSectionMainId);
        }

        [Fact]
        public void An08StandIsImportedIntoAProjectWithNoNonTimberedSet()
        {
            // _proj is tracked by _db, so clearing its supplementary set's non-timbered id is
            // saved by the next line.
            _proj.ShadowSetForSupple.SuppleNonTimberedShadowId = null;
            _db.Save();
            Assert.Contains("S7", importStands(new { Township = "1N", Range = "2W", Section = "3", Tract = "T1", Type = "S7" }).Keys);
        }

        [Fact]
        public void An08NonTimberedStandKeepsItsCodeWithNoIdInAProjectWithNoNonTimberedSet()
        {
            _proj.ShadowSetForSupple.SuppleNonTimberedShadowId = null;
            _db.Save();
            // S7 names category NT and subcode ZM. S8 gives only the subcode. Both are expected to
            // end with category NT, subcode ZM and no non-timbered or non-stocked id.
            var s = importStands(new { Township = "1N", Range = "2W", Section = "3", Tract = "T1", Type = "S7", Catagory = "NT", Non_Forest = "ZM" },
                new { Township = "1N", Range = "2W", Section = "3", Tract = "T1", Type = "S8", Non_Forest = "ZM" });
            Assert.All(new[] { s["S7"], s["S8"] }, x => Assert.Equal(("NT", "ZM", (int?)null, (int?)null), (x.NtnsCategory, x.NtnsSubCode, x.NonTimberedId, x.NonStockedId)));
        }

        [Fact]
        public void An08NonStockedStandKeepsItsCodeWithNoIdInAProjectWithNoNonStockedSet()
        {
            _proj.ShadowSetForSupple.SuppleNonStockedShadowId = null;
            _db.Save();
            var s = importStands(new { Township = "1N", Range = "2W", Section = "3", Tract = "T1", Type = "S7", Catagory = "NS", Non_Forest = "BR" });
            Assert.Equal(("NS", "BR", (int?)null, (int?)null), (s["S7"].NtnsCategory, s["S7"].NtnsSubCode, s["S7"].NonStockedId, s["S7"].NonTimberedId));
        }

        // A one-letter source code is kept as it is, and a month of 0 is taken as January, as a day of 0 is.
        [Fact]
        public void An08StandWithAOneLetterSourceOrMonthZeroIsImported()
        {
            // Source "K " is expected to become "K" and " TCX" to become "TC". Year 2001 with
            // month 0 and day 0 is expected to become 1 January 2001.
            var s = importStands(new { Township = "1N", Range = "2W", Section = "3", Tract = "T1", Type = "S7", Source = "K ", Year = (short)2001, Month = (short)0, Day = (short)0 },
                new { Township = "1N", Range = "2W", Section = "3", Tract = "T1", Type = "S8", Source = " TCX" });
            Assert.Equal(("K", (DateTime?)new DateTime(2001, 1, 1), "TC"), (s["S7"].ZZv2d2_StandSourceCode, s["S7"].DateOfStandData, s["S8"].ZZv2d2_StandSourceCode));
        }

        /// <summary>
        /// The folder's tables are named GENERAL in one run and WEST in the other; both are
        /// expected to import the same way.
        /// </summary>
        [Theory]
        [InlineData("GENERAL")]
        [InlineData("WEST")]
        public async Task An08ProjectImportsIntoANewFolderOfANewDatabaseAndOpens(string table)
        {
            // The SQLite copies of an '08 project of two stands and five trees, and of the flips and
            // defaults that give its folder DF (with its values and rules), WH, a saw sort and grade
            // and a non-timbered code in its tables, GENERAL or a name of their own.
            string client = Path.Combine(_dir, "client.db"), flips = Path.Combine(_dir, "flips.db"), defaults = Path.Combine(_dir, "defaults.db");
            // Finds a Db_Oh8 class by name in the assembly of TMASTER, so a table whose class name
            // differs, such as TSPECIES with class TSPECy, can be given its class.
            Type oh(string name) => typeof(Db_Oh8.TMASTER).Assembly.GetType("Db_Oh8." + name);
            // Two stands of 40 and 20 acres in sections 3 and 4, each with basal-area factor 20.
            oh8(client, "TMASTER", oh("TMASTER"), new { Township = "1N", Range = "2W", Section = "3", Tract = "T1", Type = "S1", Acres = 40f, BAFactor1 = 20f },
                new { Township = "1N", Range = "2W", Section = "4", Tract = "T1", Type = "S2", Acres = 20f, BAFactor1 = 20f });
            object tree(string sec, string stand, string plot, string species, string dbh) => new { Township = "1N", Range = "2W", Section = sec, Tract = "T1", Type = stand,
                PlotNo = plot, Continuation = "9", PrsmFactor = "B1", Species = species, D4h = dbh, TreeCount = "1", FormPoint = "16", FormFactor = "80", BoleLength = "32",
                Sort1 = "1", Grade1 = "2", Length1 = "32", TDF = "H", DeleteFlag = false };
            // Five trees: S1 has two on plot 1 and one on plot 2, and S2 has two on plot 1.
            oh8(client, "TCRUISE", oh("TCRUISE"), tree("3", "S1", "1", "DF", "20"), tree("3", "S1", "1", "WH", "14"), tree("3", "S1", "2", "DF", "18"),
                tree("4", "S2", "1", "DF", "22"), tree("4", "S2", "1", "WH", "12"));
            // Tables the import reads that hold no rows here.
            foreach (var t in new[] { "TPLOTLOC", "TPLOTMASTER", "TSECDATA", "TSiteBark", "TSTNDD4H", "TSTNDSG" }) oh8(client, t, oh(t));
            foreach (var t in new[] { "TLogStk", "TReportFormat", "TSpSrGr", "TSTNDSIZ" }) oh8(defaults, t, oh(t));
            // The single TTables row points the species, sort-grade and price tables at the name
            // under test.
            oh8(defaults, "TTables", oh("TTable"), new { Species = table, SortGrade = table, Price = table });
            // Each entry is a table name or "table:class"; "TRoads:TRoad" makes table TRoads from
            // class TRoad, while "TAge" splits to one part, so t.Last() is the table name itself.
            foreach (var t in ("TAge TAspect TCatagory TComponent TCOST TCruAdjustments:TCruAdjustment TCruSys:TCruSy TCrwnPos TCrwnRatio TDamage TEnvir TForm THarvest THistPlan " +
                "TInvAdjustments:TInvAdjustment TLandForm TNormal TNormalX TNStock TPRICE TRoads:TRoad TSeedZone TSlash TSoils:TSoil TStatus:TStatu TStream TT5 TTax " +
                "TTreatment TTreeSrc TVeg TVigor TWeight TWoodType TYIELD").Split(' ').Select(x => x.Split(':')))
                oh8(flips, t[0], oh(t.Last()));
            // Sort 1 grade 2, which every tree's first log uses, is defined in the table under
            // test.
            oh8(flips, "TSORGRD", oh("TSORGRD"), new { Table_Name = table, Sort = "1", Grade = "2", Abrv = "SW", Description = "Saw" });
            oh8(flips, "TNTimber", oh("TNTimber"), new { Table_Name = table, Code = "ZM", Catagory = "NT", Description = "Meadow" });
            // DF gets bark, bole, length, trim and board and cubic foot rule values, and WH only
            // its length limits.
            oh8(flips, "TSPECIES", oh("TSPECy"), new { Table_Name = table, Code = (short)1, Abrv = "DF", Description = "Douglas fir", Bark = "0.9", ASubo = "0.7", Min_Dia = 4f, Min_Len = 8f, Max_Len = 40f, Trim = 1f, BdFt_Rule = "W", CuFt_Rule = "1" },
                new { Table_Name = table, Code = (short)2, Abrv = "WH", Description = "Western hemlock", Min_Dia = 4f, Min_Len = 8f, Max_Len = 40f });

            // Import '08 Project into a new folder, from the new database's own first project.
            using (var form = await TheWindow.Open(settings: () => DbConfigure.UseAdoForImports = true))
            using (new TheWindow.Posts())
            {
                // Holds the import form's status text when it reports a failed transfer, so the
                // asserts after each import can show it.
                string failed = null;
                // Opens the '08 import from the window's bar button, and fills and runs the form
                // through the answer callback. It then waits until the window's title names the
                // imported project.
                async Task import(string folder, string project)
                {
                    using (TheWindow.Answer(f =>
                    {
                        // The callback is handed other forms too; only the '08 import form is
                        // acted on.
                        if (!(f is UiForms.frmImport_from_08Mdb m)) return;
                        var status = TheWindow.All(m).OfType<RichTextBox>().Single().Text;
                        // A failed transfer closes the form after keeping its status.
                        if (status.StartsWith("Failed transfer.")) { failed = status; m.Close(); }
                        // The callback can see the same form more than once; Tag marks it as
                        // filled, so Import is clicked only once per form.
                        if (m.Tag != null) return;
                        m.Tag = "run";
                        var files = TheWindow.All(m).OfType<TextBox>().ToList();
                        (files[0].Text, files[1].Text, files[2].Text) = (client, flips, defaults);
                        // The folder typed into the combo is a new one, so the import makes it.
                        TheWindow.All(m).OfType<ComboBox>().Single().Text = folder;
                        TheWindow.All(m).OfType<Button>().Single(b => b.Text == "Import").PerformClick();
                    }))
                    {
                        TheWindow.Click(form, "barBtnImport08");
                        await TheWindow.Until(() => form.Text.Contains($"Current Project: {project};"));
                    }
                }
                // The project is expected to take the client file's name.
                await import("F08", "client");
                Assert.Null(failed);
                using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                {
                    // Each tree's stand name and species, sorted, for the five trees of both
                    // stands.
                    Assert.Equal(new[] { "S1 DF", "S1 DF", "S1 WH", "S2 DF", "S2 WH" }, db.Trees.ReadAll().Where(x => x.DataPlotMain.DataStandMain.DataProjectMain.ProjectName == "client")
                        .Select(x => x.DataPlotMain.DataStandMain.StandName + " " + x.SpcsAbrv).OrderBy(x => x));
                    // each tree is linked to the species of its code in the project's species table, and to its stand's plot factor of its code
                    Assert.All(db.Trees.ReadAll().Where(x => x.DataPlotMain.DataStandMain.DataProjectMain.ProjectName == "client"), x => Assert.Equal(
                        (x.SpcsAbrv, x.DataPlotMain.DataStandMain.DataProjectMain.ShadowSetForData.ClassesTreeSpeciesShadowId, x.PlotFactorInput, x.DataPlotMain.DataStandMainId),
                        (x.ClassesTreeSpecy?.SpcsAbrv, x.ClassesTreeSpecy?.ShadowId, x.DataStandPlotFactor?.InputCode, x.DataStandPlotFactor?.DataStandMainId)));
                    // its stands are timbered, as a stand typed in is
                    Assert.All(db.Stands.ReadAll().Where(x => x.DataProjectMain.ProjectName == "client"), x => Assert.Equal("", x.NtnsCategory));
                    // the import's own piling length bands, in the new folder
                    Assert.Equal(20, db.PilingLengths.ReadAll().Count(x => x.Shadow.CompanyFolder.Name == "F08" && x.Shadow.Name == "ACI-2018"));
                }
                // the imported project is open, its stands computed, with volumes by the new folder's species and rules
                Assert.Contains("Current Project: client;", form.Text);
                // Both stands are expected in the grid with board and cubic foot volumes above
                // zero, which needs the imported species and rules.
                Assert.Equal(new[] { "S1", "S2" }, ((List<DTOs.ReadStandView>)form._saView.binding.DataSource).Where(x => x.Metrics?.BdFtPa > 0 && x.Metrics.GrossCuFtPa > 0).Select(x => x.StandName).OrderBy(x => x));
                // the same files into a second new folder give the same figures, by that folder's own species groups and rules
                string figures() => string.Join("; ", ((List<DTOs.ReadStandView>)form._saView.binding.DataSource).OrderBy(x => x.StandName).Select(x => $"{x.StandName} {x.Metrics.BdFtPa} {x.Metrics.GrossCuFtPa}"));
                var f08 = figures();
                // The second import into F09 is expected to name its project CLIENT-1 and to show
                // the same figures as F08.
                await import("F09", "CLIENT-1");
                Assert.Null(failed);
                Assert.Equal(f08, figures());
            }
        }

        [Fact]
        public void NormalityOfAn08FlipsCopyGivesOneRulePerAgeClass()
        {
            // TNORMALX as its reader takes it: table name, species, stocking band, ten age classes
            var flips = Path.Combine(_dir, "flips.db");
            // Ten results from 0.1 to 1.0 (i / 10.0 for i = 1 to 10) for DF in the band low to
            // high.
            string row(string table, int low, int high) => $"('{table}','DF',{low},{high}," + string.Join(",", Enumerable.Range(1, 10).Select(i => $"{i / 10.0}")) + ")";
            exec(flips, "create table TNORMALX (t text, s text, lo real, hi real, " + string.Join(",", Enumerable.Range(0, 10).Select(i => $"n{i} real")) +
                "); insert into TNORMALX values " + row("GENERAL", 0, 50) + "," + row("NOSUCHSET", 51, 100));
            Assert.True(DbHandler.SetDbConnection(WhichDb.Flip, null, flips));
            var drv = new PriviraData();
            int run(int sid) => drv.ImportTable(sid, ImportReader.GetTableInfo(sid, "RulesNormality").Id, "RulesNormality", false, new TransferOptions()).Item1;

            // Only the GENERAL row is expected to give rules, one per age class, so 10.
            Assert.Equal(10, run(new Session().SetupLexiconImport(_folder.CompanyMainId, "F", _dir, null, flips).Value));
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                var rules = db.NormalityRules.ReadAll().OrderBy(x => x.AgeClass).ToList();
                Assert.Equal(Enumerable.Range(0, 10), rules.Select(x => x.AgeClass.Value));
                // Every rule belongs to F's GENERAL set and keeps the row's species and band 0 to
                // 50.
                Assert.All(rules, x => Assert.Equal((db.Shadows.GetId(_folder.Id, "GENERAL").Value, "DF", 0, 50), (x.ShadowId, x.SpcsAbrv, x.NormLow.Value, x.NormHigh.Value)));
                // Age class 0 takes the first value, 0.1, and class 9 the last, 1.0.
                Assert.Equal(0.1, rules[0].Result.Value, 6);
                Assert.Equal(1.0, rules[9].Result.Value, 6);
            }
            // a set that already holds rules is left as it is
            Assert.Equal(0, run(new Session().SetupLexiconImport(_folder.CompanyMainId, "F", _dir, null, flips).Value));
        }

        [Fact]
        public void A2020CsvReadsItsDecimalPointsOnAMachineThatWritesDecimalCommas()
        {
            var file = Path.Combine(_dir, "t.csv");
            // One CSV line: the table name, then one field per property that prepProperties
            // yields, blank except Dbh = "16.5".
            File.WriteAllText(file, "DataTreeMain," + string.Join(",", BuildCsv.prepProperties<DataTreeMain>().Select(p => p.Name == "Dbh" ? "16.5" : "")));
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            // de-DE writes decimal commas, so a read by the current culture would not take "16.5"
            // as 16.5; the test expects it to anyway.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.True(DbHandler.SetDbConnection(WhichDb.SuperAce2020, null, file));
                using (var h = new DbHandler(WhichDb.SuperAce2020))
                    Assert.Equal(16.5, h._One8CsvHandler.Get<DataTreeMain>().Single().Dbh);
            }
            finally
            {
                // Restored in finally so the culture does not carry over to later tests on this
                // thread, even when the assert fails.
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PilingPricesAreNotSeededWithoutTheirSpeciesGroup()
        {
            // the species groups are the user's own, without "DF WL SS"
            _db.SpeciesCombos.Add(new SpecSpeciesCombo { SpcsAbrvGroup = "DF" });
            _db.Save();
            // The lexicon session has neither a defaults nor a flips file.
            var sid = new Session().SetupLexiconImport(_folder.CompanyMainId, "F", _dir, null, null).Value;
            var drv = new PriviraData();
            int run(string t) => drv.ImportTable(sid, ImportReader.GetTableInfo(sid, t).Id, t, false, new TransferOptions()).Item1;

            // Both piling tables are expected to seed no rows when the group is missing.
            Assert.Equal(0, run("ClassesPilingPricing"));
            Assert.Equal(0, run("SpecPilingDim"));
        }

        [Fact]
        public void LogLengthsAreSeededInASecondFolder()
        {
            var defaults = Path.Combine(_dir, "defaults.db");
            // Four length bands: 8 to 19, 20 to 29, 30 to 39 and 40 to 99.
            oh8(defaults, "TSpSrGr", typeof(Db_Oh8.TSpSrGr), new { LenFrom1 = 8f, LenTo1 = 19f, LenFrom2 = 20f, LenTo2 = 29f, LenFrom3 = 30f, LenTo3 = 39f, LenFrom4 = 40f, LenTo4 = 99f });
            Assert.True(DbHandler.SetDbConnection(WhichDb.Default, null, defaults));
            var g = new CompanyFolder { Name = "G", CompanyMain = _folder.CompanyMain };
            // With the constructor's ACI-2023 and GENERAL, F and G each end up with ACI-2018,
            // ACI-2023 and GENERAL.
            foreach (var (f, n) in new[] { (_folder, "ACI-2018"), (g, "ACI-2018"), (g, "ACI-2023"), (g, "GENERAL") })
                _db.Shadows.Add(new Shadow { Name = n, CompanyFolder = f });
            _db.Save();
            var drv = new PriviraData();
            int run(string folder)
            {
                // A lexicon session for the named folder, reading the defaults copy.
                var sid = new Session().SetupLexiconImport(_folder.CompanyMainId, folder, _dir, defaults, null).Value;
                return drv.ImportTable(sid, ImportReader.GetTableInfo(sid, "ClassesLogLength").Id, "ClassesLogLength", false, new TransferOptions()).Item1;
            }

            // eight fixed classes in each ACI table and four from the species groups in GENERAL
            Assert.Equal(20, run("F"));
            // Seeding F first is expected not to stop G, which gets its own 20.
            Assert.Equal(20, run("G"));
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                Assert.Equal(20, db.LogLengths.ReadAll().Count(x => x.Shadow.CompanyFolder.Name == "G"));
        }

        [Fact]
        public void ProjectExportedTo2020CsvImportsBackAsANewProject()
        {
            var tree = new DataTreeMain { TreeNumber = 1, SpcsAbrv = "DF", Dbh = 16, DataPlotMainId = _db.Plots.ReadAll().First().Id };
            tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = 1, SortCode = "2", GradeCode = "S", Length = 32 });
            _db.Trees.Add(tree);
            _db.Save();
            var file = Path.Combine(_dir, "p1.csv");
            // The export writes its lines into interimbuffer, which is written to the file after
            // the transfer.
            var opts = new TransferOptions { interimbuffer = new System.Collections.Generic.List<string>() };
            var sid = new Session().SetupProjectExport(file, _folder.CompanyMainId, "F", "P1").Value;
            // Result is awaited from the task; a count above zero means rows were exported.
            Assert.True(new Transfer().Xfer(Transfer.transfer_type.export, new Sa20Export(), sid, opts, null).Result > 0);
            File.WriteAllLines(file, opts.interimbuffer);
            // No export session is made for a project the folder does not hold.
            Assert.Null(new Session().SetupProjectExport(file, _folder.CompanyMainId, "F", "P9"));

            // The 2020 connection is pointed at the written file before the import session reads
            // it.
            Assert.True(DbHandler.SetDbConnection(WhichDb.SuperAce2020, null, file));
            var sid2 = new Session().SetupProjectImport(_folder.CompanyMainId, "P2", "F", _dir, file).Value;
            Assert.True(new Transfer().Xfer(Transfer.transfer_type.import, new XferImportSa22.ImportSa20_data(), sid2, new TransferOptions(), null).Result > 0);
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                // Trees outside P1 are the imported project's, and exactly one is expected, with
                // its one segment.
                var trees = db.Trees.ReadAll().Where(x => x.DataPlotMain.DataStandMain.DataProjectMain.ProjectName != "P1").ToList();
                Assert.Equal(("DF", 16.0, "2"), (trees.Single().SpcsAbrv, trees.Single().Dbh.Value, trees.Single().DataTreeSegments.Single().SortCode));
            }
        }

        [Fact]
        public async Task GisLinkFileUpdatesAndAddsStandsAndWritesTheGisFile()
        {
            // a tree, so that the stand has figures for the GIS file
            var tree = new DataTreeMain { TreeNumber = 1, SpcsAbrv = "DF", Dbh = 16, DataPlotMainId = _db.Plots.ReadAll().First().Id };
            tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = 1, SortCode = "2", GradeCode = "S", Length = 32 });
            _db.Trees.Add(tree);
            _db.Save();
            // a link .dbf: S1 is in the project, S9 is not
            var fields = new List<DbfField> { new DbfCharacterField("TWN", 4), new DbfCharacterField("RGE", 4), new DbfCharacterField("SEC", 2),
                new DbfCharacterField("TRACT", 8), new DbfCharacterField("STAND", 8), new DbfFloatField("ACRE"), new DbfCharacterField("FIFVKEY", 8) };
            var link = Path.Combine(_dir, "link.dbf");
            // S1 is given 12.5 acres and key K1, and S9 7.25 acres and key K2.
            using (var w = new DbfWriter(link, fields, Encoding.ASCII))
                foreach (var row in new[] { new object[] { "1N", "2W", "3", "T1", "S1", 12.5, "K1" }, new object[] { "1N", "2W", "3", "T1", "S9", 7.25, "K2" } })
                    w.Write(fields.Select((f, i) => (f.Name, row[i])).ToDictionary(x => x.Name, x => x.Item2));
            // the window behind the gate opens this test's database, as MainWindowTests does its own
            SQLiteConnection.ClearAllPools();
            // Pools are cleared on the line before so the database file can be copied to
            // TestMain.db in the working folder.
            File.Copy(DbConfigure.SqliteFilename, "TestMain.db", true);
            ManageSettings.UpdateSetting("SuperAceDb", "");
            // Mono's WinForms context posts through one control, made on the first thread that used it; in a
            // whole run that may be another test's thread, so here it is made on this one for the form's awaits
            var post = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            // The control that was there before, put back once the form's work is done.
            var before = post.GetValue(null);
            using (var form = new MainForm(new AppGlobals()))
            {
                form.Show();
                // The shown form becomes the posting control, so the awaits in this test run on
                // this thread.
                post.SetValue(null, form);
                // The message box texts in the order they were shown, read by reflection and
                // compared at the end.
                var said = new List<string>();
                // An even step means the GIS form may be acted on, and an odd one that a queued
                // step is still running, so ticks in between do nothing to it.
                int step = 0;
                // Every 100 ms the timer answers, in order, a message box, a file selector, or the
                // GIS form.
                var answer = new Timer { Interval = 100 };
                answer.Tick += (o, e) =>
                {
                    var forms = Application.OpenForms.Cast<Form>().ToList();
                    var box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null) { said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)); box.Close(); return; }
                    var pick = forms.OfType<UiForms.frmBasicFileSelector>().FirstOrDefault();
                    // The file selector is given the test folder and accepted.
                    if (pick != null) { var tb = pick.Controls.OfType<TextBox>().ToList(); tb[0].Text = _dir; ((Button)pick.AcceptButton).PerformClick(); return; }
                    var gis = forms.OfType<IxteTro.GisForm>().FirstOrDefault();
                    // Once the GIS form has been closed the step stays odd, so later GIS forms are
                    // left to themselves and only boxes and selectors are answered.
                    if (gis == null || step % 2 == 1) return;
                    T find<T>(string name) where T : Control => (T)gis.Controls.Find(name, true).Single();
                    step++;
                    // the steps run after the tick, so that the timer goes on answering the boxes they open
                    if (step == 1) gis.BeginInvoke((Action)(() =>
                    {
                        var lb = find<ListBox>("lbProject"); lb.SelectedIndex = lb.FindStringExact("P1");
                        // Link field TRACT is matched to TractName and STAND to StandName; every
                        // other field is left unmatched.
                        foreach (IxteTro.GisData m in (System.Collections.IEnumerable)find<DevExpress.XtraGrid.GridControl>("gcMatch").DataSource)
                            m.inv = m.gis == "TRACT" ? "TractName" : m.gis == "STAND" ? "StandName" : null;
                        // Process is clicked before any option is checked, which gives the first
                        // expected message.
                        find<Button>("btnProcess").PerformClick();
                        find<Button>("btnMatch").PerformClick();
                        foreach (var c in new[] { "cbGenGis", "cbGenInvFromMatched", "cbGenInvFromUnmatch" }) find<CheckBox>(c).Checked = true;
                        find<DevExpress.XtraEditors.TextEdit>("teGisOutputFile").Text = "gisout";
                        // The second Process writes the GIS file, creates stands for unmatched
                        // rows, and updates matched ones.
                        find<NumericUpDown>("numericUpDown1").Value = 1;
                        find<Button>("btnProcess").PerformClick();
                        step++;
                    }));
                    else if (find<RichTextBox>("rtbSummary").Text.Contains("rows written to GIS file")) gis.Close();
                    else step--;
                };
                answer.Start();
                // Opening P1 is expected to return 1 before the GIS window is opened.
                Assert.Equal(1, await form._saCtrl.loader.loadStartupProject("P1"));
                // The GIS bar item is a private field of the main form.
                var gisItem = (DevExpress.XtraBars.BarItem)typeof(MainForm).GetField("barBtnGis", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                gisItem.PerformClick();
                // a file the reader cannot take is told in the form's own message
                File.WriteAllText(link, "not a dBASE file");
                gisItem.PerformClick();
                // The timer is stopped before the posting control is restored and the messages are
                // checked.
                answer.Dispose();
                post.SetValue(null, before);
                // Exactly two boxes are expected: the one from clicking Process with no option and
                // the one for the unreadable link file.
                Assert.Equal(new[] { "No processing options checked.\nPlease check an option to process.",
                    "Could not load data from link file " + link + "\nPlease check file and try again." }, said);
            }
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                Assert.Equal(new[] { "S1 12.5", "S9 7.25" }, db.Stands.ReadAll().OrderBy(x => x.StandName).ToList().Select(x => $"{x.StandName} {x.GrossGeographicAcres}"));
            // The GIS output is named from "gisout" and written to the test folder.
            var csv = File.ReadAllLines(Path.Combine(_dir, "gisout.csv"));
            Assert.Equal(2, csv.Length);
            // The second line is expected to start with K1, the key of S1.
            Assert.StartsWith("K1,", csv[1]);
        }
    }
}
