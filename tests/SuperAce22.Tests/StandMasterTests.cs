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
        static object growth(string sql) => TheWindow.Sql(DbConfigure.GrowthFilename, sql);

        [Fact]
        public async Task LandadexVariantAndLocationAreKeptForTheStand()
        {
            using (var form = await TheWindow.Open())
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                var variant = TheWindow.Find<ComboBox>(form, "cbLandadexVariant");
                var location = TheWindow.Find<ComboBox>(form, "cbLandadexLocation");
                variant.SelectedIndex = variant.Items.IndexOf("WC");
                location.Focus();
                location.Text = "12";
                TheWindow.Find<TextEdit>(form, "tbStand").Controls[0].Focus();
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
                Assert.Equal("S1", stand.Text);
                using (TheWindow.Answer(f =>
                {
                    if (!(f is IxteTro.StandAddForm add) || add.Tag != null) return;
                    add.Tag = "done";
                    var eds = add.Controls.OfType<TextEdit>().ToList();
                    eds[0].Text = "S3";
                    eds[1].Text = "T2";
                    eds[5].Text = "60";
                    var state = (ComboBoxEdit)eds[6];
                    state.SelectedIndex = state.Properties.Items.IndexOf("OR");
                    var county = (ComboBoxEdit)eds[7];
                    county.SelectedIndex = county.Properties.Items.Cast<object>().ToList().FindIndex(x => string.Equals($"{x}", "Linn County", StringComparison.OrdinalIgnoreCase));
                    add.Controls.OfType<SimpleButton>().Single(b => b.Text == "Save").PerformClick();
                }))
                {
                    var forms = (nvForms)typeof(MainForm).GetField("_forms", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                    await forms.triggerForm(CrudForms.AddStand);
                }
                int added;
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                    added = dbh._One8Handler.Stands.GetAll().Single(x => x.StandName == "S3").Id;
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
                var sh = new Shadow { Name = "GENERAL", CompanyFolderId = p.ShadowSetForData.CompanyFolderId };
                db.Shadows.Add(sh);
                foreach (var t in new[] { SuppleTitles.CATEGORY, SuppleTitles.NONTIMBERED, SuppleTitles.NONSTOCKED })
                    db.SuppleTitles.Add(new SupplementaryTitle { Name = t.ToString() });
                db.Save();
                int title(SuppleTitles t) => db.SuppleTitles.ReadOne(x => x.Name == t.ToString()).Id;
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
                    if (cats.Items.Count == 0) return;
                    cats.SelectedItem = cats.Items.Cast<IdName>().Single(x => x.Name == "NT - ROADS");
                    TheWindow.Find<ListBox>(nt, "lbNonForest").SelectedIndex = 0;
                    TheWindow.All(nt).OfType<SimpleButton>().Single(b => b.Text == "Update").PerformClick();
                }))
                    TheWindow.Find<SimpleButton>(form, "btnNonTimbered").PerformClick();
                Assert.Equal("NT: ROAD", TheWindow.Find<TextEdit>(form, "tbNTNS").Text);
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                {
                    var s = dbh._One8Handler.Stands.GetOne(1);
                    Assert.Equal(("NT", "RD", "KB"), (s.NtnsCategory, s.NtnsSubCode, s.ZZv2d2_StandSourceCode));
                }
            }
        }

        [Fact]
        public async Task GrowToNowGrowsTheStandToThisMonth()
        {
            // The growth simulator's stand-in runs from landadex/ beside the program, and reads
            // its exchange files there under the names the program's own app.config gives them.
            var bin = System.IO.Path.GetDirectoryName(typeof(StandMasterTests).Assembly.Location);
            foreach (var f in new[] { "qLANDADEXpn.exe", "System.Data.SQLite.dll", "SQLite.Interop.dll" })
                System.IO.File.Copy(System.IO.Path.Combine(bin, f), System.IO.Path.Combine(bin, "landadex", f), true);
            using (var form = await TheWindow.Open(TreeTests.tree, settings: () =>
            {
                ManageSettings.UpdateSetting("SaToLandadexFilename", "landadex/SaToLandadexLite.db");
                ManageSettings.UpdateSetting("LandadexToSaFilename", "landadex/LandadexToSaLite.db");
            }))
            {
                form.SwitchScreen(WhichScreen.StandMaster);
                form.Activate();
                var said = new System.Collections.Generic.List<string>();
                using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
                using (new TheWindow.Posts())
                {
                    TheWindow.Find<SimpleButton>(form, "btnSmGrowToNow").PerformClick();
                    await TheWindow.Until(() => form._saMgrs.stand.NeedsRowRefresh);
                }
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
    }
}
