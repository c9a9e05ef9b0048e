/*
 * These tests grow one cruised stand in two ways: through the simulator, with ComputeLandadex
 * followed by ComputeGrowth, and through the yield tables. They also cover site-index remapping,
 * the growth-by-species report and a project regrow run from the main window. The constructor
 * copies the simulator executable and its SQLite libraries into landadex/ under the test binaries
 * and points every database file at fresh paths. It then opens the main and growth handlers that
 * all tests share and that Dispose releases. makeStand saves a minimal lexicon and stand in
 * stages, because the table sets refer to shadows by ids that exist only after a save. Simulator
 * growth always runs LandadexStands before GrowStands, because growth reads the simulator's
 * per-tree rows from the growth database.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BllCompute;
using BllReports;
using Common;
using CtlLandadex;
using Db_Growth;
using Db_LandadexOut;
using Db_Two2;
using DbAccess;
using DTOs;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// Grow stands as the growth menu does (ComputeLandadex, then ComputeGrowth), with the growth
    /// simulator's stand-in started from landadex/ in the working directory, and the growth reports of 009.
    /// </summary>
    [Collection("Connectors")]
    public class GrowthTests : IDisposable
    {
        /// <summary>
        /// A new folder per test instance; it holds the main and growth databases and is deleted in
        /// Dispose.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly DbHandler _dbh;
        /// <summary>
        /// _h comes from the DbHandler kept in _dbh, and _g from a second DbHandler on the growth
        /// database; tests pass both to the compute classes.
        /// </summary>
        readonly ObneBex.One8Handler _h;
        readonly ObneBex.GrowthHandler _g;

        /// <summary>
        /// Supplies the executor that LandadexStands asks for, with a new LandadexExecute on every
        /// call.
        /// </summary>
        class Executer : ILandadexExecuter
        {
            public LandadexExecute getExecutor() => new LandadexExecute();
        }

        public GrowthTests()
        {
            string bin = Path.GetDirectoryName(typeof(GrowthTests).Assembly.Location);
            // The simulator is started from landadex/ under the working directory, so the working
            // directory must be the test binaries' folder.
            Environment.CurrentDirectory = bin;
            string lx = Directory.CreateDirectory(Path.Combine(bin, "landadex")).FullName;
            // The third argument overwrites copies left by an earlier test, so a rerun in the same
            // folder does not throw.
            foreach (var f in new[] { "qLANDADEXpn.exe", "System.Data.SQLite.dll", "SQLite.Interop.dll" })
                File.Copy(Path.Combine(bin, f), Path.Combine(lx, f), true);
            DbConfigure.UseSqlite = true;
            DbConfigure.SqliteFilename = Path.Combine(_dir, "main.db");
            DbConfigure.GrowthFilename = Path.Combine(_dir, "g.db");
            // The simulator finds its databases beside the keyword file.
            DbConfigure.SaToLandadexFilename = Path.Combine(lx, "SaToLandadexLite.db");
            DbConfigure.LandadexToSaFilename = Path.Combine(lx, "LandadexToSaLite.db");
            // Pools are cleared first so that no pooled connection from an earlier test still
            // holds the simulator databases open; deleting them means every stand starts with no
            // simulator output.
            SQLiteConnection.ClearAllPools();
            File.Delete(DbConfigure.SaToLandadexFilename);
            File.Delete(DbConfigure.LandadexToSaFilename);
            // This runs only after every filename above is set, so each database opens at its new
            // path.
            DbConfigure.InitDbConfiguration(null);
            BllCrud.SqlScripts.Init();
            // _dbh and _h work on the main database; _g gets a handler of its own on the growth
            // database.
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _h = _dbh._One8Handler;
            _g = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler;
        }

        public void Dispose()
        {
            // Every handler is closed and the pools cleared before the folder is deleted, so open
            // files do not block the delete; an IOException that remains is ignored rather than
            // failing the test.
            _g.Dispose();
            _h.Speedy.Dispose();
            _h.Dispose();
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        // A 10-acre DF stand in Lane County, Oregon (state 41, county 39 of the new database),
        // cruised mid-2020 on one 1/10-acre plot: two trees of 16-foot sawlogs.
        (ComputeProject cp, int standId) makeStand()
        {
            var folder = new CompanyFolder { CompanyMain = new CompanyMain { Name = "Co" } };
            _h.Folders.Add(folder);
            // A local helper that makes a shadow in the folder and queues it for the next Save.
            Shadow sh(string n) { var s = new Shadow { Name = n, CompanyFolder = folder }; _h.Shadows.Add(s); return s; }
            // One shadow per table kind the stand uses; x is shared by every table kind the stand
            // leaves empty.
            Shadow spS = sh("SP"), soS = sh("SO"), grS = sh("GR"), lnS = sh("LN"), diS = sh("DI"), bfS = sh("BF"), cfS = sh("CF"), bkS = sh("BK"), yS = sh("Y"), x = sh("X");
            var stat = new StaticsSpecy { SpcsAbrv = "DF" };
            _h.StaticSpecies.Add(stat);
            // The species' board-foot, cubic-foot and bark rules are entities in their own
            // shadows, and the rule table set points at those shadows further down.
            var bd = new RulesBoardFoot { Shadow = bfS, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "EVEN", SplitLogLength = 40, Diameter = "Floor", Taper = "Standard" };
            var cu = new RulesCubicFoot { Shadow = cfS, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" };
            var bk = new RulesBarkFactor { Shadow = bkS, SpcsAbrv = "DF", Intercept = 0, Slope = 1 };
            _h.BoardFootRules.Add(bd); _h.CubicFootRules.Add(cu); _h.BarkFactor.Add(bk);
            var df = new ClassesTreeSpecy { Shadow = spS, SpcsAbrv = "DF", Abbreviation = "DF", InputCode = 1, StaticsSpecy = stat,
                RulesBoardFoot = bd, RulesCubicFoot = cu, RulesBarkFactor = bk, MinDia = 2, MinLen = 8, MaxLen = 40, Trim = 0, LbsPerCcf = 3000, ASubOHardCode = 1.5 };
            // Normal yields of site 120 DF at 40 and 60 years.
            foreach (var (yr, ht, ba, tpa) in new[] { (40, 100, 200, 150), (60, 130, 280, 110) })
                _h.Context.Set<RulesYield>().Add(new RulesYield { Shadow = yS, SpcsAbrv = "DF", SiteIndex = 120, TotalAge = yr, Height = ht, BasalArea = ba, TreesPerAcre = tpa,
                    CubicGross = 30 * ba, CubicNet = 28 * ba, ScribnerGross = 150 * ba, ScribnerNet = 140 * ba });
            // The yield rows above give each volume as a fixed multiple of basal area, so at 40
            // years a basal area of 200 gives CubicGross 6000 and ScribnerNet 28000.
            _h.Species.Add(df);
            _h.LogSorts.Add(new ClassesLogSort { Shadow = soS, InputCode = "1", Abbreviation = "SAW" });
            _h.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = "2", Abbreviation = "2S" });
            _h.LogLengths.Add(new ClassesLogLength { Shadow = lnS, Length = 40, Lower = 1, Upper = 40 });
            _h.LogDiams.Add(new ClassesLogDia { Shadow = diS, Lower = 1, Upper = 99 });
            _h.PilingLengths.Add(new ClassesPilingLength { Shadow = x, Length = 40, Lower = 40, Upper = 40 });
            var set = new ShadowSetForData { CompanyFolder = folder };
            var project = new DataProjectMain { ProjectName = "P", CompanyMain = folder.CompanyMain, ShadowSetForData = set,
                ShadowSetForRule = new ShadowSetForRule { CompanyFolder = folder } };
            // This first Save gives the shadows their Ids, which the id-only references below
            // need.
            _h.Save();
            df.RulesYieldShadowId = yS.Id;
            set.ClassesTreeSpeciesShadowId = spS.Id; set.ClassesLogSortShadowId = soS.Id; set.ClassesLogGradeShadowId = grS.Id;
            set.ClassesLogLengthShadowId = lnS.Id; set.ClassesLogDiaShadowId = diS.Id;
            // Pricing, cost, hauling and piling are all pointed at the shared empty shadow x.
            set.ClassesLogPricingShadowId = set.ClassesCostCoreShadowId = set.ClassesPolePricingShadowId = set.ClassesPilingPricingShadowId = set.ClassesHaulingCostShadowId = set.ClassesPilingLengthShadowId = x.Id;
            project.ShadowSetForRule.RulesBoardFootShadowId = bfS.Id; project.ShadowSetForRule.RulesCubicFootShadowId = cfS.Id; project.ShadowSetForRule.RulesBarkFactorShadowId = bkS.Id;
            // DateOfStandData is the date that growth starts from.
            var stand = new DataStandMain { StandName = "S1", TractName = "T", NetGeographicAcres = 10, LegalAcres = 10, State = "OR", County = "LANE COUNTY",
                DateOfStandData = new DateTime(2020, 6, 30) };
            project.DataStandMains.Add(stand);
            var si = new DataStandSiteIndex { SiteIndex = 120, Sequence = 1 };
            stand.DataStandSiteIndexes.Add(si);
            stand.MapStandSpeciesSiteIndexes.Add(new MapStandSpeciesSiteIndex { DataStandSiteIndex = si, StaticsSpecy = stat, Sequence = 1 });
            var age = new DataStandTreeAge { AgeCode = 1, Age = 40 };
            stand.DataStandTreeAges.Add(age);
            // A fixed-area plot factor; each tree refers to it through both PlotFactorInput "F"
            // and DataStandPlotFactor.
            var pf = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMain = stand };
            _h.PlotFactors.Add(pf);
            var plot = new DataPlotMain { PlotNumber = "1" };
            stand.DataPlotMains.Add(plot);
            // The pre-increment numbers the trees 1 and 2.
            short tn = 0;
            foreach (var dbh in new[] { 20.0, 14.0 })
            {
                // TotalHeight is five times DBH: 100 feet for the 20-inch tree and 70 for the
                // 14-inch one. The two 16-foot segments below fill the 32-foot bole.
                var tree = new DataTreeMain { ClassesTreeSpecy = df, TreeNumber = ++tn, SpcsAbrv = "DF", PlotFactorInput = "F", DataStandPlotFactor = pf, TreeCount = 1,
                    Dbh = dbh, FormFactor = 80, FormPoint = 16, BoleHeight = 32, TotalHeight = 5 * dbh, T2CrownRatio = "50", TopDiameterFractionCode = "0", TreeType = "D", DataStandTreeAge = age };
                for (byte n = 1; n <= 2; n++)
                    tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = n, Length = 16, SortCode = "1", GradeCode = "2" });
                plot.DataTreeMains.Add(tree);
            }
            _h.DataProjects.Add(project);
            // Saving the project gives it an Id; the data set's DataProjectMainId can only be set
            // after that, so it takes a second Save.
            _h.Save();
            set.DataProjectMainId = project.Id;
            _h.Save();
            var cp = new ComputeProject(true);
            // The ComputeProject is loaded from the saved project and returned with the stand's
            // Id, which every test uses.
            cp.SetProject(_h, project.Id, new OptionsReport());
            return (cp, stand.Id);
        }

        /// <summary>
        /// Every stand is grown by the simulator; the yield test builds its own options instead.
        /// </summary>
        readonly OptionsCompute _landadex = new OptionsCompute { GrowthStrategy = GrowthStrategyOption.ALL_LANDADEX };

        // As the growth menu grows a stand: the simulator for stands without its output, then growth to mid-2032.
        async Task growByLandadex(ComputeProject cp, int id)
        {
            // Both steps are expected to return null, and any non-null result fails the test. The
            // simulator has to run first, because growth reads its output.
            Assert.Null(await new ComputeLandadex(cp, _g).LandadexStands(new Executer(), _dbh, _g, _landadex, new[] { id }));
            Assert.Null(await new ComputeGrowth(cp).GrowStands(_dbh, new List<int> { id }, new DateTime(2032, 6, 30), _landadex));
        }

        [Fact]
        public async Task CruisedStandGrownThroughTheSimulatorLandsInTheGrowthDatabase()
        {
            var (cp, id) = makeStand();
            // A snapshot of the cruised trees in Id order, taken before growth, to compare tree
            // Ids and DBH against the grown rows.
            var orig = cp.GetComputed(_dbh, _landadex, id).ComputedTrees.Select(t => t.DbData()).OrderBy(t => t.Id).ToList();
            // Before the simulator runs, the stand still needs its output; once growth is done,
            // nothing is left to compute.
            Assert.Equal(new[] { id }, _g.LandadexTrees.NeedLandadexCompute(new[] { id }));
            await growByLandadex(cp, id);
            Assert.Empty(_g.LandadexTrees.NeedLandadexCompute(new[] { id }));

            // A new growth handler reads what was written to disk rather than what _g has cached.
            using (var g = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler)
            {
                var trees = g.Context.Set<DataTreeGrown>().Where(t => t.DataStandMainId == id).OrderBy(t => t.DataTreeMainId).ToList();
                // One grown row per cruised tree, in the same Id order.
                Assert.Equal(orig.Select(t => (int?)t.Id), trees.Select(t => t.DataTreeMainId));
                // 2032 lies between the simulator's 2030 and 2035 cycles; each tree has grown.
                Assert.All(trees, t => Assert.Equal(2032, t.Year));
                // Zip pairs each grown tree with its cruised original, which works because both
                // lists are in Id order.
                Assert.All(trees.Zip(orig, (t, o) => t.Dbh > o.Dbh), Assert.True);
                // The two sawlogs of each tree carry over, with an open-length top above them.
                var segs = g.Context.Set<DataTreeSeg>().Where(s => s.DataStandMainId == id).ToList();
                // 6 = 2 trees × (2 sawlogs + 1 open-length top).
                Assert.Equal(6, segs.Count);
                Assert.Equal(2, segs.Count(s => s.IsLengthDashDash == true && s.SegmentNumber == 3));
            }
            // The grown date is written back to the stand in the main database.
            Assert.Equal(new DateTime(2032, 6, 30), _h.Stands.ReadAll().Single().GrownDate);
        }
    
        [Fact]
        public void ARemappedSiteIndexIsInterpolatedBetweenItsGroupsEntries()
        {
            // One DF group whose two entries map site index 100 to 90 and 140 to 110.
            var grp = new GroupSpeciesSiteIndex { SpcsGroupName = "DF", NoAction = false };
            grp.MapSpeciesSiteIndexGroups.Add(new MapSpeciesSiteIndexGroup { SpcsAbrv = "DF" });
            foreach (var (sa, lx) in new[] { (100, 90), (140, 110) })
                grp.StaticsSpeciesSiteIndexes.Add(new StaticsSpeciesSiteIndex { SaSiteIndex = sa, LandadexSiteIndex = lx });
            _g.SiSpeciesGroups.Add(grp);
            _g.Save();
            var remap = new RemapSiteIndex();
            // PreLoad reads the groups from the growth database and must run before Remap. For
            // example, 120 lies halfway from 100 to 140, giving 90 + (110 − 90) / 2 = 100; 80 is
            // below the first entry and gives 90, and 150 is above the last and gives 110.
            remap.PreLoad(_g);
            // Halfway between the entries, halfway between their values; past either end, that end's value.
            Assert.Equal((100, 90, 110), (remap.Remap("DF", 120), remap.Remap("DF", 80), remap.Remap("DF", 150)));
        }

        [Fact]
        public async Task ATreeTheSimulatorDroppedIsGrownToTheYearTheOthersReached()
        {
            var (cp, id) = makeStand();
            Assert.Null(await new ComputeLandadex(cp, _g).LandadexStands(new Executer(), _dbh, _g, _landadex, new[] { id }));
            // The tree with the highest Id; its simulator row is then deleted straight from the
            // growth database with SQL.
            var dropped = cp.GetComputed(_dbh, _landadex, id).ComputedTrees.Max(t => t.DbData().Id);
            TheWindow.Sql(DbConfigure.GrowthFilename, $"delete from DataTreeLandadex where DataTreeMainId = {dropped}");
            // The simulator's last cycle is 2120, so a growth to 2150 reaches 2120.
            Assert.Null(await new ComputeGrowth(cp).GrowStands(_dbh, new List<int> { id }, new DateTime(2150, 6, 30), _landadex));

            using (var g = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler)
            {
                var trees = g.Context.Set<DataTreeGrown>().Where(t => t.DataStandMainId == id).ToList();
                // The dropped tree is still grown: both trees are present, and both reach the same
                // last year.
                Assert.Equal(2, trees.Count);
                Assert.All(trees, t => Assert.Equal(2120, t.Year));
            }
        }

        [Fact]
        public async Task AllYieldGrowsTheStandsSpeciesByTheYieldTables()
        {
            var (cp, id) = makeStand();
            // ALL_YIELD grows from the yield tables, so no simulator step comes before it.
            var options = new OptionsCompute { GrowthStrategy = GrowthStrategyOption.ALL_YIELD };
            // The stand's metrics before growth, for comparison.
            var before = cp.GetComputed(_dbh, options, id).GetComputedStandInput(_h).Single().Metrics;
            Assert.Null(await new ComputeGrowth(cp).GrowStands(_dbh, new List<int> { id }, new DateTime(2032, 6, 30), options));

            var sm = _h.StandMetrics.ReadAll().Single(x => x.DataStandMainId == id);
            // The grown figures sit on a DataTreeDbhMetric under the stand's metric row. GrownAge
            // 52 is the cruise age of 40 plus the 12 years grown, and 120 is the stand's site
            // index.
            var grown = _h.Context.Set<DataTreeDbhMetric>().Single(x => x.DataStandMetricId == sm.Id);
            // 12 years on, the basal area nears the normal yield; the trees per acre stay.
            Assert.Equal((52, 120, before.StandTpa), (grown.GrownAge, grown.SiteIndex, (float?)grown.Tpa));
            Assert.True(grown.Bapa > before.Bapa && grown.TotalHeight > before.Height);
            // A yield growth records the grown date just as a simulator growth does.
            Assert.Equal(new DateTime(2032, 6, 30), _h.Stands.ReadAll().Single().GrownDate);
        }
    
        [Fact]
        public async Task GrowthBySpeciesReportTakesTheLastYearsGrowth()
        {
            var (cp, id) = makeStand();
            // The stand is first grown to the target through the simulator, then grown again to
            // one year earlier and back to the target, with its metrics saved at each step.
            await growByLandadex(cp, id);
            var mets = new List<CoreMetrics>();
            foreach (var y in new[] { 2031, 2032 })
            {
                Assert.Null(await new ComputeGrowth(cp).GrowStands(_dbh, new List<int> { id }, new DateTime(y, 6, 30), _landadex));
                // GetGrown reads the stand as grown by the call just before, so mets[0] holds the
                // earlier year and mets[1] the target.
                mets.Add(cp.GetGrown(_dbh, _landadex, id).StandMetrics);
            }
            var stand = cp.GetComputed(_dbh, _landadex, id);
            // The report is built from the computed stand and from the grown data stored by the
            // last growth.
            var data = await new RptGrowthBySpecies().Build(_dbh, cp, _landadex, new OptionsReport(), new List<int> { id }, new List<ComputeStand> { stand });

            // The stand's one species, from mid-2031 to its grown date: fewer trees, more basal area.
            var row = ((List<ComputesSpeciesSummary>)data.Details).Single();
            Assert.Equal("DF", row.SpeciesCode);
            // The report's species row should equal the change between the last two growths, to
            // four decimal places.
            Assert.Equal(mets[1].StandTpa.Value - mets[0].StandTpa.Value, row.Metrics.StandTpa.Value, 4);
            Assert.Equal(mets[1].Bapa.Value - mets[0].Bapa.Value, row.Metrics.Bapa.Value, 4);
            // Trees per acre fall and basal area rises, so the changes have opposite signs.
            Assert.True(row.Metrics.StandTpa < 0 && row.Metrics.Bapa > 0);
            Assert.Equal(new DateTime(2032, 6, 30), _h.Stands.ReadAll().Single().GrownDate);
        }
    }

    /// <summary>The growth menu's project regrow, from the main window.</summary>
    [Collection("Connectors")]
    public class ProjectRegrowTests
    {
        /// <summary>
        /// Runs SQL on the main database and returns its single value.
        /// </summary>
        static object sql(string text) => TheWindow.Sql(DbConfigure.SqliteFilename, text);

        [Fact]
        public async Task ARegrowKeepsEachGrownStandAtItsOwnDate()
        {
            // said collects the text of any message the window shows; Answer closes each one, so
            // the final Assert.Empty means no message appeared.
            var said = new List<string>();
            using (var form = await StandMasterTests.openWithSimulator(TreeTests.tree))
            using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
            {
                // Each growth's continuations are posted to this thread, which pumps until it is done.
                // Its own Posts, as the pages shown in between put WinForms' context in place.
                async Task<T> run<T>(Func<Task<T>> start)
                {
                    // Posts sends continuations to this thread, and Until pumps it until the job
                    // completes or gives up, so the assert after it reports any message text seen.
                    using (new TheWindow.Posts())
                    {
                        var job = start();
                        await TheWindow.Until(() => job.IsCompleted);
                        Assert.True(job.IsCompleted, "the growth has not finished; said: " + string.Join(" | ", said));
                        return job.Result;
                    }
                }
                var grownTo = new DateTime(2040, 6, 30);
                // growStand on stand 1 has to report success and store the grown date in the main
                // database.
                Assert.True(await run(() => form.growStand(1, grownTo)));
                Assert.Equal(grownTo, (DateTime)sql("select GrownDate from DataStandMain where Id = 1"));

                // S2, with no grown date, is the current stand.
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                // Moving to the next record loads stand 2, which has never been grown, and Until
                // waits for the manager to switch.
                TheWindow.Click(form, "barBtnMoveNext");
                await TheWindow.Until(() => form._saMgrs.stand._Id == 2);
                Assert.Equal(2, form._saMgrs.stand._Id);
                Assert.Null(form._saMgrs.stand._data.GrownDate);

                // The Landadex recompute with regrow, for the project: S1 alone has grown data.
                Assert.Equal(1, await run(() => form._saCtrl.grow.landadexRecomputeProject()));
                // S1 keeps its own grown date, S2 still has none in the database or in the form,
                // and the growth database still reaches the same year for S1.
                Assert.Equal(grownTo, (DateTime)sql("select GrownDate from DataStandMain where Id = 1"));
                Assert.Equal(DBNull.Value, sql("select GrownDate from DataStandMain where Id = 2"));
                Assert.Null(form._saMgrs.stand._data.GrownDate);
                Assert.Equal(2040L, TheWindow.Sql(DbConfigure.GrowthFilename, "select max(Year) from DataTreeGrown where DataStandMainId = 1"));
                Assert.Empty(said);
            }
        }
    }
}
