using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DbAccess;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>Manual backup and restore from the main window's menu.</summary>
    [Collection("Connectors")]
    public class BackupTests
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        // The file dialog gets the folder and name; a question gets Yes and is kept. Each has a
        // timer of its own, as the dialog's OK asks its question while its timer is busy.
        IEnumerable<IDisposable> answer(string name, List<string> said)
        {
            yield return TheWindow.Answer(f =>
            {
                if (!(f is UiForms.frmBasicFileSelector pick)) return;
                var boxes = pick.Controls.OfType<TextBox>().ToList();
                boxes[0].Text = _dir;
                boxes[1].Text = name;
                ((Button)pick.AcceptButton).PerformClick();
            });
            yield return TheWindow.Answer(f =>
            {
                if (!(TheWindow.Said(f) is string s)) return;
                said.Add(s);
                TheWindow.All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes" || b.Text == "OK").PerformClick();
            });
        }

        static long stands() => (long)TheWindow.Sql(DbConfigure.SqliteFilename, "select count(*) from DataStandMain");

        [Fact]
        public async Task ABackupIsMadeAndRestoredOverLaterChanges()
        {
            Directory.CreateDirectory(_dir);
            var said = new List<string>();
            using (var form = await TheWindow.Open())
            {
                var timers = answer("mine", said).ToList();
                TheWindow.Click(form, "barBtnBackup");
                timers.ForEach(t => t.Dispose());
                Assert.True(File.Exists(Path.Combine(_dir, "mine.bak")));
                Assert.True(File.Exists(Path.Combine(_dir, "mine-Growth.bak")));

                TheWindow.Sql(DbConfigure.SqliteFilename, "delete from DataStandMain where StandName = 'S2'");
                Assert.Equal(1, stands());
                timers = answer("mine.bak", said).ToList();
                TheWindow.Click(form, "barBtnManualRestore");
                await TheWindow.Until(() => ((System.Collections.IList)form._saView.binding.DataSource)?.Count == 2);
                timers.ForEach(t => t.Dispose());
                Assert.Equal(new[] { Path.Combine(_dir, "mine.bak") + " exists. Overwrite?" }, said);
                Assert.Equal(2, stands());
                Assert.Equal(2, ((System.Collections.IList)form._saView.binding.DataSource).Count);
            }
            Directory.Delete(_dir, true);
        }
    }
}
