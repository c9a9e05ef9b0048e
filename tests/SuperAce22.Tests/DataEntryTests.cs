/*
 * Drives the main window's data-entry grids the way a user would and then checks what reaches the
 * database. Each test builds a project through TheWindow or makeProject, opens MainForm and
 * switches screens. It then types through the type and menu helpers, while the timer from answer()
 * closes each dialog and records its text in _said. After the form is disposed, the test compares
 * _said with the messages it expects and reads the saved rows back through a fresh DbHandler. Most
 * helpers use reflection to reach private grid fields, events and constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>Typing into the data-entry grids of the main window behind the licence gate.</summary>
    [Collection("Connectors")]
    public class DataEntryTests
    {
        /// <summary>
        /// Collects the text of every dialog the answer() timer closes, plus any cell error texts
        /// the tests add themselves. Tests compare it whole after the form is disposed, so the
        /// order and the exact count of messages both matter.
        /// </summary>
        readonly List<string> _said = new List<string>();

        // A project P1 whose stand S1 has the fixed-area plot factor F1 (1/10 acre), species DF
        // with Doyle and Smalian rules, saw sort 1 and grade 2 at $500 per MBF.
        static void makeProject() => TheWindow.NewDatabases((db, p) =>
        {
            // Gives DF its prices before the stand exists. The stand, S1, is the first one made,
            // which is why later tests can use stand id 1 for it.
            TheWindow.PriceDf(db, p);
            var stand = new BllCrud.Crudder().CreateNewStand(db, p.Id, "1N", "2W", "3", "T1", "S1", 40, "OR", "LANE COUNTY", true);
            // PfNumber 1 with PfValue 0.1 is the F1 code that tree input accepts. Without it,
            // typing F1 would be refused just as VX is.
            db.PlotFactors.Add(new DataStandPlotFactor { DataStandMainId = stand.Id, InputCode = "F1", PfNumber = 1, PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1 });
            db.Save();
        });

        /// <summary>
        /// Walks the control tree depth-first: each child, then all of that child's descendants.
        /// The root control itself is not yielded.
        /// </summary>
        static IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));

        // Answers each message box and confirmation with OK, noting what it said; empty plots
        // are kept.
        Timer answer()
        {
            // A WinForms timer ticks through the UI message loop, so it still fires while a modal
            // dialog runs its own loop. Disposing the returned timer stops the answering.
            var t = new Timer { Interval = 100 };
            t.Tick += (o, e) =>
            {
                // Iterates over a snapshot taken with ToList, because closing or accepting a form
                // changes Application.OpenForms during the loop.
                foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Finds the message box by its type name and reads the private msgbox_text
                        // field. If the field is absent, ?. records null instead of throwing.
                        _said.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string);
                        f.Close();
                    }
                    else if (f is UiForms.frmBasicOkCancel ok)
                    {
                        // Single() requires the confirmation form to hold exactly one label, and
                        // records that label's text before accepting.
                        _said.Add(ok.Controls.OfType<Label>().Single().Text);
                        ((Button)ok.AcceptButton).PerformClick();
                    }
                    else if (f is UiForms.frmListThreeButtons empty)
                        all(empty).OfType<Button>().Single(b => b.Text == "Ignore").PerformClick();
            };
            t.Start();
            return t;
        }

        // Types a value into a cell of the focused row as the grid's editor takes it.
        static void type(GridView gv, string field, string text)
        {
            // The cell editing goes through a DataGridView hosted inside the GridControl. Single()
            // fails the test if there is none, or more than one.
            var dgv = gv.GridControl.Controls.OfType<DataGridView>().Single();
            gv.FocusedColumn = gv.Columns[field];
            // BeginEdit(true) selects the cell's current text, so the new text replaces it.
            // EndEdit then commits it through the grid's validation. A refused value leaves its
            // message in the current cell's ErrorText, which tests read right after calling this.
            dgv.BeginEdit(true);
            dgv.EditingControl.Text = text;
            dgv.EndEdit();
        }

        // Clicks an item of the right-click menu that the grid offers on its focused row.
        static void menu(GridView gv, string caption)
        {
            // Reflection is needed because the hit-info and event-args constructors and the menu
            // item's OnClick are not public.
            const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            // Builds the hit info for the focused row, so the menu the handler builds is the one
            // for that row.
            var hit = Activator.CreateInstance(typeof(GridHitInfo), any, null, new object[] { true, gv.FocusedRowHandle }, null);
            // Hands the handler an empty DXPopupMenu, so any items it adds are the only ones the
            // caption search can find.
            var e = (PopupMenuShowingEventArgs)Activator.CreateInstance(typeof(PopupMenuShowingEventArgs), any, null, new object[] { GridMenuType.Row, new DXPopupMenu(), hit }, null);
            ((Delegate)typeof(GridView).GetField("PopupMenuShowing", any).GetValue(gv)).DynamicInvoke(gv, e);
            // Single() fails the test if the caption is missing or appears twice.
            var item = e.Menu.Items.Single(i => i.Caption == caption);
            typeof(DXMenuItem).GetMethod("OnClick", any).Invoke(item, null);
        }

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// next call throws.
        /// </summary>
        static T field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Reads the Home grid's stand row. Single() holds only while the project has one stand, as
        /// makeProject creates. It returns null when the stand has no cruised metrics.
        /// </summary>
        static float? standVolume(MainForm form) =>
            ((System.Collections.IList)form._saView.binding.DataSource).Cast<DTOs.ReadStandView>().Single().CruisedMetrics?.BdFtPa;

        [Fact]
        public async Task TreesTypedInTreeInputAreSavedWithTheirSegments()
        {
            makeProject();
            using (var form = new MainForm(new AppGlobals()))
            using (answer())
            {
                form.Show();
                // Opens project P1; the loader is expected to return 1.
                Assert.Equal(1, await form._saCtrl.loader.loadStartupProject("P1"));
                var before = standVolume(form);
                form.SwitchScreen(WhichScreen.TreeInput);
                var gv = field<GridView>(form, "gvTrees");
                Assert.Equal(1, gv.DataRowCount);
                // VX is refused because a V code needs a number after it. That adds the first
                // expected message, and then F1 is typed in its place.
                type(gv, "tree.PlotFactor", "VX");
                type(gv, "tree.PlotFactor", "F1");
                type(gv, "tree.Species", "DF");
                type(gv, "tree.Dbh", "20");
                type(gv, "tree.FormFactor", "80");
                type(gv, "tree.TDF", "F");
                type(gv, "tree.BoleHeight", "48");
                type(gv, "seg1.SortCode", "1");
                type(gv, "seg1.GradeCode", "2");
                type(gv, "seg1.Length", "32");
                // Clearing the tree number gives the second message, "Tree number is required".
                type(gv, "tree.TreeNumber", "");
                // The save shows the stand's new figures on its Home row, with no reload.
                Assert.True(await form.ValidateSaveRecalc());
                // Before is null; after the save, the Home row shows 720 board feet per acre for
                // the one DF tree.
                Assert.Equal((null, 720f), (before, standVolume(form)));
            }
            Assert.Equal(new[] { "Invalid PlotFactor format of Variable Radius(V) types. V must be followed by numeric.", "Tree number is required" }, _said);
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
            {
                var tree = dbh._One8Handler.Trees.GetAll().Single();
                // The single saved tree keeps species, DBH and the one segment's sort, grade and
                // length as typed.
                Assert.Equal(("DF", (double?)20, "1", "2", (short?)32), (tree.SpcsAbrv, tree.Dbh, tree.DataTreeSegments.Single().SortCode, tree.DataTreeSegments.Single().GradeCode, tree.DataTreeSegments.Single().Length));
            }
        }

        [Fact]
        public async Task APlotAddedEditedAndDeletedThroughThePlotGridReachesTheDatabase()
        {
            makeProject();
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
            {
                // Made outside the form, so the grid starts with one row, 0001, on stand 1.
                new BllCrud.Crudder().CreateNewPlot(dbh._One8Handler, 1).PlotNumber = "0001";
                dbh._One8Handler.Save();
            }
            // Opens its own DbHandler on each call, so it counts what is stored, not what the form
            // holds in memory. A null argument counts every plot.
            int plots(string cruisers = null)
            {
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    return dbh._One8Handler.Plots.GetAll().Count(x => cruisers == null || x.Cruisers == cruisers);
            }
            using (var form = new MainForm(new AppGlobals()))
            using (answer())
            {
                form.Show();
                Assert.Equal(1, await form._saCtrl.loader.loadStartupProject("P1"));
                form.SwitchScreen(WhichScreen.PlotMaster);
                var gv = field<GridView>(form, "gvPlots");
                Assert.Equal(1, gv.DataRowCount);
                menu(gv, "Add Plot");
                // Add Plot writes the new plot at once, before any save.
                Assert.Equal(2, plots());
                type(gv, "dbplot.PlotNumber", "1");
                // Typing 1 collides with 0001, because numbers are compared after padding. The
                // refusal shows only as the cell's error text, so the test records it by hand.
                // HideEditor then drops the rejected edit.
                _said.Add(gv.GridControl.Controls.OfType<DataGridView>().Single().CurrentCell.ErrorText);
                gv.HideEditor();
                type(gv, "dbplot.Cruisers", "JS");
                Assert.True(await form.ValidateSaveRecalc());
                Assert.Equal(1, plots("JS"));
                // The confirmation this raises is accepted by answer(), which adds "Proceed with
                // delete?" to _said.
                menu(gv, "Delete Plot");
                Assert.Equal(1, gv.DataRowCount);
            }
            Assert.Equal(new[] { "plot with plot number '0001' already exists", "Proceed with delete?" }, _said);
            // After the delete, only the original plot is left and no plot carries JS.
            Assert.Equal((1, 0), (plots(), plots("JS")));
        }

        [Fact]
        public async Task APlotNumberTypedIntoThePlotGridIsStoredFormattedAndASecondOneIsRefused()
        {
            // S1 has plots 0001 and 0002.
            using (answer())
            using (var form = await TheWindow.Open((db, p) =>
            {
                foreach (var n in new[] { "0001", "0002" })
                    new BllCrud.Crudder().CreateNewPlot(db, 1).PlotNumber = n;
                db.Save();
            }))
            {
                var gv = field<GridView>(form, "gvPlots");
                form.SwitchScreen(WhichScreen.PlotMaster);
                // Add Plot and 7: the new plot's row shows 0007.
                menu(gv, "Add Plot");
                type(gv, "dbplot.PlotNumber", "7");
                // The typed 7 is stored padded to four digits, 0007, with no dialog.
                Assert.Equal("0007", gv.GetFocusedRowCellValue("dbplot.PlotNumber"));
                // 7 on plot 0002 is refused at its cell.
                gv.FocusedRowHandle = Enumerable.Range(0, gv.DataRowCount).Select(gv.GetVisibleRowHandle).First(h => (gv.GetRow(h) as DTOs.ComboPlot)?.dbplot?.PlotNumber == "0002");
                type(gv, "dbplot.PlotNumber", "7");
                _said.Add(gv.GridControl.Controls.OfType<DataGridView>().Single().CurrentCell.ErrorText);
                gv.HideEditor();
                Assert.True(await form.ValidateSaveRecalc());
            }
            // Only the second 7 was refused, so the first one caused no message.
            Assert.Equal(new[] { "plot with plot number '0007' already exists" }, _said);
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal("0001,0002,0007", string.Join(",", dbh._One8Handler.Plots.GetAll().Where(x => x.DataStandMainId == 1).Select(x => x.PlotNumber).OrderBy(x => x)));
        }

        [Fact]
        public async Task AfterAStandChangeThePlotGridEditsThePlotItShows()
        {
            // Lists a stand's plots as "number cruisers". An empty cruisers value leaves a
            // trailing space, as in "1 ".
            string plot(int stand)
            {
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    return string.Join(",", dbh._One8Handler.Plots.GetAll().Where(x => x.DataStandMainId == stand).Select(x => $"{x.PlotNumber} {x.Cruisers}"));
            }
            // S1 and S2 each have plot 1, with no trees.
            using (answer())
            using (var form = await TheWindow.Open((db, p) =>
            {
                foreach (var stand in db.Stands.GetAll().ToList())
                    new BllCrud.Crudder().CreateNewPlot(db, stand.Id).PlotNumber = "1";
                db.Save();
            }))
            {
                var gv = field<GridView>(form, "gvPlots");
                form.SwitchScreen(WhichScreen.PlotMaster);
                Assert.Equal(1, form._saMgrs.stand._Id);
                Assert.Equal(1, gv.DataRowCount);
                // Home, stand S2, and back to Plot Data: the grid shows S2's plot.
                form.SwitchScreen(WhichScreen.Main);
                // Moving the Home grid's binding position changes the current stand, as the next
                // assertion checks.
                form._saView.binding.Position = form._saView.binding.List.Cast<DTOs.ReadStandView>().ToList().FindIndex(x => x.StandName == "S2");
                Assert.Equal(2, form._saMgrs.stand._Id);
                form.SwitchScreen(WhichScreen.PlotMaster);
                var shown = (gv.GetFocusedRow() as DTOs.ComboPlot)?.dbplot?.Id;
                Assert.Equal(2, (gv.GetFocusedRow() as DTOs.ComboPlot)?.dbplot?.DataStandMainId);
                // The plot manager must point at the row the grid shows. Otherwise the edits below
                // would go to S1's plot.
                Assert.Equal(shown, form._saMgrs.plot._Id);
                type(gv, "dbplot.PlotNumber", "5");
                type(gv, "dbplot.Cruisers", "JS");
                Assert.True(await form.ValidateSaveRecalc());
            }
            Assert.Empty(_said);
            // S1's plot is untouched: it keeps 1 as set directly, unpadded. S2's plot became 0005
            // with JS.
            Assert.Equal(("1 ", "0005 JS"), (plot(1), plot(2)));
        }

        [Fact]
        public async Task DeletedPlotsLeaveThePlotGridAndANewPlotIsTheRowEdited()
        {
            string plots()
            {
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    return string.Join(",", dbh._One8Handler.Plots.GetAll().OrderBy(x => x.PlotNumber).Select(x => $"{x.PlotNumber} {x.Cruisers}"));
            }
            // S1 has plots 0001, 0002 and 0004.
            using (answer())
            using (var form = await TheWindow.Open((db, p) =>
            {
                foreach (var n in new[] { "0001", "0002", "0004" })
                    new BllCrud.Crudder().CreateNewPlot(db, 1).PlotNumber = n;
                db.Save();
            }))
            {
                var gv = field<GridView>(form, "gvPlots");
                // Lists the plot numbers in display order, so sorting is part of what the
                // assertions check.
                string shown() => string.Join(",", Enumerable.Range(0, gv.DataRowCount).Select(i => (gv.GetRow(gv.GetVisibleRowHandle(i)) as DTOs.ComboPlot)?.dbplot?.PlotNumber));
                int? focused() => (gv.GetFocusedRow() as DTOs.ComboPlot)?.dbplot?.Id;
                form.SwitchScreen(WhichScreen.PlotMaster);
                // Row 1 is 0002, since the grid shows 0001, 0002 and 0004 in order.
                gv.FocusedRowHandle = gv.GetVisibleRowHandle(1);
                gv.SelectRow(gv.FocusedRowHandle);
                // Remembered so the wait below can tell when the deletion has moved the plot
                // manager to another plot.
                var doomed = form._saMgrs.plot._Id;
                // Delete Plots on 0002: the grid lists 0001 and 0004, and 0004 is the row edited.
                using (TheWindow.Answer(f => { if (f is UiForms.frmListOkCancel ok) ((Button)ok.AcceptButton).PerformClick(); }))
                using (new TheWindow.Posts())
                {
                    TheWindow.Click(form, "barBtnDeletePlots");
                    // The deletion completes asynchronously; Until waits until the manager's plot
                    // id has changed.
                    await TheWindow.Until(() => form._saMgrs.plot._Id != doomed);
                }
                // After the delete, 0004 is focused and is also the manager's plot, so GH lands on
                // 0004.
                Assert.Equal(("0001,0004", focused()), (shown(), form._saMgrs.plot._Id));
                type(gv, "dbplot.Cruisers", "GH");
                // Add Plot: the new 0002 sorts above 0004, and is the row focused and edited.
                menu(gv, "Add Plot");
                // The new plot takes 0002, the gap left by the deletion, sorts above 0004, and
                // becomes both the focused row and the edited plot.
                Assert.Equal(("0001,0002,0004", focused()), (shown(), form._saMgrs.plot._Id));
                type(gv, "dbplot.Cruisers", "JS");
                Assert.True(await form.ValidateSaveRecalc());
            }
            Assert.Empty(_said);
            // 0001 was never edited, so it has an empty cruisers value.
            Assert.Equal("0001 ,0002 JS,0004 GH", plots());
        }

        [Fact]
        public async Task AfterAStandChangeDeletePlotsOffersThePlotFocused()
        {
            // S1 has plots 0001 to 0003 and S2 plots 0001 and 0002; 0003 of S1 is focused, then S2 shown.
            List<string> offered = null;
            using (answer())
            using (var form = await TheWindow.Open((db, p) =>
            {
                // S1 gets 0001 to 0003 and S2 gets 0001 and 0002, each number padded by the "0000"
                // format.
                foreach (var (stand, n) in new[] { (1, 3), (2, 2) })
                    for (var k = 1; k <= n; k++) new BllCrud.Crudder().CreateNewPlot(db, stand).PlotNumber = k.ToString("0000");
                db.Save();
            }))
            {
                var gv = field<GridView>(form, "gvPlots");
                form.SwitchScreen(WhichScreen.PlotMaster);
                // Handle 2 is S1's 0003, left focused before the stand changes.
                gv.FocusedRowHandle = gv.GetVisibleRowHandle(2);
                form.SwitchScreen(WhichScreen.Main);
                form._saView.binding.Position = form._saView.binding.List.Cast<DTOs.ReadStandView>().ToList().FindIndex(x => x.StandName == "S2");
                form.SwitchScreen(WhichScreen.PlotMaster);
                using (TheWindow.Answer(f =>
                {
                    if (!(f is UiForms.frmListOkCancel)) return;
                    // Records the plot names the dialog offers and closes it without accepting, so
                    // nothing is deleted.
                    offered = TheWindow.All(f).OfType<ListBox>().Single().Items.Cast<IdName>().Select(x => x.Name).ToList();
                    f.Close();
                }))
                using (new TheWindow.Posts())
                {
                    TheWindow.Click(form, "barBtnDeletePlots");
                    await TheWindow.Until(() => offered != null);
                }
                // Only S2's focused plot may be offered, not S1's 0003 left over from the earlier
                // focus.
                Assert.Equal(new[] { (gv.GetFocusedRow() as DTOs.ComboPlot)?.dbplot?.PlotNumber }, offered);
            }
        }

        [Fact]
        public async Task ARefusedStandInputRowDoesNotStopTheNextLoad()
        {
            using (answer())
            using (var form = await TheWindow.Open(TreeTests.tree))
            {
                // S2 has no trees, so Stand Input takes its rows from the keyboard.
                var gv = field<GridView>(form, "gvStandInputOrig");
                form._saView.binding.Position = form._saView.binding.List.Cast<DTOs.ReadStandView>().ToList().FindIndex(x => x.StandName == "S2");
                form.SwitchScreen(WhichScreen.StandInput);
                // The first pass edits the keyboard row that is already there. The second adds a
                // row and types the same DF 50 into it, which the grid refuses.
                foreach (var add in new[] { false, true })
                {
                    if (add) menu(gv, "Add Row");
                    type(gv, "SpeciesCode", "DF");
                    type(gv, "Age", "50");
                }
                // The second DF 50 row is refused and left in its cell; the page loads again.
                form.SwitchScreen(WhichScreen.Main);
                // Reloading the page after the refused row must not throw.
                form.SwitchScreen(WhichScreen.StandInput);
            }
            // StartsWith is used because the message carries more text after the repeated
            // combination.
            Assert.StartsWith("Combination Species, Status, Age (DF, , 50) already exists", _said.First());
        }

        [Fact]
        public async Task KeyboardRowsShowAfterAPageSwitchAndAddRowAddsTheNext()
        {
            using (answer())
            using (var form = await TheWindow.Open(TreeTests.tree))
            {
                // S2 has no trees: two keyboard rows typed, then a switch to Stand Master and back.
                var gv = field<GridView>(form, "gvStandInputOrig");
                // Sorted, so the assertions do not depend on the row order after the page switch.
                string rows() => string.Join(", ", Enumerable.Range(0, gv.DataRowCount).Select(i => gv.GetRow(gv.GetVisibleRowHandle(i)) as DTOs.ComputesSpeciesSummary)
                    .Select(r => $"{r?.SpeciesCode} {r?.Age}").OrderBy(x => x));
                form._saView.binding.Position = form._saView.binding.List.Cast<DTOs.ReadStandView>().ToList().FindIndex(x => x.StandName == "S2");
                form.SwitchScreen(WhichScreen.StandInput);
                foreach (var (add, species, age) in new[] { (false, "DF", "45"), (true, "WH", "30") })
                {
                    if (add) menu(gv, "Add Row");
                    type(gv, "SpeciesCode", species);
                    type(gv, "Age", age);
                }
                form.SwitchScreen(WhichScreen.StandMaster);
                form.SwitchScreen(WhichScreen.StandInput);
                // Both typed rows survive the switch to Stand Master and back.
                Assert.Equal("DF 45, WH 30", rows());
                // Add Row adds the next row, which is saved with the two.
                menu(gv, "Add Row");
                type(gv, "SpeciesCode", "DF");
                type(gv, "Age", "60");
                Assert.Equal("DF 45, DF 60, WH 30", rows());
            }
            Assert.Empty(_said);
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(3, dbh._One8Handler.TreeDbhMetrics.ReadAll().Count());
        }

        [Fact]
        public async Task ASpeciesChangedOnAKeyboardRowIsSaved()
        {
            using (answer())
            using (var form = await TheWindow.Open(TreeTests.tree))
            {
                var gv = field<GridView>(form, "gvStandInputOrig");
                form._saView.binding.Position = form._saView.binding.List.Cast<DTOs.ReadStandView>().ToList().FindIndex(x => x.StandName == "S2");
                form.SwitchScreen(WhichScreen.StandInput);
                type(gv, "SpeciesCode", "WH");
                type(gv, "Age", "45");
                // Changes the species of the row already given an age. The stored row must follow
                // the change rather than keep WH.
                type(gv, "SpeciesCode", "DF");
                Assert.Equal("DF", ((DTOs.ComputesSpeciesSummary)gv.GetFocusedRow()).SpeciesCode);
                form.SwitchScreen(WhichScreen.StandMaster);
            }
            Assert.Empty(_said);
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal("DF", dbh._One8Handler.StandMetrics.ReadAll().Single().SpcsAbrv);
        }

        [Fact]
        public async Task EnterAfterTheAgeOfANewKeyboardRowGoesToAnEmptySiteIndex()
        {
            using (answer())
            using (var form = await TheWindow.Open(TreeTests.tree))
            {
                var gv = field<GridView>(form, "gvStandInputOrig");
                var dgv = gv.GridControl.Controls.OfType<DataGridView>().Single();
                form._saView.binding.Position = form._saView.binding.List.Cast<DTOs.ReadStandView>().ToList().FindIndex(x => x.StandName == "S2");
                form.SwitchScreen(WhichScreen.StandInput);
                type(gv, "SpeciesCode", "DF");
                gv.FocusedColumn = gv.Columns["Age"];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "45";
                // Enter as the editor's box takes it from the keyboard.
                var enter = Message.Create(dgv.EditingControl.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                dgv.EditingControl.PreProcessMessage(ref enter);
                var row = (DTOs.ComputesSpeciesSummary)gv.GetFocusedRow();
                // Enter commits age 45 and moves focus to the site-index column, which stays
                // empty.
                Assert.Equal(("Metrics.SiteIndex", (int?)45, (int?)null), (gv.FocusedColumn.FieldName, row.Age, row.Metrics.SiteIndex));
            }
            Assert.Empty(_said);
        }
    }
}
