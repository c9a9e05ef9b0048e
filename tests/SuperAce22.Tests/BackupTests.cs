/*
 * Tests of manual backup and restore, run from the main window's menu. The answer helper starts
 * two dialog answerers, one filling in the file selector and one recording each question and
 * pressing Yes or OK. stands() counts rows straight from the SQLite file, apart from anything the
 * window shows. The first test backs up, deletes a stand, restores and checks that the stand is
 * back. The second keeps a manual backup in the automatic backups folder, checks that the Auto
 * Restore list still shows only the automatic ones, and then starts a second window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DbAccess;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>Manual backup and restore from the main window's menu.</summary>
    [Collection("Connectors")]
    public class BackupTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder under the
        /// temp path.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        // The file dialog gets the folder (by default _dir) and name; a question gets Yes and is
        // kept. Each has a timer of its own, as the dialog's OK asks its question while its timer
        // is busy.
        IEnumerable<IDisposable> answer(string name, List<string> said, string folder = null)
        {
            // As an iterator this starts no answerer until it is enumerated, so callers call
            // ToList to start both answerers before the click.
            yield return TheWindow.Answer(f =>
            {
                // Other forms are left to the question answerer.
                if (!(f is UiForms.frmBasicFileSelector pick)) return;
                // The first text box takes the folder and the second the file name, in the
                // dialog's control order.
                var boxes = pick.Controls.OfType<TextBox>().ToList();
                boxes[0].Text = folder ?? _dir;
                boxes[1].Text = name;
                ((Button)pick.AcceptButton).PerformClick();
            });
            yield return TheWindow.Answer(f =>
            {
                if (!(TheWindow.Said(f) is string s)) return;
                said.Add(s);
                // The ampersand is removed because an access-key mnemonic such as &Yes would not
                // match the plain text.
                TheWindow.All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes" || b.Text == "OK").PerformClick();
            });
        }

        /// <summary>
        /// SQLite returns count(*) as a 64-bit integer, hence the cast to long.
        /// </summary>
        static long stands() => (long)TheWindow.Sql(DbConfigure.SqliteFilename, "select count(*) from DataStandMain");

        [Fact]
        public async Task ABackupIsMadeAndRestoredOverLaterChanges()
        {
            Directory.CreateDirectory(_dir);
            var said = new List<string>();
            using (var form = await TheWindow.Open())
            {
                // The timers are disposed once Click returns, after both dialogs have been
                // answered.
                var timers = answer("mine", said).ToList();
                TheWindow.Click(form, "barBtnBackup");
                timers.ForEach(t => t.Dispose());
                Assert.True(File.Exists(Path.Combine(_dir, "mine.bak")));
                // A backup named mine also writes mine-Growth.bak beside mine.bak.
                Assert.True(File.Exists(Path.Combine(_dir, "mine-Growth.bak")));

                // This change is made outside the window, so the stand count drops from 2 to 1 and
                // the restore has to undo it.
                TheWindow.Sql(DbConfigure.SqliteFilename, "delete from DataStandMain where StandName = 'S2'");
                Assert.Equal(1, stands());
                // Picking the existing mine.bak makes the selector ask whether to overwrite it;
                // the said assertion below expects exactly that one question.
                timers = answer("mine.bak", said).ToList();
                TheWindow.Click(form, "barBtnManualRestore");
                // The restore reloads the stands after Click returns, so the answerers stay alive
                // until the binding shows 2 stands again; the null check covers the moment when no
                // data source is set.
                await TheWindow.Until(() => ((System.Collections.IList)form._saView.binding.DataSource)?.Count == 2);
                timers.ForEach(t => t.Dispose());
                Assert.Equal(new[] { Path.Combine(_dir, "mine.bak") + " exists. Overwrite?" }, said);
                Assert.Equal(2, stands());
                Assert.Equal(2, ((System.Collections.IList)form._saView.binding.DataSource).Count);
            }
            Directory.Delete(_dir, true);
        }

        /// <summary>The lines of the Auto Restore list, which is then cancelled.</summary>
        static List<string> autoRestoreList(MainForm form)
        {
            var listed = new List<string>();
            using (TheWindow.Answer(f =>
            {
                if (!(f is UiForms.frmListSelectCancel pick)) return;
                // Each list item is an IdName, and only its Name is kept; Cancel then closes the
                // list without restoring anything.
                listed.AddRange(pick.Controls.OfType<ListBox>().Single().Items.Cast<IdName>().Select(i => i.Name));
                ((Button)pick.CancelButton).PerformClick();
            }))
                TheWindow.Click(form, "barBtnAutoRestore");
            return listed;
        }

        [Fact]
        public async Task AManualBackupInTheBackupsFolderLeavesTheAutoBackupsListedAndTheNextStartWorking()
        {
            // The automatic backups' folder, beside the program; the start takes its backup there.
            var backups = Path.Combine(Path.GetDirectoryName(typeof(BackupTests).Assembly.Location), "Backups");
            // The relative setting must name the same folder as backups; deleting that folder
            // first makes the start's backup the only automatic one.
            Properties.Settings.Default.DefaultBackupsFolder = "Backups";
            if (Directory.Exists(backups)) Directory.Delete(backups, true);
            // The Growth companion matches the pattern too, so it is dropped; sorting by name
            // gives a fixed order.
            static string[] autos(string dir) => Directory.GetFiles(dir, "SuperAceMain-*.bak").Select(Path.GetFileName)
                .Where(n => n != "SuperAceMain-Growth.bak").OrderBy(n => n).ToArray();
            // The times use the list's own format, so a listed line and a file's time compare as
            // equal strings.
            string[] times(string dir) => autos(dir).Select(n => File.GetLastWriteTime(Path.Combine(dir, n)).ToString("MM/dd/yyyy HH:mm:ss")).ToArray();

            var said = new List<string>();
            using (var form = await TheWindow.Open())
            {
                // The window's start made exactly one automatic backup, SuperAceMain-0.bak.
                Assert.Equal(new[] { "SuperAceMain-0.bak" }, autos(backups));
                // The backup's own default name, saved into the Backups folder.
                var timers = answer("SuperAceMain.bak", said, backups).ToList();
                TheWindow.Click(form, "barBtnBackup");
                timers.ForEach(t => t.Dispose());
                Assert.True(File.Exists(Path.Combine(backups, "SuperAceMain.bak")));
                Assert.True(File.Exists(Path.Combine(backups, "SuperAceMain-Growth.bak")));

                // SuperAceMain.bak has no dash, so it does not match the automatic pattern and
                // stays out of the list.
                Assert.Equal(times(backups), autoRestoreList(form));
            }
            // The next start runs, taking its backup when the database changed, and lists the
            // automatic backups alone; the manual one stays.
            using (var form = new MainForm(new AppGlobals()))
            {
                // This window is built directly, without TheWindow.Open, to check that a second
                // start does not end up expired.
                Assert.False(form.HasExpired);
                Assert.Contains("SuperAceMain-0.bak", autos(backups));
                // Here the list comes out newest first, so it is compared with the times in
                // descending order.
                Assert.Equal(times(backups).OrderByDescending(t => t), autoRestoreList(form));
                Assert.True(File.Exists(Path.Combine(backups, "SuperAceMain.bak")));
                Assert.True(File.Exists(Path.Combine(backups, "SuperAceMain-Growth.bak")));
            }
            // No question was asked in either run, because the manual backup's name did not exist
            // yet.
            Assert.Empty(said);
        }
    }
}
