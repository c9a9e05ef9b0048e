/*
 * Drives the main screens' managers and view models against a database that each test seeds
 * through `_db` in the constructor: one project with one 10 acre stand, one plot and one tree.
 * `wireAndLoadHome` builds the Meta* managers in the main window's order, computes the project's
 * stands and makes the first stand current. Every test calls it before touching the manager
 * fields, then works one screen and checks what it shows or what a second `DbHandler` reads back.
 * xUnit builds a new instance per test, so each test gets its own directory, cleared in `Dispose`.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using VmFalcon;
using VmMainScreens;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The main screens' jobs through the Meta* managers and Vmf* view models, wired in the main
    /// window's order, on a main database made from the schema.
    /// </summary>
    [Collection("Connectors")]
    public class ScreensTests : IDisposable, IDbHandler
    {
        /// <summary>
        /// A new directory for each instance; it is handed to `TestDatabases.Configure` and deleted
        /// in `Dispose`.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Owns the connection; screens given `this` reach it through `getDb`.
        /// </summary>
        readonly DbHandler _dbh;
        /// <summary>
        /// The handler's `_One8Handler`, through which the seed is written and the screens read.
        /// </summary>
        readonly ObneBex.One8Handler _db;
        /// <summary>
        /// The company folder that every `Shadow` and shadow set in the seed belongs to.
        /// </summary>
        readonly CompanyFolder _folder = new CompanyFolder { CompanyMain = new CompanyMain { Name = "Co" } };
        readonly DataProjectMain _proj;
        readonly DataStandMain _stand = new DataStandMain { StandName = "S1", TractName = "T1", NetGeographicAcres = 10, LegalAcres = 10 };

        /// <summary>
        /// Options, view models and the home list binding shared between the managers and the
        /// tests; the tests read summaries back out of `_summarize` after a screen fills them.
        /// </summary>
        readonly OptionsCompute _cpt = new OptionsCompute();
        readonly OptionsReport _rpt = new OptionsReport();
        readonly VmfRead _reader;
        readonly VmfCompute _compute = new VmfCompute();
        readonly VmfSummarize _summarize = new VmfSummarize();
        readonly BindingSource _stands = new BindingSource();
        /// <summary>
        /// Left null until `wireAndLoadHome` builds them.
        /// </summary>
        MetaProject _mProject; MetaStand _mStand; MetaPlot _mPlot; MetaTree _mTree; MetaSegment _mSeg; MetaStandInput _mInput;

        /// <summary>
        /// Implements `IDbHandler`, so the pages and view models given `this` use the same handler
        /// as the test.
        /// </summary>
        public DbHandler getDb() => _dbh;

        public ScreensTests()
        {
            TestDatabases.Configure(_dir);
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _db = _dbh._One8Handler;

            // Species DF (Doyle, Smalian, bark 0.9), sort 1 and grade 2, saw logs $500 an MBF; one
            // stand of 10 acres, one 1/10-acre plot with a 20 inch tree of three 16 foot logs.
            Shadow sh(string n) { var s = new Shadow { Name = n, CompanyFolder = _folder }; _db.Shadows.Add(s); return s; }
            // One shadow per table kind; their Ids exist only after the `Save` below.
            Shadow spS = sh("SP"), soS = sh("SO"), grS = sh("GR"), lnS = sh("LN"), prS = sh("PR"), bfS = sh("BF"), cfS = sh("CF");
            var mbf = new StaticsUnitType { Name = "MBF", EnumValue = (int)UnitType.Mbf };
            _db.UnitTypes.Add(mbf);
            var bd = new RulesBoardFoot { Shadow = bfS, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "EVEN", SplitLogLength = 40, Diameter = "Floor", Taper = "Standard" };
            var cu = new RulesCubicFoot { Shadow = cfS, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" };
            var df = new ClassesTreeSpecy { Shadow = spS, SpcsAbrv = "DF", Abbreviation = "DF", InputCode = 1, StaticsSpecy = new StaticsSpecy { SpcsAbrv = "DF" },
                RulesBoardFoot = bd, RulesCubicFoot = cu, MinDia = 4, MinLen = 8, MaxLen = 40, LbsPerCcf = 3000, ASubOHardCode = 0.5, BarkFactorHardCode = 0.9, MaxTreeDBH = 80 };
            _db.Species.Add(df);
            _db.LogSorts.Add(new ClassesLogSort { Shadow = soS, InputCode = "1", Abbreviation = "SAW", Description = "SAW" });
            _db.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = "2", Abbreviation = "2" });
            // One length class covering 8 to 32 feet, which the price row is keyed on.
            var len = new ClassesLogLength { Shadow = lnS, Length = 32, Lower = 8, Upper = 32 };
            _db.LogPrices.Add(new PricesLog { ClassesLogLength = len, IsActive = true, Price = 500,
                ClassesLogPricing = new ClassesLogPricing { Shadow = prS, ProductName = "SAW", Destination = "MILL", SortCodeGroup = "1", StaticsUnitType = mbf } });
            _proj = new DataProjectMain { ProjectName = "P", CompanyMain = _folder.CompanyMain,
                ShadowSetForData = new ShadowSetForData { CompanyFolder = _folder }, ShadowSetForRule = new ShadowSetForRule { CompanyFolder = _folder },
                ShadowSetForSupple = new ShadowSetForSupple { CompanyFolder = _folder } };
            // Saved here so the shadows have Ids before they are copied into the data and rule
            // shadow sets.
            _db.Save();
            var set = _proj.ShadowSetForData;
            set.ClassesTreeSpeciesShadowId = spS.Id; set.ClassesLogSortShadowId = soS.Id; set.ClassesLogGradeShadowId = grS.Id;
            set.ClassesLogLengthShadowId = lnS.Id; set.ClassesLogPricingShadowId = prS.Id;
            _proj.ShadowSetForRule.RulesBoardFootShadowId = bfS.Id; _proj.ShadowSetForRule.RulesCubicFootShadowId = cfS.Id;
            _proj.DataStandMains.Add(_stand);
            // A fixed-area factor of 0.1 acre under code "F", which the tree's `PlotFactorInput`
            // names; one tree on it stands for 1 / 0.1 = 10 trees an acre.
            var pf = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMain = _stand };
            _db.PlotFactors.Add(pf);
            // The 48 foot bole is cut into the three 16 foot segments added below.
            var tree = new DataTreeMain { ClassesTreeSpecy = df, TreeNumber = 1, SpcsAbrv = "DF", PlotFactorInput = "F", DataStandPlotFactor = pf, TreeCount = 1,
                Dbh = 20, FormFactor = 80, FormPoint = 16, BoleHeight = 48, TopDiameterFractionCode = "F", TreeType = "D" };
            for (byte n = 1; n <= 3; n++)
                tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = n, Length = 16, SortCode = "1", GradeCode = "2", BdFtDD = 0, CuFtDD = 0 });
            var plot = new DataPlotMain { PlotNumber = "1" };
            plot.DataTreeMains.Add(tree);
            _stand.DataPlotMains.Add(plot);
            _db.DataProjects.Add(_proj);
            // The project's Id exists only after this `Save`, so the data shadow set is linked to
            // it afterwards and saved once more.
            _db.Save();
            set.DataProjectMainId = _proj.Id;
            _db.Save();
            // Built after saving, when `CompanyMainId` has its value.
            _reader = new VmfRead(_folder.CompanyMainId);
        }

        public void Dispose()
        {
            _dbh.Dispose();
            // Pooled SQLite connections are cleared so the files in `_dir` can be deleted.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            // An `IOException` is swallowed so a file still held does not fail the test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        // The managers as the main window builds them, then the home page's stand load with the
        // project's stands computed, and the sync to the first stand.
        async Task<List<ReadStandView>> wireAndLoadHome()
        {
            _mProject = new MetaProject(_reader, _compute, _summarize, new Dictionary<int, double>(), false);
            _mStand = new MetaStand(null, _mProject, _reader, new VmfEdit(), _stands);
            _mPlot = new MetaPlot(_mStand, _reader);
            _mTree = new MetaTree(_mStand, _mPlot, _reader, new VmRefreshTreeInput());
            _mSeg = new MetaSegment(_mTree, _reader, new VmRefreshTreeEdit());
            // `MetaSegment` needs the tree manager when it is built, so the tree manager learns of
            // its segment manager only afterwards.
            _mTree.SetSibling(_mSeg);
            _mInput = new MetaStandInput(_mStand, _reader);
            var ui = new OptionsUi();
            // The compute and UI options reach the stand, tree and segment managers before any
            // project or stand is set.
            _mStand.SetMetaOptions(_cpt, ui); _mTree.SetMetaOptions(_cpt, ui); _mSeg.SetMetaOptions(_cpt, ui);

            _mProject.SetProject(_proj.Id, _db, _rpt);
            // The stands are recomputed before the views are loaded, so the views carry the
            // computed metrics the tests check, such as 1370 board feet an acre.
            await _mProject.ReComputeCruisedStandsAsync(_dbh, _cpt, _reader.ReadStandIdsForProject(_db, _proj.Id).ToList());
            var views = _mProject.getComputedData(_mProject.LoadStandViews(_db, _cpt), _rpt.HomeScreenSort);
            _mStand.AssignBinding(views);
            // `views[0]` is the first stand in home sort order; the seed has exactly one.
            _mStand.SetStand(views[0], _dbh, _cpt);
            return views;
        }

        static GridView grid(object source, params GridColumn[] columns) => grid(new GridView(), source, columns);
        /// <summary>
        /// Adds the columns, makes them visible and hangs the view on a new `GridControl` bound to
        /// `source`. The control is not kept, but `gv.GridControl` reaches it, and later tests read
        /// its `DataSource` back.
        /// </summary>
        static T grid<T>(T gv, object source, params GridColumn[] columns) where T : GridView
        {
            gv.Columns.AddRange(columns);
            foreach (var c in columns) c.Visible = true;
            new GridControl { MainView = gv, DataSource = source };
            return gv;
        }

        [Fact]
        public async Task HomeListShowsComputedStandsAndTheTractFooter()
        {
            var views = await wireAndLoadHome();
            Assert.Same(views, _stands.DataSource);
            // Doyle 100 + 36 + 1 board feet less nothing: 137 a tree, net 137; 10 trees an acre.
            Assert.Equal(1370f, views.Single().Metrics.BdFtPa);
            // The tract summaries must be in `_summarize` before the grid calculates, because
            // `AssignTractSummary` answers from them.
            _summarize.TractSummaries = _compute.GetTractSummaries(views);
            var bdft = new GridColumn { FieldName = "StandName" };
            // A custom summary, so the grid asks `CustomSummaryCalculate` for its value.
            bdft.Summary.Add(new GridSummaryItem(SummaryItemType.Custom, "StandName", null) { Tag = 7 });
            var gv = grid(_stands, bdft);
            gv.CustomSummaryCalculate += (s, e) => _summarize.AssignTractSummary(e);
            // Forces the summary calculation; with one stand, the tract total equals that stand's
            // 1370.
            gv.UpdateSummary();
            Assert.Equal(1370f, bdft.Summary[0].SummaryValue);
        }

        [Fact]
        public async Task StandMasterRejectsBadAcresAndSavesGoodOnes()
        {
            await wireAndLoadHome();
            // Loads the stand into the manager's editable copy, which `Validate` and `Save` work
            // on.
            _mStand.GetEditableStand(_db, _stand.Id);
            var errors = new Errors();
            // Text that is no number gives null and adds an error; "25" then passes.
            Assert.Null(_mStand.Validate("Acres", "ten", false, errors));
            Assert.True(errors.Count > 0);
            Assert.True(_mStand.Validate("Acres", "25", false)?.IsValidField);
            _mStand.Save(_db);
            // A second handler reads what was saved, not the objects `_db` holds; "Acres" lands in
            // `GrossGeographicAcres`.
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(25, h._One8Handler.Stands.GetOne(_stand.Id).GrossGeographicAcres);
        }

        [Fact]
        public async Task StandMasterRejectsAGrowToMonthOutsideTheYear()
        {
            await wireAndLoadHome();
            _mStand.GetEditableStand(_db, _stand.Id);
            var errors = new Errors();
            // Month 13 is refused; 7 is taken and written into `GrownDate`.
            Assert.Null(_mStand.Validate("GrowToMonth", "13", true, errors));
            Assert.True(errors.Count > 0);
            Assert.True(_mStand.Validate("GrowToMonth", "7", true)?.IsValidField);
            Assert.Equal(7, _mStand._data.GrownDate?.Month);
        }

        [Fact]
        public async Task PlotDataShowsThePlotsWithTheirComputedFigures()
        {
            await wireAndLoadHome();
            var plots = _reader.GetPlotsForStand(_db, _mStand._Id);
            // Fills each plot's `p_computes`; with one plot making up the stand, it shows the
            // stand's 1370.
            _compute.UpdateWithComputedPlots(_mProject._compute, _dbh, _cpt, _stand.Id, plots);
            Assert.Equal("1", plots.Single().Name);
            Assert.Equal(1370f, plots[0].p_computes.BdFtPa);
        }

        [Fact]
        public async Task TreeInputAddsATreeAndRejectsABadDbh()
        {
            await wireAndLoadHome();
            var trees = new BindingSource { DataSource = _reader.GetTreesForStand(_db, _stand.Id) };
            var gv = grid(new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView(), trees, new GridColumn { FieldName = "tree.Species" }, new GridColumn { FieldName = "tree.Dbh" });
            var refresh = new VmRefreshTreeInput();
            // The refresh object gets the same grid and binding the tree input page uses.
            refresh.Init(null, gv, trees);
            // An existing tree is made current before adding, as on the page.
            _mTree.SetTree(_stand.DataPlotMains.Single().DataTreeMains.Single().Id, _dbh);
            // Adding leaves the new tree in `_mTree._wipNewTree` until the page takes it.
            new RmTreeInput(this, _mStand, trees, gv, refresh, _mPlot, _mTree, _mSeg).Add("Add Tree");
            // The page takes the new tree on the row change that the add raises.
            _mTree.SetNewTree(_mTree._wipNewTree, _dbh);
            var errors = new Errors();
            // A DBH of 300 is refused with a message naming Dbh; the species in the seed has a
            // `MaxTreeDBH` of 80, and 14 passes.
            Assert.Null(_mTree.ValidatedEdits(_db, "tree.Dbh", "300", errors));
            Assert.Contains("Dbh", errors.GetFirstMessage());
            Assert.True(_mTree.ValidatedEdits(_db, "tree.Dbh", "14", errors));
            _mTree.Save(_db);
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(new[] { 20.0, 14.0 }, h._One8Handler.Trees.ReadAll().OrderBy(x => x.TreeNumber).Select(x => x.Dbh ?? 0));
        }

        [Fact]
        public async Task TreeEditChangesASegmentAndTheFootersRecompute()
        {
            await wireAndLoadHome();
            // Recomputes the stand's segments and reads the single footer row's `TotalMbf` back as
            // board feet; a null result counts as 0.
            double plotBdft() => ComputeCore.Cvt2Bdft(_compute.GetSegmentFooters(_compute.UpdateWithComputedSegments(_dbh, _mProject._compute, _cpt, _stand.Id,
                _reader.GetTreeSegmentsForStand(_db, _stand.Id))).inner_sumry.Single().t_computes.TotalMbf) ?? 0;
            var before = plotBdft();
            var tree = _stand.DataPlotMains.Single().DataTreeMains.Single();
            _mTree.SetTree(tree.Id, _dbh);
            _mSeg.SetSegment(tree.DataTreeSegments.First(x => x.SegmentNumber == 1).Id, _db);
            var errors = new Errors();
            // A `BdFtDD` of 4 on segment 1, made in tree edit mode, should lower the tree's
            // volume.
            Assert.True(_mSeg.ValidatedEdits(_db, "seg1.BdFtDD", "4", errors, EditMode.TREE_EDIT));
            _mSeg.Save(_db);
            // The recompute is run before the footers are read again.
            _mTree.RecomputeIfReady(_dbh);
            Assert.True(plotBdft() < before);
        }

        [Fact]
        public async Task StandInputShowsTheCruisedSpeciesWithFooters()
        {
            await wireAndLoadHome();
            var cruised = new VmStandInputCruised();
            var gv = grid(new BindingSource(), new GridColumn { FieldName = "SpeciesCode" });
            // The view model is given the `BindingSource` pulled back from the grid helper's
            // control.
            cruised.init(null, this, _cpt, _mStand, (BindingSource)gv.GridControl.DataSource, gv, _summarize, _compute, _mInput);
            // One row per cruised species; the seed has only DF.
            Assert.Equal(1, cruised.compute(_db));
            Assert.Equal("DF", cruised.DataSet.Single().SpeciesCode);
            Assert.Equal(1370f, _summarize.InputSummaries.outer_sumry.BdFtPa);
        }

        // The sampling page wired as the main window wires it (one BAF box, one area row, the
        // perm plot grid), then loaded for the current stand.
        VmPlotFactors loadSampling(GridView perm, TextEdit baf, ComboBoxEdit area, TextEdit acres, TextEdit[] rect = null)
        {
            // Builds a throwaway box for each slot the test does not read.
            TextEdit tb() => new TextEdit();
            var page = new MnStandSampling();
            page.Init(new Form(), _mStand, this);
            // The page takes nine text boxes here; none of them is checked.
            page.InitControls(new PanelControl(), new DevExpress.XtraBars.BarStaticItem(), new DevExpress.XtraBars.BarStaticItem(), Enumerable.Range(0, 9).Select(_ => tb()).ToArray());
            var pfs = page.GetPlotFactorInitializer();
            pfs.Init_Bafs(baf); pfs.Init_BafLimits(tb());
            pfs.Init_AreaControls_AddRow(area, acres, tb(), tb());
            // The rectangle boxes come from the caller when it types into them, otherwise
            // throwaway ones.
            pfs.Init_RectControls_AddRow(rect?[0] ?? tb(), rect?[1] ?? tb(), rect?[2] ?? tb());
            pfs.Init_StripControls_AddRow(tb(), tb(), tb(), tb());
            // Each initializer is finalized after all its rows are added; then `Load` fills them
            // for the current stand.
            pfs.Init_Finalize();
            var perms = page.GetPermPlotInitializer();
            perms.InitPermPlotSystem(new Form(), (BindingSource)perm.GridControl.DataSource, _mStand, perm, perm.GridControl);
            perms.Init_Finalize();
            page.Load();
            return pfs;
        }

        [Fact]
        public async Task SamplingShowsThePlotFactorsAndSavesATypedBaf()
        {
            await wireAndLoadHome();
            var baf = new TextEdit { Tag = "1" };
            var area = new ComboBoxEdit();
            var acres = new TextEdit();
            var pfs = loadSampling(grid(new BindingSource(), new GridColumn { FieldName = "GrowthYears" }), baf, area, acres);
            // The area row shows the seed's factor "F" at 0.1 acre, with three decimals.
            Assert.Equal(("F", "0.100"), (area.Text, acres.Text));
            baf.Text = "20";
            // The handler is private, so reflection raises it as leaving the box would.
            typeof(VmPlotFactors).GetMethod("tbBaf_Validating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(pfs, new object[] { baf, new System.ComponentModel.CancelEventArgs() });
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(20, h._One8Handler.Stands.GetStandPlotFactors(_stand.Id).Single(x => x.InputCode == "B1").PfValue);
        }

        [Fact]
        public async Task SamplingKeepsAStoredRectangularPlotWhenASideIsLeft()
        {
            // A stored rectangular plot of 100 by 108.9 feet: 10890 square feet, a quarter of an
            // acre's 43560.
            _db.PlotFactors.Add(new DataStandPlotFactor { DataStandMainId = _stand.Id, InputCode = "A1", PfNumber = 1, PfType = (int)ParseCore.PfType.FixedAreaRectang,
                PfValue = 0.25, Contributor1 = 100, Contributor2 = 108.9 });
            _db.Save();
            await wireAndLoadHome();
            var rect = new[] { new TextEdit { Tag = "1" }, new TextEdit { Tag = "1" }, new TextEdit { Tag = "1" } };
            var pfs = loadSampling(grid(new BindingSource(), new GridColumn { FieldName = "GrowthYears" }), new TextEdit { Tag = "1" }, new ComboBoxEdit(), new TextEdit(), rect);
            // Validation runs on the first side box without any typing; the stored 0.25 must
            // survive the save.
            typeof(VmPlotFactors).GetMethod("tbRect_Validating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(pfs, new object[] { rect[0], new System.ComponentModel.CancelEventArgs() });
            _mStand.Save(_db);
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(0.25, h._One8Handler.Stands.GetStandPlotFactors(_stand.Id).Single(x => x.InputCode == "A1").PfValue);
        }

        // Sides of 100 by 108.9 feet make a quarter acre, so a blowup of 4, as the area rows show.
        [Fact]
        public async Task SamplingSavesTheBlowupOfARectangularPlotFromItsSides()
        {
            await wireAndLoadHome();
            var rect = new[] { new TextEdit { Tag = "1" }, new TextEdit { Tag = "1" }, new TextEdit { Tag = "1" } };
            var pfs = loadSampling(grid(new BindingSource(), new GridColumn { FieldName = "GrowthYears" }), new TextEdit { Tag = "1" }, new ComboBoxEdit(), new TextEdit(), rect);
            rect[0].Text = "100";
            rect[1].Text = "108.9";
            // The blowup box fills in as the sides are typed, before any validation.
            Assert.Equal("4.000", rect[2].Text);
            typeof(VmPlotFactors).GetMethod("tbRect_Validating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(pfs, new object[] { rect[1], new System.ComponentModel.CancelEventArgs() });
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(4, h._One8Handler.Stands.GetStandPlotFactors(_stand.Id).Single(x => x.InputCode == "A1").PfValue.Value, 3);
        }

        [Fact]
        public async Task SamplingListsTheStandsPermPlots()
        {
            await wireAndLoadHome();
            _stand.DataStandPermPlots.Add(new DataStandPermPlot { GrowthYears = 5 });
            _stand.DataStandPermPlots.Add(new DataStandPermPlot { GrowthYears = 10 });
            // A perm plot on a second stand, S2, which the list must leave out.
            _proj.DataStandMains.Add(new DataStandMain { StandName = "S2", DataStandPermPlots = { new DataStandPermPlot { GrowthYears = 7 } } });
            _db.Save();
            var gv = grid(new BindingSource(), new GridColumn { FieldName = "GrowthYears" });
            loadSampling(gv, new TextEdit { Tag = "1" }, new ComboBoxEdit(), new TextEdit());
            // The stand's two, not the other stand's.
            Assert.Equal(new int?[] { 5, 10 }, Enumerable.Range(0, gv.DataRowCount).Select(i => (int?)gv.GetRowCellValue(i, gv.Columns[0])).OrderBy(x => x));
        }

        [Fact]
        public async Task HaulingLoadsTheStandsTableAndSwitchesToAnother()
        {
            // Each shadow is saved before its hauling row, so the row can take the shadow's Id.
            Shadow table(string n, string dest) { var s = new Shadow { Name = n, CompanyFolder = _folder }; _db.Shadows.Add(s); _db.Save(); _db.HaulingCosts.Add(new ClassesHaulingCost { ShadowId = s.Id, Destination = dest, Hours = 2 }); _db.Save(); return s; }
            var h1 = table("H1", "MILL A");
            var h2 = table("H2", "MILL B");
            // H1 is the project's hauling table, so the page opens on MILL A.
            _proj.ShadowSetForData.ClassesHaulingCostShadowId = h1.Id;
            _db.Save();
            await wireAndLoadHome();
            var binding = new BindingSource();
            var gv = grid(binding, new GridColumn { FieldName = "Hours" });
            var cb = new ComboBox();
            var page = new MnStandHauling();
            page.Init(new Form(), _mStand, this);
            page.InitControls(binding, gv, gv.GridControl, new SimpleButton(), new SimpleButton(), cb, Enumerable.Range(0, 9).Select(_ => new TextEdit()).ToArray());
            page.Load();
            Assert.Equal("MILL A", ((DataStandHaulingCost)binding[0]).ClassesHaulingCost.Destination);
            Assert.Equal("H1", cb.Text);
            // Choosing H2 in the box reloads the binding with H2's rows.
            cb.SelectedIndex = cb.Items.Cast<IdName>().ToList().FindIndex(x => x.Name == "H2");
            Assert.Equal("MILL B", ((DataStandHaulingCost)binding[0]).ClassesHaulingCost.Destination);
        }
    }
}
