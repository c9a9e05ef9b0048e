/*
 * Carries a seeded project through the BLL's transfer paths: to a 2020-format CSV and back into a
 * new folder, to and from MobileAce on an Android device, and to and from PocketEasy on a
 * handheld. The devices are plain folders in the working directory that the tests create and
 * Dispose removes. The constructor builds one folder with species, log classes, board-foot and
 * cubic-foot rules, non-stocked and non-timbered codes, the project's three table sets, and one
 * stand whose single DF tree has one segment, which is enough for a computed volume. An import
 * reads a file only after DbHandler.SetDbConnection has connected the matching WhichDb to it.
 * Results are read back through new handlers.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using BllCrud;
using BllExport;
using BllImport;
using Common;
using Db_Two2;
using ObneBex;
using DbAccess;
using DTOs;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The import and export jobs through vmImport / vmExport / PocketTransfer on made files; the handhelds are
    /// the folders App.config names (RapiDeviceFolder, MtpDeviceFolder), made here.
    /// </summary>
    [Collection("Connectors")]
    public class ImportExportTests : IDisposable
    {
        /// <summary>
        /// MobileAce's files folder under the fake MTP device; creating it is what makes the device
        /// count as having MobileAce installed.
        /// </summary>
        const string MtpApp = "mtpdevice/Internal shared storage/Android/data/MobileAce2020.MobileAce2020/files";
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly DbHandler _dbh = new DbHandler(WhichDb.SuperAce22);
        readonly One8Handler _db;
        /// <summary>
        /// The folder is named F; exports find it by that name together with the company id.
        /// </summary>
        readonly CompanyFolder _folder = new CompanyFolder { Name = "F", CompanyMain = new CompanyMain { Name = "Co" } };
        readonly DataProjectMain _proj;
        /// <summary>
        /// The one seeded stand, S1 of 40 acres, holding the single DF tree.
        /// </summary>
        readonly DataStandMain _stand;

        public ImportExportTests()
        {
            TestDatabases.Configure(_dir);
            _db = _dbh._One8Handler;
            _proj = new DataProjectMain { ProjectName = "P1", CompanyMain = _folder.CompanyMain };
            var cls = new Shadow { Name = "ACI-2023", CompanyFolder = _folder };
            var g = new Shadow { Name = "GENERAL", CompanyFolder = _folder };
            // Id of the seeded static species with that code; First throws if the database has
            // none.
            int? statics(string abbrev) => _db.StaticSpecies.ReadAll().First(x => x.SpcsAbrv == abbrev).Id;
            // neither has a yield table, as the species form allows; DF has its values and rules for a volume
            var df = new ClassesTreeSpecy { Shadow = cls, InputCode = 1, SpcsAbrv = "DF", Description = "Douglas fir", ASubOHardCode = 0.7, FormFactorHardCode = 0.8, StaticsSpeciesId = statics("DF"),
                BarkFactorHardCode = 0.9, MinDia = 4, MinLen = 8, MaxLen = 40, Trim = 0, RulesCubicFoot = new RulesCubicFoot { Shadow = g, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" },
                RulesBoardFoot = new RulesBoardFoot { Shadow = g, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "LONGBOTTOM", SplitLogLength = 20, Diameter = "ROUND", Taper = "STANDARD" } };
            // DF's class rows sit in ACI-2023 while its two volume rules sit in GENERAL, so a
            // transfer has to carry both sets.
            _db.Species.Add(df);
            _db.Species.Add(new ClassesTreeSpecy { Shadow = cls, InputCode = 2, SpcsAbrv = "WH", Description = "Western hemlock", ASubOHardCode = 0.7, FormFactorHardCode = 0.8, StaticsSpeciesId = statics("WH") });
            _db.LogDiams.Add(new ClassesLogDia { Shadow = cls, Lower = 6, Upper = 12 });
            _db.LogSorts.Add(new ClassesLogSort { Shadow = cls, InputCode = "2", Abbreviation = "SM", Description = "Saw" });
            _db.LogGrades.Add(new ClassesLogGrade { Shadow = cls, InputCode = "S", Abbreviation = "SC", Description = "Scale" });
            // Each code is cut from the seeded title name: characters 3 and 4 turn NONSTOCKED into
            // ST and NONTIMBERED into TI.
            foreach (var t in new[] { "NONSTOCKED", "NONTIMBERED" })
                _db.SuppleData.Add(new SupplementaryData { Shadow = g, SupplementaryTitle = _db.SuppleTitles.ReadAll().Single(x => x.Name == t), Code = t.Substring(3, 2), Category = "N" });
            // Saved first so that cls and g have ids for the table sets below.
            _db.Save();
            // The data set points every class table at ACI-2023; the rule and supplementary sets
            // point at GENERAL.
            var d = new ShadowSetForData { CompanyFolder = _folder, DataProjectMain = _proj, ClassesTreeSpeciesShadowId = cls.Id, ClassesLogSortShadowId = cls.Id, ClassesLogGradeShadowId = cls.Id,
                ClassesLogDiaShadowId = cls.Id, ClassesLogLengthShadowId = cls.Id, ClassesLogPricingShadowId = cls.Id };
            var r = new ShadowSetForRule { CompanyFolder = _folder, DataProjectMain = _proj, RulesBoardFootShadowId = g.Id, RulesCubicFootShadowId = g.Id };
            var u = new ShadowSetForSupple { CompanyFolder = _folder, DataProjectMain = _proj, SuppleNonStockedShadowId = g.Id, SuppleNonTimberedShadowId = g.Id };
            _db.DataShadows.Add(d); _db.RuleShadows.Add(r); _db.SuppleShadows.Add(u);
            _db.Save();
            // The stored sets are attached to the project as its own and saved again.
            _proj.ShadowSetForData = d; _proj.ShadowSetForRule = r; _proj.ShadowSetForSupple = u;
            _db.Save();
            _stand = new Crudder().CreateNewStand(_db, _proj.Id, "1N", "2W", "3", "T1", "S1", 40, "OR", "LANE", true);
            // One DF tree of Dbh 16 on plot 1, with a fixed-area plot factor and one segment of
            // sort 2, grade S; trees() renders it as "DF 16 2".
            var tree = new DataTreeMain { TreeNumber = 1, SpcsAbrv = "DF", ClassesTreeSpecy = df, Dbh = 16, DataPlotMain = new DataPlotMain { PlotNumber = "1", DataStandMainId = _stand.Id }, FormPoint = 16, BoleHeight = 32,
                TopDiameterFractionCode = "F", PlotFactorInput = "F", DataStandPlotFactor = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMainId = _stand.Id } };
            tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = 1, SortCode = "2", GradeCode = "S", Length = 32 });
            _db.Trees.Add(tree);
            _db.Save();
        }

        public void Dispose()
        {
            // The handler is disposed and the SQLite pools cleared first, so the database files in
            // _dir can be deleted.
            _dbh.Dispose();
            SQLiteConnection.ClearAllPools();
            Directory.Delete(_dir, true);
            // The device folders are relative to the working directory and shared by every test
            // here, so each test removes them.
            foreach (var dev in new[] { "mtpdevice", "rapidevice" })
                if (Directory.Exists(dev)) Directory.Delete(dev, true);
        }

        /// <summary>
        /// Every tree of the named project as species, Dbh and its one segment's sort code, for
        /// example "DF 16 2"; Single throws if a tree does not have exactly one segment.
        /// </summary>
        List<string> trees(string project)
        {
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                return db.Trees.ReadAll().Where(x => x.DataPlotMain.DataStandMain.DataProjectMain.ProjectName == project)
                    .Select(x => $"{x.SpcsAbrv} {x.Dbh} {x.DataTreeSegments.Single().SortCode}").ToList();
        }

        /// <summary>
        /// Sorted species codes across every species table of the named folder.
        /// </summary>
        static List<string> species(string folder)
        {
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                return db.Species.ReadAll().Where(x => x.Shadow.CompanyFolder.Name == folder).Select(x => x.SpcsAbrv).OrderBy(x => x).ToList();
        }

        /// <summary>
        /// Runs the export synchronously through .Result; returns null when the result's Item1 is
        /// null and the path otherwise.
        /// </summary>
        string exportProject(string file, List<int> stands = null) =>
            new vmExport().ExportProjectAndLexicon(file, new TransferOptions(), _folder.CompanyMainId, "F", "P1", stands).Result.Item1 == null ? null : file;

        /// <summary>Exports project P1 to a 2020 csv and imports it as project P2 of a new folder F2.</summary>
        void importIntoP2()
        {
            var file = exportProject(Path.Combine(_dir, "p1.csv"));
            // The 2020 reader is connected to the file before the import reads it.
            Assert.True(DbHandler.SetDbConnection(WhichDb.SuperAce2020, null, file));
            // Item2 above zero is taken as a successful import into the new folder F2 as P2.
            Assert.True(new vmImport().ImportProjectAndLexicon(_folder.CompanyMainId, new TransferOptions(), "F2", "P2", file, fromwhere: ImportFrom.SA_2020).Result.Item2 > 0);
        }

        [Fact]
        public void ChosenStandsWithTheLexiconGoTo2020CsvAndImportIntoANewFolder()
        {
            // a second stand, left out of the export
            var s2 = new Crudder().CreateNewStand(_db, _proj.Id, "1N", "2W", "3", "T1", "S2", 10, "OR", "LANE", true);
            // A WH tree on S2 with Dbh 9, which must not reach P2.
            var wh = new DataTreeMain { TreeNumber = 1, SpcsAbrv = "WH", Dbh = 9, DataPlotMain = new DataPlotMain { PlotNumber = "1", DataStandMainId = s2.Id } };
            wh.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = 1, SortCode = "2", GradeCode = "S", Length = 16 });
            _db.Trees.Add(wh);
            _db.Save();
            // Only S1 is exported.
            var file = exportProject(Path.Combine(_dir, "p1.csv"), new List<int> { _stand.Id });
            Assert.Contains(File.ReadLines(file), l => l.Contains("Douglas fir"));
            // Counts the first folder's supplementary rows before the import, to show later that
            // the import added none there.
            int supples() { using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler) return db.SuppleData.ReadAll().Count(x => x.Shadow.CompanyFolderId == _folder.Id); }
            var before = supples();

            Assert.True(DbHandler.SetDbConnection(WhichDb.SuperAce2020, null, file));
            var rtn = new vmImport().ImportProjectAndLexicon(_folder.CompanyMainId, new TransferOptions(), "F2", "P2", file, fromwhere: ImportFrom.SA_2020).Result;
            Assert.True(rtn.Item2 > 0);
            // Only S1's tree arrives.
            Assert.Equal(new[] { "DF 16 2" }, trees("P2"));
            // the project opens, as the window opens one with lazy loading off, and its tree computes a volume by the new folder's rules
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
            {
                var p2 = dbh._One8Handler.DataProjects.ReadAll().Single(x => x.ProjectName == "P2");
                var s1 = p2.DataStandMains.Single();
                // a timbered stand, as one typed in
                Assert.Equal("", s1.NtnsCategory);
                // Lazy loading is turned off before ComputeProject(false) loads the project;
                // BdFtPa above zero shows that DF's rules came across.
                dbh._One8Handler.ToggleLazyLoading(false);
                var cp = new BllCompute.ComputeProject(false);
                cp.SetProject(dbh._One8Handler, p2.Id, new OptionsReport());
                Assert.True(cp.GetComputed(dbh, new OptionsCompute(), s1.Id).ComputedTrees.Single().Results.Metrics.BdFtPa > 0);
            }
            // every species comes with the lexicon, also one with no yield table
            Assert.Equal(new[] { "DF", "WH" }, species("F2"));
            // Id of the new folder F2, found by company and name.
            var f2 = Xfer.ImportReader.FindFolder(_folder.CompanyMainId, "F2").Id;
            // the new project's table sets point only at the new folder's tables; the first folder keeps its rows
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                var p2 = db.DataProjects.ReadAll().Single(x => x.ProjectName == "P2");
                var sets = new object[] { db.DataShadows.ReadOne(p2.ShadowSetForDataId.Value), db.RuleShadows.ReadOne(p2.ShadowSetForRulesId.Value), db.SuppleShadows.ReadOne(p2.ShadowSetForSupplesId.Value) };
                // Every property ending in ShadowId on the three sets, read by reflection with
                // nulls dropped; each must belong to F2.
                var ids = sets.SelectMany(x => x.GetType().GetProperties().Where(p => p.Name.EndsWith("ShadowId")).Select(p => (int?)p.GetValue(x))).Where(x => x != null).ToList();
                Assert.NotEmpty(ids);
                Assert.All(ids, x => Assert.Equal(f2, db.Shadows.ReadOne(x.Value).CompanyFolderId));
            }
            // The first folder still has the same number of supplementary rows.
            Assert.Equal(before, supples());
        }

        [Fact]
        public void YardingSystemsAndHaulingCostsWithNoUnitTypeGoThroughA2020CsvIntoANewFolder()
        {
            // as the '08 import leaves them: no unit type
            var cls = _db.Shadows.Get(_folder.Id, "ACI-2023");
            _db.YardingSystems.Add(new ClassesYardingSystem { Shadow = cls, Code = "T", Description = "Tractor" });
            _db.HaulingCosts.Add(new ClassesHaulingCost { Shadow = cls, Destination = "MILL" });
            // Both set slots point at ACI-2023, so these rows travel with the project.
            _proj.ShadowSetForData.ClassesYardingSystemShadowId = _proj.ShadowSetForData.ClassesHaulingCostShadowId = cls.Id;
            _db.Save();
            importIntoP2();
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                // F2 holds the yarding system and the hauling destination exactly once each.
                Assert.Equal(new[] { "T Tractor" }, db.YardingSystems.ReadAll().Where(x => x.Shadow.CompanyFolder.Name == "F2").Select(x => x.Code + " " + x.Description));
                Assert.Equal(new[] { "MILL" }, db.HaulingCosts.ReadAll().Where(x => x.Shadow.CompanyFolder.Name == "F2").Select(x => x.Destination));
            }
        }

        [Fact]
        public void ChosenStandsGoTo2020CsvWithTheirHaulingCosts()
        {
            // a second stand, left out of the export, whose hauling cost is stored first
            var s2 = new Crudder().CreateNewStand(_db, _proj.Id, "1N", "2W", "3", "T1", "S2", 10, "OR", "LANE", true);
            // One hauling destination shared by both stands; S2's row at 456 miles is added before
            // S1's at 123.
            var haul = new ClassesHaulingCost { Shadow = _db.Shadows.Get(_folder.Id, "ACI-2023"), Destination = "MILL" };
            foreach (var (stand, miles) in new[] { (s2.Id, 456), (_stand.Id, 123) })
                _db.StandHaulings.Add(new DataStandHaulingCost { ClassesHaulingCost = haul, DataStandMainId = stand, RoundTripMiles = miles });
            _db.Save();
            var file = exportProject(Path.Combine(_dir, "p1.csv"), new List<int> { _stand.Id });
            // Only the chosen stand's row is written: a single DataStandHaulingCost line ending in
            // 123.
            var hauls = File.ReadLines(file).Where(l => l.StartsWith("DataStandHaulingCost,")).ToList();
            Assert.EndsWith(",123", Assert.Single(hauls));
        }

        [Fact]
        public void ALogPriceGoesThroughA2020CsvIntoANewFolderOnce()
        {
            var cls = _db.Shadows.Get(_folder.Id, "ACI-2023");
            // A log price of 500 for the DF group, with its length and pricing rows created in
            // ACI-2023; the pricing takes the first seeded unit type.
            _db.LogPrices.Add(new PricesLog { Price = 500, IsActive = true, ClassesLogLength = new ClassesLogLength { Shadow = cls, Lower = 16, Upper = 40 },
                ClassesLogPricing = new ClassesLogPricing { Shadow = cls, ProductName = "SAW", StaticsUnitTypeId = _db.UnitTypes.ReadAll().First().Id, SpecSpeciesCombo = new SpecSpeciesCombo { SpcsAbrvGroup = "DF" } } });
            _db.Save();
            importIntoP2();
            // Once means F2 ends up with exactly one price, 500.
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                Assert.Equal(new double?[] { 500 }, db.LogPrices.ReadAll().Where(x => x.ClassesLogPricing.Shadow.CompanyFolder.Name == "F2").Select(x => x.Price));
        }

        [Fact]
        public void AProjectOfANewDatabaseGoesThroughA2020CsvIntoANewFolderWithItsFigures()
        {
            // as on a new database: no set is named ACI-2023, and the non-timbered codes have no category, as the seeded ZM and ZP
            _db.Shadows.Get(_folder.Id, "ACI-2023").Name = "SPECIES";
            // The category is cleared on every supplementary row.
            foreach (var sd in _db.SuppleData.GetMany(x => true)) sd.Category = null;
            _db.Save();
            importIntoP2();
            // the new project opens, as the window opens one with lazy loading off, and computes the source project's figures
            (float?, float?) figures(string project)
            {
                // Each call opens its own handler and computes the project's single stand with
                // lazy loading off, returning board feet and gross cubic feet per acre.
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                {
                    var p = dbh._One8Handler.DataProjects.ReadAll().Single(x => x.ProjectName == project);
                    var s = p.DataStandMains.Single();
                    dbh._One8Handler.ToggleLazyLoading(false);
                    var cp = new BllCompute.ComputeProject(false);
                    cp.SetProject(dbh._One8Handler, p.Id, new OptionsReport());
                    var m = cp.GetComputed(dbh, new OptionsCompute(), s.Id).ComputedTrees.Single().Results.Metrics;
                    return (m.BdFtPa, m.GrossCuFtPa);
                }
            }
            // P1 must yield a volume, and P2 the same two figures, compared as a tuple.
            Assert.True(figures("P1").Item1 > 0);
            Assert.Equal(figures("P1"), figures("P2"));
        }

        [Fact]
        public void ANonTimberedStandStaysNonTimberedThroughA2020Csv()
        {
            // S1 becomes non-timbered with sub-code TI, pointing at the TI row the constructor
            // built from the NONTIMBERED title.
            _stand.NtnsCategory = "NT"; _stand.NtnsSubCode = "TI"; _stand.NonTimberedId = _db.SuppleData.ReadAll().Single(x => x.Code == "TI").Id;
            _db.Save();
            importIntoP2();
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                var s = db.DataProjects.ReadAll().Single(x => x.ProjectName == "P2").DataStandMains.Single();
                // ?? 0 lets a missing id read as no row, so Code comes out null in the failure
                // message; NonStockedId must stay null.
                Assert.Equal(("NT", "TI", null), (s.NtnsCategory, db.SuppleData.ReadOne(s.NonTimberedId ?? 0)?.Code, s.NonStockedId));
            }
        }

        [Fact]
        public void ANonStockedStandOfAProjectWithNoNonStockedSetKeepsItsCodeThroughA2020Csv()
        {
            // With no non-stocked set the stand's NS/BR code has no row to point at, and it must
            // still come back as text.
            _proj.ShadowSetForSupple.SuppleNonStockedShadowId = null;
            _stand.NtnsCategory = "NS"; _stand.NtnsSubCode = "BR";
            _db.Save();
            importIntoP2();
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                var s = db.DataProjects.ReadAll().Single(x => x.ProjectName == "P2").DataStandMains.Single();
                // The category and sub-code survive while the row id stays null.
                Assert.Equal(("NS", "BR", (int?)null), (s.NtnsCategory, s.NtnsSubCode, s.NonStockedId));
            }
        }

        [Fact]
        public void AStandsCruiserHeldBySeveralFoldersGivesOneStandPerStandThroughA2020Csv()
        {
            // cruiser JD, as its company user's code
            _db.Users.Add(new CompanyUser { CompanyMain = _folder.CompanyMain, Code = "JD" });
            // Cruiser JD, held in folder F.
            _stand.GroupCruiser = new GroupCruiser { Name = "JD", CompanyFolder = _folder };
            _db.Save();
            var file = exportProject(Path.Combine(_dir, "p1.csv"));
            Assert.True(DbHandler.SetDbConnection(WhichDb.SuperAce2020, null, file));
            // F2 takes cruiser JD with the first import, so the second one finds it in three folders
            foreach (var (folder, project) in new[] { ("F2", "P2"), ("F3", "P3") })
            {
                // Each import must give its project's stand a cruiser from its own folder, one per
                // stand, even once JD exists in several folders.
                Assert.True(new vmImport().ImportProjectAndLexicon(_folder.CompanyMainId, new TransferOptions(), folder, project, file, fromwhere: ImportFrom.SA_2020).Result.Item2 > 0);
                using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                    Assert.Equal(new[] { folder }, db.Stands.ReadAll().Where(x => x.DataProjectMain.ProjectName == project).Select(x => x.GroupCruiser.CompanyFolder.Name));
                // Each imported project gets only the one tree.
                Assert.Equal(new[] { "DF 16 2" }, trees(project));
            }
        }

        [Fact]
        public void TablesExportHoldsTheLexiconOnly()
        {
            var file = Path.Combine(_dir, "tables.csv");
            // Exports the whole lexicon of folder F with no project.
            var rtn = new vmExport().ExportEntireLexicon(file, new TransferOptions(), _folder.CompanyMainId, "F").Result;
            Assert.True(rtn.Item2 > 0);
            var lines = File.ReadAllLines(file);
            Assert.Contains(lines, l => l.Contains("Douglas fir"));
            // No tree rows: a line naming DataTreeMain would mean project data had been written.
            Assert.DoesNotContain(lines, l => l.Contains("DataTreeMain"));
            // a folder the company does not have gives no session
            Assert.Null(new vmExport().ExportEntireLexicon(file, new TransferOptions(), _folder.CompanyMainId, "NoSuch").Result);

            // the lexicon alone, with no table-set row, imports into a new folder with every species
            Assert.True(DbHandler.SetDbConnection(WhichDb.SuperAce2020, null, file));
            // ImportLexiconFromFile takes the file into F3 with no project to import.
            Assert.True(new vmImport().ImportLexiconFromFile(_folder.CompanyMainId, new TransferOptions(), "F3", file, fromwhere: ImportFrom.SA_2020).Result.Item2 > 0);
            Assert.Equal(new[] { "DF", "WH" }, species("F3"));
            // DF's rules are those of the new folder
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                Assert.Equal(("F3", "F3"), db.Species.ReadAll().Where(x => x.Shadow.CompanyFolder.Name == "F3" && x.SpcsAbrv == "DF")
                    .Select(x => (x.RulesBoardFoot.Shadow.CompanyFolder.Name, x.RulesCubicFoot.Shadow.CompanyFolder.Name)).Single());
        }

        [Fact]
        public void MobileAceExportPutsTheProjectCsvOnTheDevice()
        {
            // No device folder gives the MTP error.
            Assert.Equal((false, "ERROR. No media devices connected\nOr MTP support on Android has not been turned on."),
                new vmExport().AsyncExportToAndroid(_folder.CompanyMainId, new TransferOptions(), "F", "P1").Result);
            // An Android folder without MobileAce's data folder gives the second error.
            Directory.CreateDirectory("mtpdevice/Internal shared storage/Android");
            Assert.Equal("ERROR. Android device does not have MobileAce isntalled.",
                new vmExport().AsyncExportToAndroid(_folder.CompanyMainId, new TransferOptions(), "F", "P1").Result.Item2);
            Directory.CreateDirectory(MtpApp);

            var (ok, _) = new vmExport().AsyncExportToAndroid(_folder.CompanyMainId, new TransferOptions(), "F", "P1").Result;
            Assert.True(ok);
            // The export lands as P1.csv in the app's files folder.
            Assert.Contains(File.ReadLines(Path.Combine(MtpApp, "P1.csv")), l => l.Contains("Douglas fir"));
        }

        [Fact]
        public void MobileAceImportTakesACsvFromTheDevice()
        {
            Directory.CreateDirectory(MtpApp);
            // An empty app folder returns no files and a null list.
            Assert.Equal((false, "No files to import", (List<string>)null), new vmImport().GetMobileFilesToImport());
            // A project CSV is placed on the device the way MobileAce would leave it.
            exportProject(Path.Combine(MtpApp, "p1_ma.csv"));

            var (ok, _, files) = new vmImport().GetMobileFilesToImport();
            Assert.True(ok);
            // The listed path may hold backslashes; they are changed to slashes before the file
            // name is taken.
            var name = Path.GetFileName(files.Single().Replace('\\', '/'));
            // Copies the file from the device into _dir.
            new MTP.AndroidMediaDevice().ImportFile(_dir, name);
            var local = Path.Combine(_dir, name);
            Assert.True(DbHandler.SetDbConnection(WhichDb.SuperAce2020, null, local));
            // Imported into the existing folder F as P3; here success is judged by Item1 not being
            // null.
            Assert.NotNull(new vmImport().ImportProjectAndLexicon(_folder.CompanyMainId, new TransferOptions(), "F", "P3", local, fromwhere: ImportFrom.SA_2020).Result.Item1);
            Assert.Equal(new[] { "DF 16 2" }, trees("P3"));
        }

        /// <summary>
        /// Builds the fake RAPI device: PocketEasy's dbdir file names the data folder on one line,
        /// and that folder is created under rapidevice with backslashes turned into slashes, so \My
        /// Documents\PE becomes rapidevice/My Documents/PE.
        /// </summary>
        static void writeDbDir(string datadir)
        {
            Directory.CreateDirectory("rapidevice/Program Files/NORLETEC/PocketEasy");
            File.WriteAllText("rapidevice/Program Files/NORLETEC/PocketEasy/dbdir.norletec", datadir + "\n");
            Directory.CreateDirectory("rapidevice" + datadir.Replace('\\', '/'));
        }

        [Fact]
        public void PocketEasyExportPushesTheProjectTablesToTheHandheld()
        {
            // Without the dbdir file the device is not found.
            Assert.Equal((false, "Could not connect to RemoteDevice"), new vmExport().AsyncExportToPocketEasy(_proj.Id).Result);
            writeDbDir(@"\My Documents\PE");

            // Once it exists, the export succeeds and writes hhtable.dat into the data folder.
            Assert.Equal((true, (string)null), new vmExport().AsyncExportToPocketEasy(_proj.Id).Result);
            var lines = File.ReadAllLines("rapidevice/My Documents/PE/hhtable.dat");
            // Four lines whose first fields are S, S, O and G, in that order.
            Assert.Equal(new[] { "S", "S", "O", "G" }, lines.Select(l => l.Split(',')[0]));
            // An unknown project id is refused.
            Assert.Equal((false, "Invalid project id."), new vmExport().AsyncExportToPocketEasy(-1).Result);
        }

        [Fact]
        public async System.Threading.Tasks.Task PocketEasyImportWithNoHandheldTellsTheConnectionError()
        {
            string status = null;
            // Opens the main window; the Posts scope and the Answer callback stay active while the
            // click's import form is open, and are disposed after it.
            using (var form = await TheWindow.Open())
            using (new TheWindow.Posts())
            using (TheWindow.Answer(f =>
            {
                // Skips other forms and the opening status line, records the first status after
                // it, and closes the form so that Click returns.
                if (!(f is IxteTro.ImportPocketEasyForm m) || m.IsDisposed) return;
                var text = TheWindow.Find<System.Windows.Forms.RichTextBox>(m, "rtbStatus").Text;
                if (text == "Attempting connection to handheld") return;
                status = text;
                m.Close();
            }))
                TheWindow.Click(form, "barBtnImportPocketEasy");
            // With no handheld folder, the import form reports the connection error.
            Assert.Equal("Could not connect to RemoteDevice", status);
        }

        [Fact]
        public void PocketEasyImportPullsTheCruiseFromTheHandheld()
        {
            writeDbDir(@"\My Documents\PE");
            // A data folder without engmet.dat gives the PocketEasy error.
            Assert.Equal((false, "Could not find data file on device. Please export from PocketEasy and try again."), new BllExport.PocketTransfer().RetrieveHandheldData());
            // An M line for project P1 and stand S1, padded with 54 empty fields.
            var m = new[] { "M", "P1", "1N", "2W", "3", "S1", "T1" }.Concat(Enumerable.Repeat("", 54));
            // A C line for the same stand with plot 2 and a DF tree of 14.0, followed by segment
            // fields padded to 11 characters.
            var c = new[] { "C", "P1", "1N", "2W", "3", "S1", "2", "1", "", "", "DF", "", "", "1", "14.0" }.Concat(Enumerable.Repeat("", 10))
                .Concat(new[] { "2S32       " }).Concat(Enumerable.Repeat(new string(' ', 11), 11));
            File.WriteAllLines("rapidevice/My Documents/PE/engmet.dat", new[] { string.Join(",", m), string.Join(",", c) });

            // Retrieval copies the file to a local path and removes it from the device.
            var (ok, local) = new BllExport.PocketTransfer().RetrieveHandheldData();
            Assert.True(ok);
            Assert.False(File.Exists("rapidevice/My Documents/PE/engmet.dat"));
            Assert.True(DbHandler.SetDbConnection(WhichDb.PocketEasy, null, local));
            // The import takes P1's three table sets as its options.
            var opts = new TransferOptions { datashadows = _proj.ShadowSetForData, ruleshadows = _proj.ShadowSetForRule, suppleshadows = _proj.ShadowSetForSupple };
            var rtn = new vmImport().ImportProject(_folder.CompanyMainId, _folder.Id, opts, "F", "P2", local, null, ImportFrom.POCKETEASY).Result;
            Assert.True(rtn.Item2 > 0);
            Assert.Equal(new[] { "DF 14 2" }, trees("P2"));
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                Assert.Equal("1N:2W:3:S1:T1 2", db.Plots.ReadAll().Where(x => x.DataStandMain.DataProjectMain.ProjectName == "P2").Select(x => x.DataStandMain.MatchKey + " " + x.PlotNumber).Single());
        }
    }
}
