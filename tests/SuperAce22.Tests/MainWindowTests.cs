using System.IO;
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
        public MainWindowTests()
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(MainWindowTests).Assembly.Location));
        }

        [Fact]
        public async Task TheWindowLoadsTheLastProjectAndItsStandPages()
        {
            foreach (var f in new[] { "TestMain.db", "TestGrowth.db", "landadex/TestSaToLandadex.db", "landadex/TestLandadexToSa.db" }) File.Delete(f);
            ManageSettings.UpdateSetting("SuperAceDb", "");
            MainForm.LoadConfiguration();
            DbConfigure.InitDbConfiguration("");
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
            {
                var db = dbh._One8Handler;
                // The new database's first project, renamed.
                var p = db.DataProjects.GetAll().Single();
                p.ProjectName = "P1";
                db.Save();
                new BllCrud.Crudder().CreateNewStand(db, p.Id, "1N", "2W", "3", "T1", "S1", 40, "OR", "LANE", true);
            }

            using (var form = new MainForm(new AppGlobals()))
            {
                Assert.False(form.HasExpired);
                form.Show();
                Assert.Equal(1, await form._saCtrl.loader.loadStartupProject("P1"));
                var stands = (System.Collections.IList)form._saView.binding.DataSource;
                Assert.Equal("S1", ((DTOs.ReadStandView)stands[0]).StandName);

                form.SwitchScreen(WhichScreen.StandMaster);
                Assert.Contains("Current Project: P1;  Current Screen: Stand Master", form.Text);
                Assert.Equal(1, form._saMgrs.stand._Id);
                Assert.Equal("S1", form.Controls.Find("tbStand", true).Single().Text);

                // Deleting every project is refused and asked again; the user then cancels.
                var said = 0;
                var answer = new Timer { Interval = 100 };
                answer.Tick += (o, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name == "MessageBoxForm") { said++; f.Close(); }
                        else if (f is UiForms.frmListMultiSelector pick)
                        {
                            var list = pick.Controls.OfType<CheckedListBox>().Single();
                            if (said == 0) { list.SetItemChecked(0, true); pick.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick(); }
                            else ((Button)pick.CancelButton).PerformClick();
                        }
                    }
                };
                answer.Start();
                Assert.True(await form._crud.DeleteProjects());
                answer.Dispose();
                Assert.Equal(1, said);
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    Assert.Equal("P1", dbh._One8Handler.DataProjects.GetAll().Single().ProjectName);
            }
        }
    }
}
