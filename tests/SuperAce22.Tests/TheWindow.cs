using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Common;
using Db_Two2;
using DbAccess;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The main window behind the licence gate, as MainWindowTests builds it, on new databases
    /// holding project P1 with stands S1 and S2; and the answers to the dialogs it opens.
    /// </summary>
    static class TheWindow
    {
        public static async Task<MainForm> Open(Action<ObneBex.One8Handler, DataProjectMain> seed = null, AppGlobals licensed = null, Action settings = null)
        {
            NewDatabases((db, p) =>
            {
                // The new database's first project in its own Oregon and Lane County.
                var crud = new BllCrud.Crudder();
                crud.CreateNewStand(db, p.Id, "1N", "2W", "3", "T1", "S1", 40, "OR", "LANE COUNTY", true);
                crud.CreateNewStand(db, p.Id, "1N", "2W", "4", "T1", "S2", 20, "OR", "LANE COUNTY", true);
                seed?.Invoke(db, p);
            });
            // Settings given here hold for this window only: the next Open reads app.config again.
            settings?.Invoke();
            var form = new MainForm(licensed ?? new AppGlobals { HasLicenseForGrowth = true });
            form.Show();
            await form._saCtrl.loader.loadStartupProject("P1");
            return form;
        }

        /// <summary>
        /// New databases made from their schemas, as the start makes them, in the test bin; their
        /// first project is renamed P1 and handed to seed.
        /// </summary>
        public static void NewDatabases(Action<ObneBex.One8Handler, DataProjectMain> seed)
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(TheWindow).Assembly.Location));
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            foreach (var f in new[] { "TestMain.db", "TestGrowth.db", "landadex/TestSaToLandadex.db", "landadex/TestLandadexToSa.db" }) File.Delete(f);
            ManageSettings.UpdateSetting("SuperAceDb", "");
            MainForm.LoadConfiguration();
            DbConfigure.InitDbConfiguration("");
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
            {
                var db = dbh._One8Handler;
                var p = db.DataProjects.GetAll().Single();
                p.ProjectName = "P1";
                db.Save();
                seed(db, p);
            }
        }

        /// <summary>
        /// Tables of project p's own: DF (Doyle, Smalian, bark 0.9), saw sort 1 and grade 2, logs of
        /// 8 to 32 feet at $500 per MBF. Gives DF.
        /// </summary>
        public static ClassesTreeSpecy PriceDf(ObneBex.One8Handler db, DataProjectMain p)
        {
            Shadow sh(string n) { var s = new Shadow { Name = n, CompanyFolderId = p.ShadowSetForData.CompanyFolderId }; db.Shadows.Add(s); return s; }
            Shadow spS = sh("SP"), soS = sh("SO"), grS = sh("GR"), lnS = sh("LN"), prS = sh("PR"), bfS = sh("BF"), cfS = sh("CF");
            var df = new ClassesTreeSpecy { Shadow = spS, SpcsAbrv = "DF", Abbreviation = "DF", InputCode = 1, StaticsSpeciesId = db.StaticSpecies.ReadAll().First(x => x.SpcsAbrv == "DF").Id,
                MinDia = 4, MinLen = 8, MaxLen = 40, Trim = 0, LbsPerCcf = 3000, ASubOHardCode = 0.5, BarkFactorHardCode = 0.9, MaxTreeDBH = 80,
                RulesBoardFoot = new RulesBoardFoot { Shadow = bfS, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "EVEN", SplitLogLength = 40, Diameter = "Floor", Taper = "Standard" },
                RulesCubicFoot = new RulesCubicFoot { Shadow = cfS, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" } };
            db.Species.Add(df);
            db.LogSorts.Add(new ClassesLogSort { Shadow = soS, InputCode = "1", Abbreviation = "SAW", Description = "SAW" });
            db.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = "2", Abbreviation = "2" });
            db.LogPrices.Add(new PricesLog { ClassesLogLength = new ClassesLogLength { Shadow = lnS, Length = 32, Lower = 8, Upper = 32 }, IsActive = true, Price = 500,
                ClassesLogPricing = new ClassesLogPricing { Shadow = prS, ProductName = "SAW", Destination = "MILL", SortCodeGroup = "1", StaticsUnitTypeId = db.UnitTypes.ReadAll().First(x => x.EnumValue == (int)UnitType.Mbf).Id } });
            db.Save();
            ShadowSetForData d = p.ShadowSetForData; ShadowSetForRule r = p.ShadowSetForRule;
            d.ClassesTreeSpeciesShadowId = spS.Id; d.ClassesLogSortShadowId = soS.Id; d.ClassesLogGradeShadowId = grS.Id;
            d.ClassesLogLengthShadowId = lnS.Id; d.ClassesLogPricingShadowId = prS.Id;
            r.RulesBoardFootShadowId = bfS.Id; r.RulesCubicFootShadowId = cfS.Id;
            db.Save();
            return df;
        }

        /// <summary>Runs SQL on one of the test database files; gives the first column of the first row.</summary>
        public static object Sql(string file, string text)
        {
            using (var c = new System.Data.SQLite.SQLiteConnection($"Data Source={file}")) { c.Open(); return new System.Data.SQLite.SQLiteCommand(text, c).ExecuteScalar(); }
        }

        /// <summary>
        /// Every 100 ms each open dialog is handed to answer; dispose to stop. Under Posts the
        /// continuations posted meanwhile run first, so that a modal dialog's awaits go on.
        /// </summary>
        public static Timer Answer(Action<Form> answer)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (o, e) => { (SynchronizationContext.Current as Posts)?.Run(); foreach (var f in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList()) answer(f); };
            t.Start();
            return t;
        }

        /// <summary>The text of a message box ("" when it has none), or null for any other window.</summary>
        public static string Said(Form f) => f.GetType().Name == "MessageBoxForm"
            ? (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f) ?? "" : null;

        /// <summary>
        /// Runs the window's messages until done holds, for the menu items that finish after an
        /// await: their continuations are posted to this thread, so it pumps rather than awaits.
        /// </summary>
        public static Task Until(Func<bool> done)
        {
            for (var i = 0; i < 600 && !done(); i++) { Application.DoEvents(); (SynchronizationContext.Current as Posts)?.Run(); Thread.Sleep(50); }
            Application.DoEvents();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Keeps the continuations posted on this thread for Until and Answer to run. Mono's WinForms
        /// context posts to the thread that first made one, which under the test runner may be another
        /// test's thread that no longer pumps; and Mono puts it back in place with each new control,
        /// such as a dialog, unless told not to.
        /// </summary>
        public sealed class Posts : SynchronizationContext, IDisposable
        {
            readonly SynchronizationContext _old = Current;
            readonly System.Collections.Concurrent.ConcurrentQueue<Action> _posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            public Posts() { SetSynchronizationContext(this); WindowsFormsSynchronizationContext.AutoInstall = false; }
            public override void Post(SendOrPostCallback d, object state) => _posted.Enqueue(() => d(state));
            public void Run() { while (_posted.TryDequeue(out var a)) a(); }
            public void Dispose() { WindowsFormsSynchronizationContext.AutoInstall = true; SetSynchronizationContext(_old); }
        }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public static T Find<T>(Control c, string name) where T : Control => (T)c.Controls.Find(name, true).Single();

        public static DevExpress.XtraBars.BarItem Item(MainForm form, string name) =>
            (DevExpress.XtraBars.BarItem)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        public static void Click(MainForm form, string item) => Item(form, item).PerformClick();
    }
}
