/*
 * Works the Stand Master page of a window opened through TheWindow.Open, with each test seeding
 * its own data. The tests cover the Landadex variant and location, adding a stand, the NT/NS
 * class, the grow-to boxes, and growing stands with the simulator. Values are typed by focusing an
 * editor's inner control, setting its text and focusing elsewhere, so the page takes the value
 * when focus leaves. Grows are started by button and awaited until the stand manager's
 * NeedsRowRefresh turns true. Results are read from the page, Home's binding, the main database
 * through DbHandler, and the growth database through growth.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.XtraEditors;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>The Stand Master page's own jobs: Landadex fields, NT/NS class and growing the stand.</summary>
    [Collection("Connectors")]
    public class StandMasterTests
    {
        /// <summary>
        /// Runs SQL on the growth database file and returns its single result, which callers
        /// compare as a string or as a long count.
        /// </summary>
        static object growth(string sql) => TheWindow.Sql(DbConfigure.GrowthFilename, sql);

        [Fact]
        public async Task LandadexVariantAndLocationAreKeptForTheStand()
        {
            using (var form = await TheWindow.Open())
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                // Activate makes the window the active one, so that the focus moves below take
                // effect and the boxes are left.
                form.Activate();
                var variant = TheWindow.Find<ComboBox>(form, "cbLandadexVariant");
                var location = TheWindow.Find<ComboBox>(form, "cbLandadexLocation");
                variant.SelectedIndex = variant.Items.IndexOf("WC");
                location.Focus();
                // The location is focused before its text is set. It is then left by focusing
                // tbStand's inner editor, which commits both Landadex fields.
                location.Text = "12";
                TheWindow.Find<TextEdit>(form, "tbStand").Controls[0].Focus();
                // The growth database stores the pair for stand 1 as WC|12, and the stand is
                // marked for recompute.
                Assert.Equal("WC|12", growth("select Variant || '|' || Location from DataStandLandadex where DataStandMainId = 1"));
                Assert.True(form._saMgrs.stand.NeedsRecompute);
            }
        }

        [Fact]
        public async Task AStandAddedFromStandMasterIsTheStandThePageShowsAndEdits()
        {
            using (var form = await TheWindow.Open())
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                var stand = TheWindow.Find<TextEdit>(form, "tbStand");
                // The page starts on S1, so a switch to S3 after the add is visible.
                Assert.Equal("S1", stand.Text);
                using (TheWindow.Answer(f =>
                {
                    // Tag marks the add dialog as filled, so a repeated call for the same form
                    // does nothing.
                    if (!(f is IxteTro.StandAddForm add) || add.Tag != null) return;
                    add.Tag = "done";
                    // ComboBoxEdit derives from TextEdit, so the state and county combos sit at
                    // indices 6 and 7 of this list, beside the name, tract and 60 at 0, 1 and 5.
                    var eds = add.Controls.OfType<TextEdit>().ToList();
                    eds[0].Text = "S3";
                    eds[1].Text = "T2";
                    eds[5].Text = "60";
                    var state = (ComboBoxEdit)eds[6];
                    state.SelectedIndex = state.Properties.Items.IndexOf("OR");
                    var county = (ComboBoxEdit)eds[7];
                    // The county item is found by its text, ignoring case.
                    county.SelectedIndex = county.Properties.Items.Cast<object>().ToList().FindIndex(x => string.Equals($"{x}", "Linn County", StringComparison.OrdinalIgnoreCase));
                    add.Controls.OfType<SimpleButton>().Single(b => b.Text == "Save").PerformClick();
                }))
                {
                    // _forms is a private MainForm field read by reflection; its name here must
                    // match the field's.
                    var forms = (nvForms)typeof(MainForm).GetField("_forms", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                    await forms.triggerForm(CrudForms.AddStand);
                }
                int added;
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    added = dbh._One8Handler.Stands.GetAll().Single(x => x.StandName == "S3").Id;
                // The added stand's Id, read back from the database, is the page's current stand.
                Assert.Equal(added, form._saMgrs.stand._Id);
                Assert.Equal(("S3", "T2"), (stand.Text, TheWindow.Find<TextEdit>(form, "tbTract").Text));
                // A tract typed on the page goes to the stand it shows.
                TheWindow.Find<TextEdit>(form, "tbTract").Controls[0].Focus();
                TheWindow.Find<TextEdit>(form, "tbTract").Text = "TX";
                stand.Controls[0].Focus();
                Assert.True(await form.ValidateSaveRecalc());
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    Assert.Equal(("T1", "TX"), (dbh._One8Handler.Stands.GetOne(1).TractName, dbh._One8Handler.Stands.GetOne(added).TractName));
            }
        }

        [Fact]
        public async Task NonTimberedClassTurnsACruisedStandToKeyboard()
        {
            using (var form = await TheWindow.Open((db, p) =>
            {
                // The GENERAL shadow is placed in the company folder of the project's data shadow
                // set.
                var sh = new Shadow { Name = "GENERAL", CompanyFolderId = p.ShadowSetForData.CompanyFolderId };
                db.Shadows.Add(sh);
                foreach (var t in new[] { SuppleTitles.CATEGORY, SuppleTitles.NONTIMBERED, SuppleTitles.NONSTOCKED })
                    db.SuppleTitles.Add(new SupplementaryTitle { Name = t.ToString() });
                // Save gives the titles their Ids before title looks them up by name.
                db.Save();
                int title(SuppleTitles t) => db.SuppleTitles.ReadOne(x => x.Name == t.ToString()).Id;
                // Category R, ROADS, and under it the non-timbered code RD, ROAD. The project's
                // category, non-timbered and non-stocked shadows all point at GENERAL.
                db.SuppleData.Add(new SupplementaryData { ShadowId = sh.Id, TitleId = title(SuppleTitles.CATEGORY), Category = "R", Code = "R", Description = "ROADS" });
                db.SuppleData.Add(new SupplementaryData { ShadowId = sh.Id, TitleId = title(SuppleTitles.NONTIMBERED), Category = "R", Code = "RD", Description = "ROAD" });
                p.ShadowSetForSupple.SuppleCategoryShadowId = p.ShadowSetForSupple.SuppleNonTimberedShadowId = p.ShadowSetForSupple.SuppleNonStockedShadowId = sh.Id;
                db.Save();
            }))
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                using (TheWindow.Answer(f =>
                {
                    if (!(f is IxteTro.NTNSForm nt)) return;
                    var cats = TheWindow.Find<ListBox>(nt, "lbCategories");
                    // The callback may see the NTNS form before its categories are listed, so it
                    // returns and acts on a later call.
                    if (cats.Items.Count == 0) return;
                    // The list shows the category as NT - ROADS. Picking it, then the first
                    // non-forest item, then Update sets the class.
                    cats.SelectedItem = cats.Items.Cast<IdName>().Single(x => x.Name == "NT - ROADS");
                    TheWindow.Find<ListBox>(nt, "lbNonForest").SelectedIndex = 0;
                    TheWindow.All(nt).OfType<SimpleButton>().Single(b => b.Text == "Update").PerformClick();
                }))
                    TheWindow.Find<SimpleButton>(form, "btnNonTimbered").PerformClick();
                // The page shows NT: ROAD, and stand 1 stores category NT, sub-code RD and stand
                // source code KB.
                Assert.Equal("NT: ROAD", TheWindow.Find<TextEdit>(form, "tbNTNS").Text);
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                {
                    var s = dbh._One8Handler.Stands.GetOne(1);
                    Assert.Equal(("NT", "RD", "KB"), (s.NtnsCategory, s.NtnsSubCode, s.ZZv2d2_StandSourceCode));
                }
            }
        }

        [Fact]
        public async Task AStandWithNoGrowToDateShowsEmptyGrowToBoxes()
        {
            // Only stand 2 gets a grown date, May 2050; stand 1 has none.
            using (var form = await TheWindow.Open((db, p) => { db.Stands.GetOne(2).GrownDate = new DateTime(2050, 5, 1); db.Save(); }))
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                var stand = TheWindow.Find<TextEdit>(form, "tbStand");
                string growTo() => TheWindow.Find<TextEdit>(form, "tbGrowToMonth").Text + "/" + TheWindow.Find<TextEdit>(form, "tbGrowToYear").Text;
                // A move between stands is not finished when the click returns, so each move waits
                // until tbStand shows the new stand's name.
                TheWindow.Click(form, "barBtnMoveNext");
                await TheWindow.Until(() => stand.Text == "S2");
                Assert.Equal("5/2050", growTo());
                TheWindow.Click(form, "barBtnMoveFirst");
                await TheWindow.Until(() => stand.Text == "S1");
                // Stand 1 shows both grow-to boxes empty, which joins to a lone slash.
                Assert.Equal("/", growTo());
            }
        }

        // The growth simulator's stand-in runs from landadex/ beside the program, and reads its
        // exchange files there under the names the program's own app.config gives them.
        internal static Task<MainForm> openWithSimulator(Action<ObneBex.One8Handler, DataProjectMain> seed)
        {
            // The executable and the SQLite libraries are copied from the test output into
            // landadex/, overwriting copies left by earlier runs.
            var bin = System.IO.Path.GetDirectoryName(typeof(StandMasterTests).Assembly.Location);
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(bin, "landadex"));
            foreach (var f in new[] { "qLANDADEXpn.exe", "System.Data.SQLite.dll", "SQLite.Interop.dll" })
                System.IO.File.Copy(System.IO.Path.Combine(bin, f), System.IO.Path.Combine(bin, "landadex", f), true);
            return TheWindow.Open(seed, settings: () =>
            {
                // Both exchange-file settings are given relative paths under landadex/.
                ManageSettings.UpdateSetting("SaToLandadexFilename", "landadex/SaToLandadexLite.db");
                ManageSettings.UpdateSetting("LandadexToSaFilename", "landadex/LandadexToSaLite.db");
            });
        }

        [Fact]
        public async Task GrowToNowGrowsTheStandToThisMonth()
        {
            using (var form = await openWithSimulator(TreeTests.tree))
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                var said = new System.Collections.Generic.List<string>();
                using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
                using (new TheWindow.Posts())
                {
                    TheWindow.Find<SimpleButton>(form, "btnSmGrowToNow").PerformClick();
                    // NeedsRowRefresh turns true when the grow is done, which ends the wait.
                    await TheWindow.Until(() => form._saMgrs.stand.NeedsRowRefresh);
                }
                // No message came up. The month box holds this month, the growth database holds
                // grown trees for stand 1, and the stand's grown date is this year and month.
                Assert.Empty(said);
                var now = DateTime.Now;
                Assert.Equal(now.Month.ToString(), TheWindow.Find<TextEdit>(form, "tbGrowToMonth").Text);
                Assert.NotEqual(0L, growth("select count(*) from DataTreeGrown where DataStandMainId = 1"));
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                {
                    var grown = dbh._One8Handler.Stands.GetOne(1).GrownDate;
                    Assert.Equal((now.Year, now.Month), (grown?.Year, grown?.Month));
                }
            }
        }

        // Stands S1 and S2 each get the tree of TreeTests.tree.
        static void twoTrees(ObneBex.One8Handler db, DataProjectMain p)
        {
            // TreeTests.tree seeds stand 1's tree first; stand 2 then gets a matching tree built
            // here.
            TreeTests.tree(db, p);
            var s2 = db.Stands.GetOne(2);
            var pf = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMainId = 2 };
            // The species Id is read back through Single, which holds while stand 1's tree is the
            // only one. Stand 2's first tree age, or null when it has none, goes on the tree.
            var tree = new DataTreeMain { ClassesTreeSpeciesId = db.Trees.GetAll().Single().ClassesTreeSpeciesId, DataStandTreeAge = s2.DataStandTreeAges.FirstOrDefault(), TreeNumber = 1, SpcsAbrv = "DF", PlotFactorInput = "F", DataStandPlotFactor = pf, TreeCount = 1,
                Dbh = 20, FormFactor = 80, FormPoint = 16, BoleHeight = 48, TopDiameterFractionCode = "F", TreeType = "D" };
            for (byte n = 1; n <= 3; n++)
                tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = n, Length = 16, SortCode = "1", GradeCode = "2", BdFtDD = 0, CuFtDD = 0 });
            // The plot is tied to stand 2 by Id and added through db.Plots.
            var plot = new DataPlotMain { PlotNumber = "1", DataStandMainId = 2 };
            plot.DataTreeMains.Add(tree);
            db.Plots.Add(plot);
            db.Save();
        }

        [Fact]
        public async Task AStandGrownEarlierKeepsItsGrownFiguresOnHome()
        {
            using (var form = await openWithSimulator(twoTrees))
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                var stand = TheWindow.Find<TextEdit>(form, "tbStand");
                // go clicks a navigation item and waits until tbStand shows the given stand.
                async Task go(string item, string name) { TheWindow.Click(form, item); await TheWindow.Until(() => stand.Text == name); }
                async Task grow(string month, string year)
                {
                    // Each grow-to box is focused before its text is set; focusing tbStand
                    // afterwards leaves the year box, so the date is taken.
                    foreach (var (box, text) in new[] { ("tbGrowToMonth", month), ("tbGrowToYear", year) })
                    {
                        var tb = TheWindow.Find<TextEdit>(form, box);
                        tb.Controls[0].Focus();
                        tb.Text = text;
                    }
                    stand.Controls[0].Focus();
                    // The typed date already sets NeedsRowRefresh, so it is cleared here and the
                    // wait sees only the grow's own setting.
                    form._saMgrs.stand.NeedsRowRefresh = false;
                    // Every form that comes up during the grow is closed.
                    using (TheWindow.Answer(f => f.Close()))
                    using (new TheWindow.Posts())
                    {
                        TheWindow.Find<SimpleButton>(form, "btnSmGrow").PerformClick();
                        await TheWindow.Until(() => form._saMgrs.stand.NeedsRowRefresh);
                    }
                }
                await go("barBtnMoveNext", "S2");
                // S2 is grown to 5/2050 first; after the moves below, S1 is grown to 3/2045.
                await grow("5", "2050");
                // S1's page, S2's, S1's again, then S1 is grown.
                await go("barBtnMoveFirst", "S1");
                await go("barBtnMoveNext", "S2");
                await go("barBtnMoveFirst", "S1");
                await grow("3", "2045");
                // Both Home rows show their stand's grown figures.
                var home = (System.Collections.Generic.List<DTOs.ReadStandView>)form._saView.binding.DataSource;
                // GetWhenGrown gives each Home row's stand its grown compute. Both stands have
                // one, and each row's trees an acre equal its grown figure.
                var grown = home.Select(r => form._saMgrs.project._compute.GetWhenGrown(r.StandId)?.StandMetrics.StandTpa).ToList();
                Assert.Equal(2, grown.Count(x => x != null));
                Assert.Equal(grown, home.Select(r => r.Metrics.StandTpa));
            }
        }

        [Fact]
        public async Task GrowingTheStandKeepsItTheCurrentStand()
        {
            // S1 and S2 each hold the same tree, so Home lists S1 first; grown to 7/2050, S1 loses
            // trees to mortality and Home lists it second.
            using (var form = await openWithSimulator(twoTrees))
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                Assert.Equal("S1", TheWindow.Find<TextEdit>(form, "tbStand").Text);
                foreach (var (box, text) in new[] { ("tbGrowToMonth", "7"), ("tbGrowToYear", "2050") })
                {
                    var tb = TheWindow.Find<TextEdit>(form, box);
                    tb.Controls[0].Focus();
                    tb.Text = text;
                }
                TheWindow.Find<TextEdit>(form, "tbStand").Controls[0].Focus();
                // The typed month and year are stored on the stand as the first day of that month.
                Assert.Equal(new DateTime(2050, 7, 1), form._saMgrs.stand._data.GrownDate);
                // The typed date marked the row for a refresh; the grow marks it again when done.
                form._saMgrs.stand.NeedsRowRefresh = false;
                var said = new System.Collections.Generic.List<string>();
                using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
                using (new TheWindow.Posts())
                {
                    TheWindow.Find<SimpleButton>(form, "btnSmGrow").PerformClick();
                    await TheWindow.Until(() => form._saMgrs.stand.NeedsRowRefresh);
                }
                Assert.Empty(said);
                var home = (System.Collections.Generic.List<DTOs.ReadStandView>)form._saView.binding.DataSource;
                // After the grow, S1 has fewer trees than S2, and Home now lists S2 first.
                Assert.Equal("S2, S1", string.Join(", ", home.Select(x => x.StandName)));
                // The grown stand stays the current one, on the page and for the next edit.
                Assert.Equal(("S1", 1, 1), (TheWindow.Find<TextEdit>(form, "tbStand").Text, form._saMgrs.stand._Id, ((DTOs.ReadStandView)form._saView.binding.Current).StandId));
                // Its Home row shows the grown figures.
                var grown = form._saMgrs.stand.GetAlreadyComputeMetrics();
                // home[1] is S1's row after the reorder, and it shows the grown trees and basal
                // area an acre.
                Assert.Equal((grown.StandTpa, grown.Bapa), (home[1].Metrics.StandTpa, home[1].Metrics.Bapa));
                // Stand Input's PAI row: the grown less the cruised board feet over the years between their ages.
                form.SwitchScreen(WhichScreen.StandInput);
                // row reads a private BindingSource of MainForm by field name through reflection
                // and returns its first item.
                DTOs.ComputesSpeciesSummary row(string b) => (DTOs.ComputesSpeciesSummary)((System.Windows.Forms.BindingSource)typeof(MainForm)
                    .GetField(b, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form)).List[0];
                var (c, g) = (row("bindingStandInputCruised"), row("bindingStandInputGrown"));
                // PAI is the grown minus the cruised BdFtPa, over the grown minus the cruised age.
                // For example, 1500 and 1370 board feet at ages 70 and 40 give 130 / 30, about
                // 4.333.
                Assert.Equal((double)((g.Metrics.BdFtPa - c.Metrics.BdFtPa) / (g.Age - c.Age)), (double)row("bindingStandInputCai").Metrics.BdFtPa, 3);
                // Its footers are the PAI row's own figures, with no age, site index, diameter or stocking.
                DevExpress.XtraGrid.Views.Grid.GridView view(string v) => (DevExpress.XtraGrid.Views.Grid.GridView)typeof(MainForm)
                    .GetField(v, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                var pai = row("bindingStandInputCai").Metrics;
                // The PAI footer label carries exactly these seven metrics, separated by four
                // spaces.
                Assert.Equal($"Metrics.Bapa: {pai.Bapa}    Metrics.StandTpa: {pai.StandTpa}    Metrics.Lpa: {pai.Lpa}    Metrics.GrossCuFtPa: {pai.GrossCuFtPa}    "
                    + $"Metrics.CuFtPa: {pai.CuFtPa}    Metrics.GrossBdFtPa: {pai.GrossBdFtPa}    Metrics.BdFtPa: {pai.BdFtPa}", view("gvStandInputPai").GridControl.Controls.OfType<Label>().Single().Text);
                // A grown or PAI row refuses an edit with its view's message, and keeps its figures.
                var tpa = (g.Metrics.StandTpa, pai.StandTpa);
                // For the grown view and then the PAI view, the StandTpa column is focused and an
                // edit of 99 is tried. When BeginEdit succeeds, the refusal message is collected,
                // in view order.
                using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
                    foreach (var v in new[] { "gvStandInputGrown", "gvStandInputPai" })
                    {
                        var dgv = view(v).GridControl.Controls.OfType<DataGridView>().Single();
                        view(v).FocusedColumn = view(v).Columns["Metrics.StandTpa"];
                        if (dgv.BeginEdit(true)) { dgv.EditingControl.Text = "99"; dgv.EndEdit(); }
                    }
                Assert.Equal(new[] { "Growth data cannot be edited.", "CAI data cannot be edited." }, said);
                // Both rows keep the trees an acre they had before the edits.
                Assert.Equal(tpa, (row("bindingStandInputGrown").Metrics.StandTpa, row("bindingStandInputCai").Metrics.StandTpa));
            }
        }
    }
}
