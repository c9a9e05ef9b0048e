/*
 * Tests of the tree-input and tree-edit pages, each run on a main window opened by TheWindow over
 * new databases. The tree seed gives the project its own species, sort, grade, price and rule
 * tables, points the project's shadow sets at them, and adds a plot holding one tree of three
 * logs; threeTrees adds two one-log trees to that plot. onTreeInput switches to tree input and
 * pumps messages until the page's tree is loaded. Dialogs opened by menu items are answered by
 * TheWindow.Answer timers. Results are read from the grid, from the tree manager, or from the
 * database reopened afterwards.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>The tree-input page's Check Tree, Show Errors and the measure-from-distance calculators.</summary>
    [Collection("Connectors")]
    public class TreeTests
    {
        // Stand S1 gets a 1/10-acre plot with one 20 inch Douglas fir of three 16 foot saw logs,
        // scaled by Doyle and Smalian; the one log price is for another sort.
        internal static void tree(ObneBex.One8Handler db, DataProjectMain p)
        {
            var folder = p.ShadowSetForData.CompanyFolderId;
            // Each shadow lives in the project's company folder, as the shadow sets it is assigned
            // to expect.
            Shadow sh(string n) { var s = new Shadow { Name = n, CompanyFolderId = folder }; db.Shadows.Add(s); return s; }
            Shadow spS = sh("SP"), soS = sh("SO"), grS = sh("GR"), prS = sh("PR"), lnS = sh("LN"), bfS = sh("BF"), cfS = sh("CF");
            var bd = new RulesBoardFoot { Shadow = bfS, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "EVEN", SplitLogLength = 40, Diameter = "Floor", Taper = "Standard" };
            var cu = new RulesCubicFoot { Shadow = cfS, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" };
            var df = new ClassesTreeSpecy { Shadow = spS, SpcsAbrv = "DF", Abbreviation = "DF", InputCode = 1, StaticsSpecy = new StaticsSpecy { SpcsAbrv = "DF" },
                RulesBoardFoot = bd, RulesCubicFoot = cu, MinDia = 4, MinLen = 8, MaxLen = 40, LbsPerCcf = 3000, ASubOHardCode = 0.5, BarkFactorHardCode = 0.9, MaxTreeDBH = 80 };
            db.Species.Add(df);
            db.LogSorts.Add(new ClassesLogSort { Shadow = soS, InputCode = "1", Abbreviation = "SAW", Description = "SAW" });
            db.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = "2", Abbreviation = "2" });
            db.LogPrices.Add(new PricesLog { ClassesLogLength = new ClassesLogLength { Shadow = lnS, Length = 32, Lower = 8, Upper = 32 }, IsActive = true, Price = 50,
                ClassesLogPricing = new ClassesLogPricing { Shadow = prS, ProductName = "PULP", Destination = "MILL", SortCodeGroup = "9" } });
            // The shadows' Ids are read below only after this Save.
            db.Save();
            var set = p.ShadowSetForData;
            set.ClassesLogPricingShadowId = prS.Id; set.ClassesLogLengthShadowId = lnS.Id;
            set.ClassesTreeSpeciesShadowId = spS.Id; set.ClassesLogSortShadowId = soS.Id; set.ClassesLogGradeShadowId = grS.Id;
            p.ShadowSetForRule.RulesBoardFootShadowId = bfS.Id; p.ShadowSetForRule.RulesCubicFootShadowId = cfS.Id;
            // Stand 1 is S1, the first stand that TheWindow.Open creates.
            var stand = db.Stands.GetOne(1);
            // A fixed-area factor of 0.1 is the 1/10-acre plot; trees reach it through the input
            // code "F".
            var pf = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMainId = stand.Id };
            db.PlotFactors.Add(pf);
            // The bole height of 48 is the three 16 foot segments added below: 3 × 16 = 48.
            var t = new DataTreeMain { ClassesTreeSpecy = df, TreeNumber = 1, SpcsAbrv = "DF", PlotFactorInput = "F", DataStandPlotFactor = pf, TreeCount = 1,
                Dbh = 20, FormFactor = 80, FormPoint = 16, BoleHeight = 48, TopDiameterFractionCode = "F", TreeType = "D", DataStandTreeAge = stand.DataStandTreeAges.FirstOrDefault() };
            // Segments are numbered 1 to 3 in order; their volumes start at 0.
            for (byte n = 1; n <= 3; n++)
                t.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = n, Length = 16, SortCode = "1", GradeCode = "2", BdFtDD = 0, CuFtDD = 0 });
            var plot = new DataPlotMain { PlotNumber = "1", DataStandMainId = stand.Id };
            plot.DataTreeMains.Add(t);
            db.Plots.Add(plot);
            db.Save();
        }

        // The plot of tree() with two more Douglas firs, trees 2 and 3, of one 16 foot saw log.
        static void threeTrees(ObneBex.One8Handler db, DataProjectMain p)
        {
            // tree adds exactly one tree, so Single finds it and threeTrees fails if that changes.
            tree(db, p);
            var first = db.Trees.GetAll().Single();
            foreach (short n in new short[] { 2, 3 })
            {
                // The new trees share the first tree's species, plot factor and age; a bole of 16
                // is their one 16 foot log.
                var t = new DataTreeMain { ClassesTreeSpecy = first.ClassesTreeSpecy, TreeNumber = n, SpcsAbrv = "DF", PlotFactorInput = "F", DataStandPlotFactor = first.DataStandPlotFactor,
                    TreeCount = 1, Dbh = 20, FormFactor = 80, FormPoint = 16, BoleHeight = 16, TopDiameterFractionCode = "F", TreeType = "D", DataStandTreeAge = first.DataStandTreeAge };
                t.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = 1, Length = 16, SortCode = "1", GradeCode = "2", BdFtDD = 0, CuFtDD = 0 });
                first.DataPlotMain.DataTreeMains.Add(t);
            }
            db.Save();
        }

        internal static async Task<MainForm> onTreeInput(Action<ObneBex.One8Handler, DataProjectMain> seed = null)
        {
            var form = await TheWindow.Open(seed ?? tree);
            form.SwitchScreen(WhichScreen.TreeInput);
            // Until gives up after about 30 seconds (600 × 50 ms) without failing, so a load that
            // never finishes shows up in the test's asserts instead.
            await TheWindow.Until(() => form._saMgrs.tree._data != null);
            return form;
        }

        // The tree page's grid.
        internal static DevExpress.XtraGrid.Views.Grid.GridView treeGrid(MainForm form) =>
            (DevExpress.XtraGrid.Views.Grid.GridView)typeof(MainForm).GetField("gvTrees", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);

        [Fact]
        public async Task CheckTreeListsTheComputedTreeAndItsLogsAndTheErrorPanelToggles()
        {
            using (var form = await onTreeInput())
            {
                List<string> sheet = null;
                // While the timer runs, the first list dialog found is read from its single
                // ListBox and then closed, which lets the Check Tree command go on.
                using (TheWindow.Answer(f =>
                {
                    if (f.GetType().Name != "frmListOkCancel") return;
                    sheet = TheWindow.All(f).OfType<ListBox>().Single().Items.Cast<object>().Select(x => x.ToString()).ToList();
                    f.Close();
                }))
                {
                    TheWindow.Click(form, "barBtnCheckTree");
                    await TheWindow.Until(() => sheet != null);
                }
                // The sheet opens with the tree line and has one SEGMENT. line for each of the
                // three logs.
                Assert.Equal("TREE.", sheet[0]);
                Assert.Equal(3, sheet.Count(x => x == "SEGMENT."));
                var errors = TheWindow.Item(form, "barBtnShowErrors");
                var captions = new List<string>();
                // The captions are sorted, so the test passes whichever state the error panel
                // starts in, as long as two clicks give one caption of each kind.
                for (var i = 0; i < 2; i++) { errors.PerformClick(); captions.Add(errors.Caption); }
                Assert.Equal(new[] { "Hide Errors", "Show Errors" }, captions.OrderBy(x => x));
            }
        }

        // Records each ShowErrors the page asks of its error list.
        class Shown : VmFalcon.IErrorMessaging
        {
            public int Count;
            /// <summary>
            /// Only the count is kept; the list and stand passed in are not looked at.
            /// </summary>
            public void ShowErrors(object list, DbHandler dbh, VmFalcon.MetaStand metastand) => Count++;
            public void AddMessage(List<Error> errs, int? id, string pn, short? tn, int tid, int? sid = null) { }
            public void Clear() { }
            public void SetFocus(int TreeId, int? SegmentId) { }
        }

        // On the Tree Edit page, the refresh after a summarize shows the page's errors anew.
        [Fact]
        public async Task RefreshErrorsOnTheTreeEditPageShowsItsErrorsAnew()
        {
            using (var form = await TheWindow.Open(tree))
            {
                form.SwitchScreen(WhichScreen.TreeGrown);
                // The segment rows are read from a private binding source; they fill once the edit
                // page has loaded the tree.
                var rows = (BindingSource)typeof(MainForm).GetField("bindingSegments", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                await TheWindow.Until(() => rows.Count > 0);
                var shown = new Shown();
                // The page's error messenger is a private field of the base tab page, so it is
                // swapped for the counter by reflection.
                typeof(VmMainScreens.BaseMnTabPage).GetField("_errorMessenger", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form._mnEdit, shown);
                form._saView.view.RefreshErrors();
                // A single refresh has to produce exactly one ShowErrors.
                Assert.Equal(1, shown.Count);
            }
        }

        [Fact]
        public async Task ADeletedTreeLeavesTheGridAndTheNextTreeIsTheOneShownAndWorkedOn()
        {
            using (var form = await onTreeInput(threeTrees))
            {
                var gv = treeGrid(form);
                // Rows that are not tree rows give null.
                int? treeOf(int row) => (gv.GetRow(row) as DTOs.ComboTree12Seg)?.tree?.TreeId;
                int?[] rows() => Enumerable.Range(0, gv.DataRowCount).Select(i => treeOf(gv.GetVisibleRowHandle(i))).ToArray();
                Assert.Equal(3, gv.DataRowCount);
                // The middle tree of the three is deleted, so the test covers the case where a
                // tree comes after it in the grid.
                var doomed = rows()[1];
                gv.FocusedRowHandle = gv.GetVisibleRowHandle(1);
                // Focusing a row makes its tree the manager's current tree.
                Assert.Equal(doomed, form._saMgrs.tree._Id);
                // The OK button of the confirmation list is pressed, which accepts the delete.
                using (TheWindow.Answer(f => { if (f is UiForms.frmListOkCancel ok) ((Button)ok.AcceptButton).PerformClick(); }))
                using (new TheWindow.Posts())
                {
                    // Posts is in place while the confirmation dialog is modal, so the delete's
                    // awaits go on when Until and the Answer timer run them.
                    TheWindow.Click(form, "barBtnDeleteTree");
                    // The wait ends only when the current tree has moved off the deleted one and
                    // no edits are pending.
                    await TheWindow.Until(() => form._saMgrs.tree._Id != doomed && !form._saMgrs.tree.AnyChanges);
                }
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    Assert.DoesNotContain(doomed, dbh._One8Handler.Trees.GetAll().Select(x => (int?)x.Id).ToList());
                // The grid lists the two trees left, its focused row is the tree now worked on,
                // and each row can be clicked.
                Assert.Equal(2, gv.DataRowCount);
                Assert.DoesNotContain(doomed, rows());
                Assert.Equal(form._saMgrs.tree._Id, treeOf(gv.FocusedRowHandle));
                // Each row that remains is focused in turn, and the loaded tree must follow it.
                foreach (var i in new[] { 0, 1 })
                {
                    gv.FocusedRowHandle = gv.GetVisibleRowHandle(i);
                    Assert.Equal(treeOf(gv.FocusedRowHandle), form._saMgrs.tree._data.Id);
                }
            }
        }

        [Fact]
        public async Task EnterAfterADbhTypedOnAMiddleRowKeepsItAndGoesToTheFormFactor()
        {
            using (var form = await onTreeInput(threeTrees))
            {
                var gv = treeGrid(form);
                // Cell editing goes through the DataGridView inside the grid control, so the key
                // is sent to its editing box.
                var dgv = gv.GridControl.Controls.OfType<DataGridView>().Single();
                gv.FocusedRowHandle = gv.GetVisibleRowHandle(1);
                var tree = form._saMgrs.tree._Id;
                gv.FocusedColumn = gv.Columns["tree.Dbh"];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "22";
                // Enter as the editor's box takes it from the keyboard.
                var enter = Message.Create(dgv.EditingControl.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                dgv.EditingControl.PreProcessMessage(ref enter);
                // One tuple checks three things: focus moved on to the form factor, the current
                // tree is still the same, and the row holds a Dbh of 22.
                Assert.Equal(("tree.FormFactor", tree, (double?)22), (gv.FocusedColumn.FieldName, form._saMgrs.tree._Id, ((DTOs.ComboTree12Seg)gv.GetFocusedRow()).tree.Dbh));
            }
        }

        [Fact]
        public async Task AnEmptyNewTreeLeftBehindIsRemoved()
        {
            // Tree 3 moves to plot 2, so the new tree of plot 1 sorts above a row of the grid.
            using (var form = await onTreeInput((db, p) =>
            {
                threeTrees(db, p);
                // A new plot 2 is created in stand 1 to take tree 3.
                db.Trees.GetAll().Single(x => x.TreeNumber == 3).DataPlotMain = new DataPlotMain { PlotNumber = "2", DataStandMainId = 1 };
                db.Save();
            }))
            {
                TheWindow.Click(form, "barBtnAddTree");
                // Adding a tree marks it as new, and the grid focuses its row.
                Assert.True(form._saMgrs.tree.AddedNewTree);
                var gv = treeGrid(form);
                Assert.Equal(form._saMgrs.tree._Id, ((DTOs.ComboTree12Seg)gv.GetFocusedRow()).tree.TreeId);
                // Leaving the page with the new tree still empty must not store it.
                form.SwitchScreen(WhichScreen.Main);
            }
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(3, dbh._One8Handler.Trees.GetAll().Count());
        }

        [Fact]
        public async Task HeightsMeasuredFromADistanceGoToTheCurrentTree()
        {
            using (var form = await onTreeInput())
            {
                var said = new List<string>();
                // This timer closes each message box and keeps its text; the next timer fills in
                // the calculator.
                using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
                using (TheWindow.Answer(f =>
                {
                    // The Tag marks a calculator that has been filled, so later ticks leave it
                    // alone.
                    if (!(f is IxteTro.CalcRelaskop calc) || calc.Tag != null) return;
                    calc.Tag = "done";
                    TextEdit box(string name) => TheWindow.Find<TextEdit>(calc, name);
                    // Focus goes to each TextEdit's inner box. Moving focus from the far-distance
                    // box while it holds "abc" is the one input expected to bring up a message.
                    box("tbFarDist").Controls[0].Focus();
                    box("tbFarDist").Text = "abc";
                    box("tbPercentBase").Controls[0].Focus();
                    box("tbFarDist").Text = "100";
                    // The heights come from percents measured from the base, -5 here: the bole is
                    // 100 × (45 − (−5)) / 100 = 50 and the total is 100 × (95 − (−5)) / 100 = 100,
                    // which the asserts below expect.
                    box("tbPercentBase").Text = "-5";
                    box("tbPercentBoleHt").Text = "45";
                    box("tbPercentTotalHt").Text = "95";
                    TheWindow.Find<SimpleButton>(calc, "btnDownload").PerformClick();
                }))
                    TheWindow.Click(form, "barBtnTreesFromDistance");
                // Exactly one message appears, the one about the bad distance.
                Assert.StartsWith("Expecting", Assert.Single(said));
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                {
                    var t = dbh._One8Handler.Trees.GetAll().Single();
                    Assert.Equal((50d, 100d), (t.BoleHeight, t.TotalHeight));
                }
            }
        }
    }
}
