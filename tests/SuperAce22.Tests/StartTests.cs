/*
 * Tests the program's start on SQLite databases made anew for each test: taking a backup,
 * restoring one, failing an upgrade and checking the licence. The constructor deletes the test
 * database files and reloads the configuration, which creates them again from their schemas. The
 * answering helper stands in for a user. While a step runs, it closes each message box and accepts
 * each list dialog, and it collects their texts so the test can assert on what was shown.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Db_Two2;
using DbAccess;
using Licensing;
using QlmLicenseLib;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another; these tests share the working
    /// directory, fixed file names and static database configuration, so they must not overlap.
    /// </summary>
    [Collection("Connectors")]
    public class StartTests
    {
        public StartTests()
        {
            // Relative database file names, and the Backups folder below, resolve against the test
            // assembly's folder.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(StartTests).Assembly.Location));
            foreach (var f in new[] { "TestMain.db", "TestGrowth.db", "landadex/TestSaToLandadex.db", "landadex/TestLandadexToSa.db" }) File.Delete(f);
            // The setting is cleared before the configuration is loaded, so the loaded
            // configuration already sees the cleared value.
            ManageSettings.UpdateSetting("SuperAceDb", "");
            MainForm.LoadConfiguration();
            DbConfigure.InitDbConfiguration("");
        }

        /// <summary>
        /// Runs the step with someone at the screen: each message box is read and closed, and each
        /// list to pick from has its lines read and its first line taken.
        /// </summary>
        static List<string> answering(System.Action step)
        {
            var told = new List<string>();
            // This is a WinForms timer, so it ticks on this thread only while messages are pumped,
            // such as inside a modal dialog that the step opens.
            using (var answer = new Timer { Interval = 100 })
            {
                answer.Tick += (s, e) =>
                {
                    // The list of open forms is copied first because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The message box's text is kept in a private field and read by
                        // reflection, and the form is matched by its type name.
                        if (f.GetType().Name == "MessageBoxForm") { told.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)); f.Close(); }
                        else if (f is UiForms.frmListSelectCancel pick) { told.AddRange(pick.Controls.OfType<ListBox>().Single().Items.Cast<IdName>().Select(i => i.Name)); ((Button)pick.AcceptButton).PerformClick(); }
                    }
                };
                // The timer is started before the step because the step blocks until its dialog is
                // answered.
                answer.Start();
                step();
            }
            return told;
        }

        [Fact]
        public void AnUnchangedStartTakesNoNewBackupAndTheRestoreBringsTheStandsBack()
        {
            Properties.Settings.Default.DefaultBackupsFolder = "Backups";
            if (Directory.Exists("Backups")) Directory.Delete("Backups", true);
            DataProjectMain p;
            // The database is seeded with project P1 and one stand, S1, before any start.
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
            {
                // The new database's first project, renamed.
                p = dbh._One8Handler.DataProjects.GetAll().Single();
                p.ProjectName = "P1";
                dbh._One8Handler.Save();
                new BllCrud.Crudder().CreateNewStand(dbh._One8Handler, p.Id, "1N", "2W", "3", "T1", "S1");
            }

            // The first start takes a backup of the seeded database.
            new MainForm(new AppGlobals()).Dispose();
            using (var form = new MainForm(new AppGlobals()))
            {
                Assert.False(form.HasExpired);
                // The second start sees an unchanged database, so the folder still holds exactly
                // one main backup.
                Assert.Single(Directory.GetFiles("Backups", "SuperAceMain*.bak"));

                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    new BllCrud.Crudder().CreateNewStand(dbh._One8Handler, p.Id, "1N", "2W", "3", "T1", "S2");
                // The auto restore item is private and is clicked through reflection, and
                // answering takes the first backup offered.
                var listed = answering(() => ((DevExpress.XtraBars.BarItem)typeof(MainForm).GetField("barBtnAutoRestore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick());
                // The offered entry is the backup file's last write time, formatted as
                // month/day/year and 24-hour time.
                Assert.Equal(File.GetLastWriteTime("Backups/SuperAceMain-0.bak").ToString("MM/dd/yyyy HH:mm:ss"), listed.Single());
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    Assert.Equal(new[] { "S1" }, dbh._One8Handler.Stands.GetAll().Select(s => s.StandName));
            }
        }

        [Fact]
        public void AnUpgradeThatFailsShowsItsMessageAndEndsTheStart()
        {
            // Two cases: an older version whose upgrade fails, and a version that cannot be read,
            // which the start reports as a corrupted database.
            foreach (var (version, message) in new[] { ("4.5.0.0", "Could not upgrade application database.\nPlease contact NORLETEC Support"), ("abc", "Corrupted database. Please contact the Solritix Support team. Version abc") })
            {
                using (var c = new SQLiteConnection($"Data Source={DbConfigure.SqliteFilename}"))
                {
                    c.Open();
                    new SQLiteCommand($"UPDATE Version SET Version = '{version}'", c).ExecuteNonQuery();
                    // Without the line item the new database holds, 4.6 looks for its script.
                    new SQLiteCommand("DELETE FROM StaticsLineItem WHERE Description = 'OTHER - Road'", c).ExecuteNonQuery();
                }
                MainForm form = null;
                // The constructor runs the start and shows the message, so the form is assigned
                // inside the step.
                var told = answering(() => form = new MainForm(new AppGlobals()));
                // HasExpired being true shows that the start was ended.
                Assert.True(form.HasExpired);
                Assert.StartsWith(message, told.Single());
                form.Dispose();
            }
        }

        [Fact]
        public void AnUnlicensedStartIsRefusedWithTheServersMessage()
        {
            var told = new List<string>();
            var globals = new AppGlobals();
            var lm = new LicensingModel();
            var lic = new QlmLicense();

            // The key is supplied by the lambda and messages go into told, so no dialog is shown;
            // the server refuses this key.
            Assert.False(MainForm.CheckLicence(lm, lic, () => "ABCD-1234", told.Add, globals));
            Assert.Equal(new[] { QlmLicense.RefusedMessage }, told);
            Assert.False(lm.WasActivated(lic));
            Assert.False(globals.HasLicenseForGrowth);
        }

        [Fact]
        public void AnEmptyKeyEndsTheStartWithoutTryingActivation()
        {
            var told = new List<string>();
            // With a blank key the check returns false and shows no message.
            Assert.False(MainForm.CheckLicence(new LicensingModel(), new QlmLicense(), () => "", told.Add, new AppGlobals()));
            Assert.Empty(told);
        }
    }
}
