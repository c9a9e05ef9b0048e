/*
 * Exercises the main window on databases seeded per test by TheWindow.NewDatabases. The tests
 * cover the startup load of P1, the Stand Master page, the Home footers under a filter, recompute
 * after a changed tree count, and the project and stand delete dialogs. Each test builds a
 * MainForm, shows it and awaits loadStartupProject, whose result matches the number of seeded
 * stands, then checks the window's bindings and the database. Dialogs opened by awaited actions
 * are answered by a 100 ms WinForms timer or by TheWindow.Answer. pricedStands builds the stands
 * whose figures the footers and Home rows are checked against.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Db_Two2;
using DbAccess;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>The main window as the start builds it behind the licence gate.</summary>
    [Collection("Connectors")]
    public class MainWindowTests
    {
        [Fact]
        public async Task TheWindowLoadsTheLastProjectAndItsStandPages()
        {
            // Seeds a single stand, S1 in tract T1, into project p through the program's own CRUD
            // layer, so the load below returns 1.
            TheWindow.NewDatabases((db, p) => new BllCrud.Crudder().CreateNewStand(db, p.Id, "1N", "2W", "3", "T1", "S1", 40, "OR", "LANE", true));

            using (var form = new MainForm(new AppGlobals()))
            {
                Assert.False(form.HasExpired);
                form.Show();
                Assert.Equal(1, await form._saCtrl.loader.loadStartupProject("P1"));
                var stands = (System.Collections.IList)form._saView.binding.DataSource;
                Assert.Equal("S1", ((DTOs.ReadStandView)stands[0]).StandName);

                // After the switch the title names the screen, and the page holds the only stand,
                // Id 1, with S1 in tbStand.
                form.SwitchScreen(WhichScreen.StandMaster);
                Assert.Contains("Current Project: P1;  Current Screen: Stand Master", form.Text);
                Assert.Equal(1, form._saMgrs.stand._Id);
                Assert.Equal("S1", form.Controls.Find("tbStand", true).Single().Text);

                // Deleting every project is refused and asked again; the user then cancels.
                var said = 0;
                var answer = new Timer { Interval = 100 };
                answer.Tick += (o, e) =>
                {
                    // OpenForms is copied with ToList because closing a form removes it from the
                    // collection, which would break the enumeration.
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are matched by type name; each one counts as a refusal and
                        // is closed so the awaited delete can go on.
                        if (f.GetType().Name == "MessageBoxForm") { said++; f.Close(); }
                        else if (f is UiForms.frmListMultiSelector pick)
                        {
                            var list = pick.Controls.OfType<CheckedListBox>().Single();
                            // The picker comes up twice. Before any refusal, the first and only
                            // project is checked and OK is pressed, which the program refuses;
                            // after the refusal the picker is cancelled.
                            if (said == 0) { list.SetItemChecked(0, true); pick.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick(); }
                            else ((Button)pick.CancelButton).PerformClick();
                        }
                    }
                };
                answer.Start();
                // DeleteProjects returns true even though the user ended by cancelling; the
                // database still holds P1 alone.
                Assert.True(await form._crud.DeleteProjects());
                answer.Dispose();
                Assert.Equal(1, said);
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    Assert.Equal("P1", dbh._One8Handler.DataProjects.GetAll().Single().ProjectName);
            }
        }

        // DF (Doyle, Smalian, bark 0.9), saw logs $500 an MBF; the stands given, each one 1/10-acre
        // plot with a 20 inch tree of three 16 foot logs.
        static System.Action<ObneBex.One8Handler, DataProjectMain> pricedStands(params (string name, string tract, int acres)[] stands) => (db, p) =>
            {
                // The one species record df is shared by the trees of every stand built here.
                var df = TheWindow.PriceDf(db, p);
                foreach (var (name, tract, acres) in stands)
                {
                    var stand = new DataStandMain { StandName = name, TractName = tract, GrossGeographicAcres = acres, NetGeographicAcres = acres, LegalAcres = acres };
                    p.DataStandMains.Add(stand);
                    // Each stand gets one fixed-area plot factor of 0.1 acre, so its single tree,
                    // counted once, stands for 10 trees an acre.
                    var pf = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMain = stand };
                    var tree = new DataTreeMain { ClassesTreeSpecy = df, TreeNumber = 1, SpcsAbrv = "DF", PlotFactorInput = "F", DataStandPlotFactor = pf, TreeCount = 1,
                        Dbh = 20, FormFactor = 80, FormPoint = 16, BoleHeight = 48, TopDiameterFractionCode = "F", TreeType = "D" };
                    // Three 16 foot segments make up the 48 foot bole height.
                    for (byte n = 1; n <= 3; n++)
                        tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = n, Length = 16, SortCode = "1", GradeCode = "2", BdFtDD = 0, CuFtDD = 0 });
                    var plot = new DataPlotMain { PlotNumber = "1" };
                    plot.DataTreeMains.Add(tree);
                    stand.DataPlotMains.Add(plot);
                }
                // One Save at the end writes all the stands together.
                db.Save();
            };

        [Fact]
        public async Task HomeShowsTheTractAndTotalFootersOfTheRowsLeftByAFilter()
        {
            TheWindow.NewDatabases(pricedStands(("S1", "T1", 10), ("S2", "T1", 25), ("S3", "T2", 40)));
            using (var form = new MainForm(new AppGlobals()))
            {
                form.Show();
                Assert.Equal(3, await form._saCtrl.loader.loadStartupProject("P1"));
                // A footer line per tract, then the total line: their acres and MBF at 1370 board feet an acre.
                var footer = TheWindow.Find<DevExpress.XtraGrid.GridControl>(form, "gcStands").Controls.OfType<Label>().Single();
                // Each footer line is split into its fields, which are separated by four spaces,
                // and only the tract, acres and MBF fields are kept. The total line has no
                // TractGroup field, so it shows acres and MBF only.
                string footers() => string.Join("; ", footer.Text.Split('\n').Select(l => string.Join(" ", l.Trim().Split(new[] { "    " }, System.StringSplitOptions.None)
                    .Where(x => x.StartsWith("TractGroup") || x.StartsWith("Acres") || x.StartsWith("Metrics.TotalMbf")))));
                // At 1.37 MBF an acre, T1 is S1's 10 acres plus S2's 25: 35 acres and 47.95 MBF.
                // T2 is 40 acres and 54.8 MBF, and the total is 75 acres and 102.75 MBF.
                Assert.Equal("TractGroup: T1 Acres: 35.00 Metrics.TotalMbf: 47.95; TractGroup: T2 Acres: 40.00 Metrics.TotalMbf: 54.8; Acres: 75.00 Metrics.TotalMbf: 102.75", footers());

                // The filter leaves S1 and S3; the footers follow.
                using (TheWindow.Answer(f =>
                {
                    // The filter dialog's grid takes a row of field, operator and value; StandName
                    // <> S2 drops S2 only.
                    TheWindow.All(f).OfType<DataGridView>().Single().Rows.Add("StandName", "<>", "S2");
                    ((Button)f.AcceptButton).PerformClick();
                }))
                {
                    TheWindow.Click(form, "barBtnFilter");
                }
                // Once a filter is applied, the filter button's caption turns to Clear Filter.
                Assert.Equal("Clear Filter", TheWindow.Item(form, "barBtnFilter").Caption);
                // Without S2, T1 is S1's 10 acres and 13.7 MBF, T2 is unchanged, and the total is
                // 50 acres and 68.5 MBF.
                Assert.Equal("TractGroup: T1 Acres: 10.00 Metrics.TotalMbf: 13.7; TractGroup: T2 Acres: 40.00 Metrics.TotalMbf: 54.8; Acres: 50.00 Metrics.TotalMbf: 68.5", footers());
            }
        }

        [Fact]
        public async Task APricedProjectOpensAndSelectAllOffersBothStandsForDeletion()
        {
            TheWindow.NewDatabases(pricedStands(("S1", "T1", 10), ("S2", "T1", 20)));

            using (var form = new MainForm(new AppGlobals()))
            {
                Assert.False(form.HasExpired);
                form.Show();
                // The project opens, its logs priced: Doyle 100 + 36 + 1 board feet a tree, 10 trees
                // an acre, 13.7 MBF at $500 on the current stand's 10 acres.
                Assert.Equal(2, await form._saCtrl.loader.loadStartupProject("P1"));
                // Home shows both stands computed: 1370 an acre, 13.7 MBF on 10 acres and 27.4 on 20.
                string home() => string.Join("; ", ((System.Collections.Generic.List<DTOs.ReadStandView>)form._saView.binding.DataSource)
                    .OrderBy(x => x.StandName).Select(x => $"{x.StandName} {x.Metrics?.StandTpa} {x.Metrics?.BdFtPa} {x.Metrics?.TotalMbf}"));
                // Both stands hold the same tree, so their trees and board feet an acre match and
                // only the MBF follows the acres.
                Assert.Equal("S1 10 1370 13.7; S2 10 1370 27.4", home());
                // The tract footers' figures come with the load: the tract's 41.1 MBF.
                float? footer() => form._saCtrl.summarize.TractSummaries?.outer_sumry?.Metrics?.TotalMbf;
                // 41.1 is S1's 13.7 plus S2's 27.4, both stands lying in T1.
                Assert.Equal(41.1f, footer() ?? 0, 3);
                var s1 = form._saMgrs.stand.GetCompute(form.getDb());
                Assert.Equal(1370f, s1.StandMetrics.BdFtPa);
                // The revenue of S1's trees is 13.7 MBF at $500, that is 6850.
                Assert.Equal(6850.0, s1.ComputedTrees.Sum(t => t.Results.Revenues.Total), 1);
                // The tree of S1 now counts twice; Recompute shows the doubled stand.
                var tree = form.getDb()._One8Handler.Trees.GetAll().OrderBy(x => x.Id).First();
                tree.TreeCount = 2;
                form.getDb()._One8Handler.Save();
                // forceRecomputeAndRefresh returns a task that TheWindow.Until waits on before
                // Home and the footer are read.
                var recompute = form._saCtrl.sync.forceRecomputeAndRefresh();
                await TheWindow.Until(() => recompute.IsCompleted);
                Assert.Equal("S1 20 2740 27.4; S2 10 1370 27.4", home());
                // The tract total is now 27.4 plus 27.4, or 54.8 MBF.
                Assert.Equal(54.8f, footer() ?? 0, 3);

                // Select All selects both rows, and Delete Stands offers both; the user cancels.
                form._saView.view.selectAll();
                var offered = "";
                var answer = new Timer { Interval = 100 };
                answer.Tick += (o, e) =>
                {
                    // The offered names are sorted, so the check does not depend on the order of
                    // the selected rows. Cancel leaves both stands in place, as the count of 2
                    // confirms.
                    foreach (var pick in Application.OpenForms.OfType<UiForms.frmListOkCancel>().ToList())
                    {
                        offered = string.Join(", ", pick.Controls.OfType<ListBox>().Single().Items.Cast<IdName>().Select(x => x.Name).OrderBy(x => x));
                        ((Button)pick.CancelButton).PerformClick();
                    }
                };
                answer.Start();
                Assert.True(await form._crud.DeleteStands());
                answer.Dispose();
                Assert.Equal("S1, S2", offered);
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    Assert.Equal(2, dbh._One8Handler.Stands.ReadAll().Count());
            }
        }
    }
}
