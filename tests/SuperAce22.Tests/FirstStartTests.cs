/*
 * Drives a first start against new databases. The leftover database files are deleted and the
 * database setting is cleared. The main window is then shown and loads its startup project, a
 * stand is added through the Add Stand dialog, and Stand Maintain is asked to copy to a new
 * project under the existing name. Dialogs are answered from callbacks that run while the awaited
 * menu actions are still open, and each stage is checked by reading the databases through new
 * DbHandler instances.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DbAccess;
using DevExpress.XtraEditors;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>A first start on a new database, behind the licence gate.</summary>
    [Collection("Connectors")]
    public class FirstStartTests
    {
        [Fact]
        public async Task ANewDatabaseOpensItsProjectAndTakesAStandInASeededCounty()
        {
            // The database file names are relative, so the working directory is set to the test
            // assembly's folder before they are deleted.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(FirstStartTests).Assembly.Location));
            foreach (var f in new[] { "TestMain.db", "TestGrowth.db", "landadex/TestSaToLandadex.db", "landadex/TestLandadexToSa.db" }) File.Delete(f);
            ManageSettings.UpdateSetting("SuperAceDb", "");

            using (var form = new MainForm(new AppGlobals()))
            {
                form.Show();
                // The load is awaited so that the title shows the loaded project when it is
                // checked.
                await form._saCtrl.loader.loadStartupProject();
                Assert.Contains("Current Project: DEFAULT PROJECT", form.Text);

                // Add Stand: the user names the stand and picks Oregon, then Lane County, from the lists.
                var answer = new Timer { Interval = 100 };
                // A WinForms timer ticks on the UI thread, so while triggerForm is awaited it can
                // look for the modal Add Stand dialog every 100 ms. It stops at the first tick
                // that finds the dialog, so the dialog is filled only once.
                answer.Tick += (o, e) =>
                {
                    var dlg = Application.OpenForms.OfType<IxteTro.StandAddForm>().FirstOrDefault();
                    if (dlg == null) return;
                    answer.Stop();
                    // ComboBoxEdit derives from TextEdit, so this list holds the state and county
                    // combos too. The indices 0, 1, 5, 6 and 7 follow the dialog's control order.
                    var eds = dlg.Controls.OfType<TextEdit>().ToList();
                    eds[0].Text = "S1";
                    eds[1].Text = "T1";
                    eds[5].Text = "40";
                    var state = (ComboBoxEdit)eds[6];
                    var county = (ComboBoxEdit)eds[7];
                    state.SelectedIndex = state.Properties.Items.IndexOf("OR");
                    county.SelectedIndex = county.Properties.Items.IndexOf("LANE COUNTY");
                    dlg.Controls.OfType<SimpleButton>().Single(b => b.Text == "Save").PerformClick();
                };
                answer.Start();
                // _forms is a private MainForm field read by reflection; if the field is renamed,
                // GetField returns null and this line throws.
                var forms = (nvForms)typeof(MainForm).GetField("_forms", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                await forms.triggerForm(CrudForms.AddStand);
                answer.Dispose();

                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                {
                    var stand = dbh._One8Handler.Stands.GetAll().Single();
                    Assert.Equal(("S1", "OR", "LANE COUNTY"), (stand.StandName, stand.State, stand.County));
                    Assert.Equal("DEFAULT PROJECT", dbh._One8Handler.DataProjects.GetOne(stand.DataProjectMainId).ProjectName);
                }

                // Stand Maintain's Copy To New Project refuses the first project's name, as typed.
                var said = new System.Collections.Generic.List<string>();
                bool clicked = false, typed = false;
                // The callback sees each form that comes up. Message texts are collected and
                // closed, and the input box gets the name in a different case from DEFAULT
                // PROJECT. The maintain form is clicked once into New Project and cancelled once
                // the name was typed, which lets triggerFormMulti finish.
                using (TheWindow.Answer(f =>
                {
                    if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); }
                    else if (f is UiForms.frmBasicInput input) { typed = true; input.Controls.OfType<TextBox>().Single().Text = "Default Project"; ((Button)input.AcceptButton).PerformClick(); }
                    else if (!(f is IxteTro.StandMaintainForm sm)) return;
                    // Clicked off the answering tick, so that the dialogs it opens are answered too.
                    else if (!clicked) { clicked = true; sm.BeginInvoke((Action)TheWindow.Find<Button>(sm, "btnNewProject").PerformClick); }
                    else if (typed) TheWindow.Find<Button>(sm, "btnCancel").PerformClick();
                }))
                    await forms.triggerFormMulti(CrudForms.StandMaintain);
                // Exactly one refusal was shown, so the name check takes Default Project and
                // DEFAULT PROJECT as the same name, and the project count stays at one.
                Assert.Equal(new[] { "Name exists. Please enter unique project name." }, said);
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    Assert.Equal(1, dbh._One8Handler.DataProjects.GetAll().Count());
            }
        }
    }
}
