/*
 * Drives the main window as a user would and then checks what reached the database. Each test
 * opens the window through TheWindow and switches to the stand master or tree input screen. It
 * types into text editors by focusing their inner control, then clicks toolbar buttons or calls
 * the save path directly. Each test reads the stand back through a fresh DbHandler to compare the
 * saved tract with what the form shows. Being in the Connectors collection, these tests never run
 * in parallel with the other tests that set the global connectors.
 */
using System.Linq;
using System.Threading.Tasks;
using Common;
using DbAccess;
using DevExpress.XtraEditors;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>Moving between stands and saving the current edits, from the main window.</summary>
    [Collection("Connectors")]
    public class NavigationTests
    {
        // As the user does it: into the box, type, and on to the next box.
        static void type(MainForm form, string box, string text, string next)
        {
            // Focus goes into the editor before the text changes and leaves for the next box
            // afterwards, so the change ends the way a user's tab would end it rather than staying
            // pending in the editor.
            TheWindow.Find<TextEdit>(form, box).Controls[0].Focus();
            TheWindow.Find<TextEdit>(form, box).Text = text;
            TheWindow.Find<TextEdit>(form, next).Controls[0].Focus();
        }

        /// <summary>
        /// A new DbHandler is opened for each call, so the tract read is the one saved to the
        /// SuperAce22 database, not the one the form holds in memory.
        /// </summary>
        string tract(int id) { using (var dbh = new DbHandler(WhichDb.SuperAce22)) return dbh._One8Handler.Stands.GetOne(id).TractName; }

        [Fact]
        public async Task MovesSaveTheEditAndStepBetweenStands()
        {
            using (var form = await TheWindow.Open())
            {
                // The stand master opens on the first stand, S1.
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                var stand = TheWindow.Find<TextEdit>(form, "tbStand");
                Assert.Equal("S1", stand.Text);
                // T9 is typed as stand 1's tract and left unsaved; only the move to the next stand
                // is there to save it.
                type(form, "tbTract", "T9", "tbStand");
                TheWindow.Click(form, "barBtnMoveNext");
                // The move completes asynchronously, so the test waits for the stand box to show
                // S2 before asserting.
                await TheWindow.Until(() => stand.Text == "S2");
                Assert.Equal("S2", stand.Text);
                // Stand 1's tract is T9 in the database, so the move saved the pending edit before
                // stepping.
                Assert.Equal("T9", tract(1));
                TheWindow.Click(form, "barBtnMoveFirst");
                await TheWindow.Until(() => stand.Text == "S1");
                // Back on S1, the tract box shows the saved T9.
                Assert.Equal("T9", TheWindow.Find<TextEdit>(form, "tbTract").Text);
                TheWindow.Click(form, "barBtnMoveLast");
                await TheWindow.Until(() => stand.Text == "S2");
                // With two stands, Last lands on S2, whose id in the stand manager is 2.
                Assert.Equal(2, form._saMgrs.stand._Id);
            }
        }

        [Fact]
        public async Task OnePlotAtATimeFirstAndLastOnAStandWithNoTreesDoNotMove()
        {
            // The one-plot-at-a-time setting is switched on before the window opens.
            using (var form = await TheWindow.Open(settings: () => Properties.Settings.Default.OnePlotAtTime = true))
            {
                form.SwitchScreen(WhichScreen.TreeInput);
                // The stand and tree binding sources are non-public instance fields of MainForm,
                // so they are read by reflection.
                System.Windows.Forms.BindingSource binding(string name) => (System.Windows.Forms.BindingSource)typeof(MainForm)
                    .GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                // No tree gives no plot to move to, so neither move happens.
                Assert.False(await form._saCtrl.sync.move(int.MinValue, binding("bindingStands"), binding("bindingTrees")));
                // Both moves return false.
                Assert.False(await form._saCtrl.sync.move(int.MaxValue, binding("bindingStands"), binding("bindingTrees")));
                // The stand is still id 1 after both refused moves.
                Assert.Equal(1, form._saMgrs.stand._Id);
            }
        }

        [Fact]
        public async Task SaveAndRecomputeWritesTheEditedStandAndItsHomeRow()
        {
            using (var form = await TheWindow.Open())
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                type(form, "tbTract", "T9", "tbStand");
                // ValidateSaveRecalc returns true once the edit is validated, saved and
                // recomputed.
                Assert.True(await form.ValidateSaveRecalc());
                Assert.Equal("T9", tract(1));
                // The Home view's binding holds ReadStandView rows. Stand 1's row must also carry
                // T9, so the view was refreshed as well as the database.
                var row = ((System.Collections.IList)form._saView.binding.DataSource).Cast<DTOs.ReadStandView>().Single(v => v.Id == 1);
                Assert.Equal("T9", row.TractName);
            }
        }
    }
}
