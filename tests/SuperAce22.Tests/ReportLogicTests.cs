/*
 * Drives the report layer end to end on a database created in a new folder for each test, working
 * through the One8Handler that the DbHandler exposes. makeProject builds a small priced stand,
 * ComputeProject computes it, and each report builder turns the computed stand into report rows
 * that are checked against sums taken from the computed segments. The run-report tests drive the
 * real dialog: a WinForms timer answers the dialog and closes message boxes while a queueing
 * SynchronizationContext runs the report's continuations on the test thread. Those tests read the
 * preview text and check that override tables chosen for a run are put back afterwards, even when
 * the preview throws. The last test checks HelperStatistics on its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BllCompute;
using BllComputeHelpers;
using BllComputeReports;
using BllReports;
using Common;
using Db_Two2;
using DbAccess;
using DTOs;
using Reports_DevEx;
using VmFalcon;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// Report data built by 009 from a stand computed in a database made from the schema, and the
    /// statistics rule the statistics report rests on.
    /// </summary>
    [Collection("Connectors")]
    public class ReportLogicTests : IDisposable
    {
        /// <summary>
        /// A per-instance folder; Dispose removes it and ignores an IOException, so a file still
        /// held open does not fail the test.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly DbHandler _dbh;
        readonly ObneBex.One8Handler _h;

        public ReportLogicTests()
        {
            // Runs before the DbHandler is built, so the handler opens the database set up in this
            // test's folder.
            TestDatabases.Configure(_dir);
            _dbh = new DbHandler(WhichDb.SuperAce22);
            // Everything saved through _h lands in the database that _dbh computes and reports
            // from.
            _h = _dbh._One8Handler;
        }

        public void Dispose()
        {
            _h.Speedy.Dispose();
            _h.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        // A 10-acre stand of DF (Doyle, Smalian, no bark) on one 1/10-acre fixed plot: a tree of
        // two 16-foot sawlogs grade 2S and a tree of a 3S butt log under a 2S log.
        int makeProject()
        {
            var folder = new CompanyFolder { CompanyMain = new CompanyMain { Name = "Co" } };
            _h.Folders.Add(folder);
            // Adds a named shadow to the folder. Each rule and class table below hangs off its own
            // shadow, and x is the one empty shadow shared by the cost, pole, piling-pricing,
            // hauling and piling-length slots.
            Shadow sh(string n) { var s = new Shadow { Name = n, CompanyFolder = folder }; _h.Shadows.Add(s); return s; }
            Shadow spS = sh("SP"), soS = sh("SO"), grS = sh("GR"), lnS = sh("LN"), diS = sh("DI"), prS = sh("PR"), bfS = sh("BF"), cfS = sh("CF"), bkS = sh("BK"), x = sh("X");
            // The species codes and unit types are the new database's own.
            var stat = _h.StaticSpecies.ReadAll().First(x => x.SpcsAbrv == "DF");
            var bd = new RulesBoardFoot { Shadow = bfS, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "EVEN", SplitLogLength = 40, Diameter = "Floor", Taper = "Standard" };
            var cu = new RulesCubicFoot { Shadow = cfS, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" };
            var bk = new RulesBarkFactor { Shadow = bkS, SpcsAbrv = "DF", Intercept = 0, Slope = 1 };
            _h.BoardFootRules.Add(bd); _h.CubicFootRules.Add(cu); _h.BarkFactor.Add(bk);
            // Links the DF species to the three rules above; the trees reach it both through
            // ClassesTreeSpecy and through input code 1.
            var df = new ClassesTreeSpecy { Shadow = spS, SpcsAbrv = "DF", Abbreviation = "DF", InputCode = 1, StaticsSpeciesId = stat.Id,
                RulesBoardFoot = bd, RulesCubicFoot = cu, RulesBarkFactor = bk, MinDia = 2, MinLen = 8, MaxLen = 40, Trim = 0, LbsPerCcf = 3000, ASubOHardCode = 1.5 };
            _h.Species.Add(df);
            // Sort code "1" shows as SAW, and grade codes "2" and "3" show as 2S and 3S; the
            // segments refer to them by these codes.
            _h.LogSorts.Add(new ClassesLogSort { Shadow = soS, InputCode = "1", Abbreviation = "SAW" });
            _h.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = "2", Abbreviation = "2S" });
            _h.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = "3", Abbreviation = "3S" });
            // A single length class of 1 to 40 and a single diameter class of 1 to 99, so every
            // 16-foot log falls into exactly one class.
            _h.LogLengths.Add(new ClassesLogLength { Shadow = lnS, Length = 40, Lower = 1, Upper = 40 });
            _h.LogDiams.Add(new ClassesLogDia { Shadow = diS, Lower = 1, Upper = 99 });
            _h.PilingLengths.Add(new ClassesPilingLength { Shadow = x, Length = 40, Lower = 40, Upper = 40 });
            var set = new ShadowSetForData { CompanyFolder = folder };
            var project = new DataProjectMain { ProjectName = "P", CompanyMain = folder.CompanyMain, ShadowSetForData = set,
                ShadowSetForRule = new ShadowSetForRule { CompanyFolder = folder } };
            // The shadows have no ids until this Save, and the set fields below take plain ids
            // rather than references.
            _h.Save();
            set.ClassesTreeSpeciesShadowId = spS.Id; set.ClassesLogSortShadowId = soS.Id; set.ClassesLogGradeShadowId = grS.Id;
            set.ClassesLogLengthShadowId = lnS.Id; set.ClassesLogDiaShadowId = diS.Id; set.ClassesLogPricingShadowId = prS.Id;
            // The chained assignment gives all five slots the same empty shadow's id.
            set.ClassesCostCoreShadowId = set.ClassesPolePricingShadowId = set.ClassesPilingPricingShadowId = set.ClassesHaulingCostShadowId = set.ClassesPilingLengthShadowId = x.Id;
            project.ShadowSetForRule.RulesBoardFootShadowId = bfS.Id; project.ShadowSetForRule.RulesCubicFootShadowId = cfS.Id; project.ShadowSetForRule.RulesBarkFactorShadowId = bkS.Id;
            var stand = new DataStandMain { StandName = "S1", TractName = "T", NetGeographicAcres = 10, LegalAcres = 10 };
            project.DataStandMains.Add(stand);
            var pf = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMain = stand };
            _h.PlotFactors.Add(pf);
            var plot = new DataPlotMain { PlotNumber = "1" };
            stand.DataPlotMains.Add(plot);
            short tn = 0;
            foreach (var grades in new[] { new[] { "2", "2" }, new[] { "3", "2" } })
            {
                // TreeNumber runs 1 and 2, and BoleHeight is 16 feet per log, so 32 for each
                // two-log tree.
                var tree = new DataTreeMain { ClassesTreeSpecy = df, TreeNumber = ++tn, SpcsAbrv = "DF", PlotFactorInput = "F", DataStandPlotFactor = pf, TreeCount = 1,
                    Dbh = 20, FormFactor = 80, FormPoint = 16, BoleHeight = 16 * grades.Length, TopDiameterFractionCode = "0", TreeType = "D" };
                byte n = 0;
                foreach (var g in grades)
                    tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = ++n, Length = 16, SortCode = "1", GradeCode = g });
                plot.DataTreeMains.Add(tree);
            }
            _h.DataProjects.Add(project);
            _h.Save();
            // The set needs the project's id, which exists only after the Save above, so a second
            // Save stores the link.
            set.DataProjectMainId = project.Id;
            _h.Save();
            return project.Id;
        }

        [Fact]
        public async System.Threading.Tasks.Task SpeciesSortGradeReportGetsEachGradesShareOfTheStandsBoardFeet()
        {
            var pid = makeProject();
            // The project is loaded with the same report options later passed to Build, so compute
            // and report agree on their settings.
            var cp = new ComputeProject(false);
            var rptOptions = new OptionsReport();
            cp.SetProject(_h, pid, rptOptions);
            var standId = _h.Stands.ReadAll().Single().Id;
            var stand = cp.GetComputed(_dbh, new OptionsCompute(), standId);

            var rpt = new RptSpeciesSortGrade<ComputeSpeciesSortGradeMbf>();
            var data = await rpt.Build(_dbh, cp, new OptionsCompute(), rptOptions, new List<int> { standId }, new List<ComputeStand> { stand });
            var report = new SpeciesSortGradeReport(ReportTypes.SpeciesSortGradeMbf);
            // Assign returns true once the built data fills the report.
            Assert.True(rpt.Assign(report, data));

            // Each grade's net board feet an acre, summed from the computed segments.
            var segs = stand.ComputedTrees.SelectMany(t => t.GetComputeSegments()).ToList();
            // A grade's net board feet an acre, summed over the segments carrying that grade;
            // segments with no grade match no name.
            float net(string g) => segs.Where(s => s.Grade?.Abbreviation == g).Sum(s => s._SG.Volumes.NettBdFtPa);
            // The 3S butt log must carry volume, or its row could be absent and the loop below
            // would prove less.
            Assert.True(net("3S") > 0);
            Assert.Equal(new[] { "2S", "3S" }, report.Details.Select(r => r.GradeCode).OrderBy(g => g));
            foreach (var row in report.Details)
            {
                Assert.Equal("DF", row.SpeciesCode);
                Assert.Equal("SAW", row.SortCode);
                // The per-acre figure matches the segment sum to one decimal place.
                Assert.Equal(net(row.GradeCode), row.NetMiniVolume, 1);
                // Over 10 acres, in thousands of board feet, and its share of all the stand's board feet.
                Assert.Equal(net(row.GradeCode) * 10 / 1000, row.NetVolume, 3);
                // A grade's share is its board feet an acre over the stand's, times 100; if 2S
                // held 600 of the stand's 1000 board feet an acre, its row would show 60.
                Assert.Equal(net(row.GradeCode) / stand.StandMetrics.BdFtPa.Value * 100, row.PercentTotal, 2);
            }
            Assert.Equal("S1", report.Header.Single().StandName);
        }

        [Fact]
        public async System.Threading.Tasks.Task SpeciesSummaryVolumesSumToTheStandTotals()
        {
            var pid = makeProject();
            var cp = new ComputeProject(false);
            var rptOptions = new OptionsReport();
            cp.SetProject(_h, pid, rptOptions);
            var standId = _h.Stands.ReadAll().Single().Id;
            var stand = cp.GetComputed(_dbh, new OptionsCompute(), standId);

            var rpt = new RptSpeciesPercents();
            var data = await rpt.Build(_dbh, cp, new OptionsCompute(), rptOptions, new List<int> { standId }, new List<ComputeStand> { stand });
            var report = new SpeciesSummaryVolumePercentReport();
            Assert.True(rpt.Assign(report, data));

            var totals = stand.StandMetrics;
            // A positive total ensures the sums below are not trivially zero on both sides.
            Assert.True(totals.TotalMbf > 0);
            // Species rows with no value count as zero; totals must agree to three decimals, and
            // tons to two.
            Assert.Equal(totals.TotalMbf.Value, report.Details.Sum(r => r.Metrics.TotalMbf ?? 0), 3);
            Assert.Equal(totals.TotalCcf.Value, report.Details.Sum(r => r.Metrics.TotalCcf ?? 0), 3);
            Assert.Equal(totals.TotalTons.Value, report.Details.Sum(r => r.Metrics.TotalTons ?? 0), 2);
        }

        // The project prices its saw logs at $500 an Mbf; a second table in the folder, PR2, at
        // $800, and a second species table, SP2, of DF, may be chosen in the report dialog.
        (int pid, int? ownPrices) overrideTables()
        {
            var pid = makeProject();
            var project = _h.DataProjects.GetOne(pid);
            var folder = project.ShadowSetForData.CompanyFolder;
            project.ShadowSetForSupple = new ShadowSetForSupple { CompanyFolder = folder };
            // The project's own log-pricing shadow, PR in makeProject, which holds no price rows
            // until the 500 row is added below.
            var own = project.ShadowSetForData.ClassesLogPricingShadowId;
            // The Mbf unit type row is taken from the table the database ships with.
            var mbf = _h.UnitTypes.ReadAll().First(x => x.EnumValue == (int)UnitType.Mbf);
            var len = _h.LogLengths.ReadAll().Single();
            // Adds one active price row under a new pricing class for SAW logs to MILL in sort
            // group "1", using the only length class.
            void prices(Shadow shadow, double price) => _h.LogPrices.Add(new PricesLog { ClassesLogLength = len, IsActive = true, Price = price,
                ClassesLogPricing = new ClassesLogPricing { Shadow = shadow, ProductName = "SAW", Destination = "MILL", SortCodeGroup = "1", StaticsUnitTypeId = mbf.Id } });
            prices(_h.Shadows.GetOne(own.Value), 500);
            prices(new Shadow { Name = "PR2", CompanyFolder = folder }, 800);
            var df = _h.Species.ReadAll().Single();
            // SP2 reuses DF's static species and rule ids and copies its limits, so the two
            // species tables differ only by their shadow.
            _h.Species.Add(new ClassesTreeSpecy { Shadow = new Shadow { Name = "SP2", CompanyFolder = folder }, SpcsAbrv = "DF", Abbreviation = "DF", InputCode = 1,
                StaticsSpeciesId = df.StaticsSpeciesId, RulesBoardFootId = df.RulesBoardFootId, RulesCubicFootId = df.RulesCubicFootId, RulesBarkFactorId = df.RulesBarkFactorId,
                MinDia = 2, MinLen = 8, MaxLen = 40, Trim = 0, LbsPerCcf = 3000, ASubOHardCode = 1.5 });
            _h.Save();
            // Links the supple set to the project only after the Save above, because the project
            // id is needed.
            project.ShadowSetForSupple.DataProjectMainId = pid;
            _h.Save();
            return (pid, own);
        }

        // Runs one report of the project's stands from the report dialog, as Reports > Run Reports
        // does, with the named tables chosen; the messages on the missing cost tables are closed.
        // Gives the finished run and the lines of the preview.
        (Task<bool> run, string[] lines) runReport(VmfReports reports, int pid, string title, params (string kind, string table)[] tables)
        {
            var rpt = new OptionsReport();
            // The reader is built for the project's company.
            var reader = new VmfRead(_h.DataProjects.GetOne(pid).CompanyMainId);
            var mProject = new MetaProject(reader, new VmfCompute(), new VmfSummarize(), new Dictionary<int, double>(), false);
            mProject.SetProject(pid, _h, rpt);
            var mStand = new MetaStand(null, mProject, reader, new VmfEdit(), new BindingSource());
            // Every stand in the database is passed, both as the chosen stands and as the full
            // list.
            var ids = _h.Stands.ReadAll().Select(x => x.Id).ToList();
            // A WinForms timer ticks on this thread's message loop, which runs only while
            // Application.DoEvents is called below.
            var answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (o, e) =>
            {
                // Each tick closes any open message box, so the notices about cost tables cannot
                // block the run.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList()) f.Close();
                var frm = Application.OpenForms.OfType<IxteTro.ReportForm>().FirstOrDefault();
                // Until the report dialog opens, a tick does nothing else.
                if (frm == null) return;
                var titles = frm.Controls.OfType<CheckedListBox>().Single();
                // Checks the report by its title text in the dialog's only checked list.
                titles.SetItemChecked(titles.Items.IndexOf(title), true);
                foreach (var (kind, table) in tables)
                {
                    // Each combo box is found by its control Name among all nested controls, and
                    // exactly one must match.
                    var box = (ComboBox)frm.Controls.Find(kind, true).Single();
                    box.SelectedItem = box.Items.OfType<IdName>().Single(x => x.Name == table);
                }
                ((Button)frm.AcceptButton).PerformClick();
            };
            answer.Start();
            // The run awaits on this thread's message loop, as in the program. Mono's window context
            // posts to the first window thread of the process, which an earlier test may own, so the
            // run's continuations are queued here instead.
            var loop = new LoopContext();
            // With AutoInstall off, creating controls does not replace the queueing context set on
            // the next line.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(loop);
            var run = reports.RunReports(_dbh, new OptionsCompute(), rpt, mProject, mStand, ids, ids);
            // Pumps the message loop, then runs every continuation posted so far, until the task
            // finishes; a faulted run also counts as finished, so a failing report still returns.
            while (!run.IsCompleted) { Application.DoEvents(); while (loop.Posted.TryDequeue(out var p)) p.d(p.state); }
            // Restores both settings so later tests on this thread get the usual WinForms context.
            SynchronizationContext.SetSynchronizationContext(null);
            WindowsFormsSynchronizationContext.AutoInstall = true;
            answer.Dispose();
            // The preview is the open form whose only control is a TextBox; if no preview opened,
            // lines is null.
            var preview = Application.OpenForms.Cast<Form>().SingleOrDefault(x => x.Controls.Count == 1 && x.Controls[0] is TextBox);
            var lines = preview?.Controls.OfType<TextBox>().Single().Lines;
            preview?.Close();
            preview?.Dispose();
            // The task comes back finished, so callers read Result or Exception without blocking.
            return (run, lines);
        }

        // The project's three sets, the number of sets and the species each tree is linked to.
        static string projectTables(int pid)
        {
            // Runs a query on the configured SQLite file and turns its single result into text.
            string sql(string text) => Convert.ToString(TheWindow.Sql(DbConfigure.SqliteFilename, text));
            // Builds "<data> <rules> <supple>; sets <n> <n> <n>; trees <speciesId> <shadowName>,
            // ..." from the project's set ids, the row count of each set table and each tree's
            // species row with its shadow name.
            return sql($"select ShadowSetForDataId || ' ' || ShadowSetForRulesId || ' ' || ShadowSetForSupplesId from DataProjectMain where Id = {pid}")
                + "; sets " + sql("select (select count(*) from ShadowSetForData) || ' ' || (select count(*) from ShadowSetForRules) || ' ' || (select count(*) from ShadowSetForSupples)")
                + "; trees " + sql("select group_concat(s.Id || ' ' || sh.Name, ', ') from DataTreeMain t join ClassesTreeSpecies s on s.Id = t.ClassesTreeSpeciesId join Shadow sh on sh.Id = s.ShadowId");
        }

        [Fact]
        public void AReportRunWithAnOverridePriceTablePricesFromItAndPutsTheProjectsTableBack()
        {
            var (pid, own) = overrideTables();

            // PR2 is chosen in the LogPricing box for this run only.
            var (run, lines) = runReport(new VmfReports(), pid, "Timber Value Analysis", ("LogPricing", "PR2"));
            Assert.True(run.Result);

            // A DF SAW line at 800.00 shows that PR2's price was used instead of the project's
            // 500.
            Assert.Contains(lines, l => l.StartsWith("DF    SAW") && l.Contains("800.00"));
            // The page header carries the stand's values, each beside its label.
            Assert.Contains(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^Stand:\s+S1\s.*Price:\s+PR2\s"));
            // A new handler reads what was saved in the database rather than entities cached in
            // _h.
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(own, dbh._One8Handler.DataProjects.GetOne(pid).ShadowSetForData.ClassesLogPricingShadowId);
        }

        // With a hauling rule for MILL, the hauling row of the Timber Value Analysis names its species.
        [Fact]
        public void TimberValueAnalysisHaulingRowsNameTheirSpecies()
        {
            var (pid, _) = overrideTables();
            // The hauling row sits on the project's hauling shadow and uses MILL, the destination
            // of the price rows.
            _h.HaulingCosts.Add(new ClassesHaulingCost { ShadowId = _h.DataProjects.GetOne(pid).ShadowSetForData.ClassesHaulingCostShadowId.Value, Destination = "MILL",
                AvgLoad = 4, RoundTripMiles = 100, CostPerHour = 90, Hours = 3, StaticsUnitTypeId = _h.UnitTypes.ReadAll().First(x => x.EnumValue == (int)UnitType.Mbf).Id });
            _h.Save();

            var (run, lines) = runReport(new VmfReports(), pid, "Timber Value Analysis");
            Assert.True(run.Result);
            Assert.Contains(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^MILL\s+DF\s"));
        }

        // The program's reports, but their preview fails.
        class PreviewFails : VmfReports
        {
            public string Tables;
            public int Pid;
            /// <summary>
            /// Every report type gets a reporter that builds real reports and fails at the preview.
            /// </summary>
            protected override IReporter getReporter(ReportTypes rt) => new Failing(this);
            class Failing : IReporter
            {
                readonly PreviewFails _run;
                readonly Reports_DevExMain _reports = new Reports_DevExMain();
                public Failing(PreviewFails run) { _run = run; }
                public object CreateReport(ReportTypes rt) => _reports.CreateReport(rt);
                public object CreateReportAddendum(ReportTypes rt) => _reports.CreateReportAddendum(rt);
                /// <summary>
                /// Records the project's tables when the preview starts, while the override is
                /// still in place, then throws.
                /// </summary>
                public bool TriggerReport(object report) { _run.Tables = projectTables(_run.Pid); throw new InvalidOperationException("The preview failed"); }
                /// <summary>
                /// The array overload records and throws through the first report.
                /// </summary>
                public bool TriggerReport(object[] reports) => TriggerReport(reports[0]);
            }
        }

        // A run with PR2 and SP2 chosen fails at the preview; the project is left on its own sets
        // and its trees on its own species table, the override sets are gone, and the next run
        // prices from the project's own table again.
        [Fact]
        public void AFailedOverrideRunPutsTheProjectsOwnTablesBack()
        {
            var (pid, _) = overrideTables();
            var before = projectTables(pid);
            // Before the run, both trees point at species rows of shadow SP.
            Assert.Matches(@"; trees \d+ SP, \d+ SP$", before);

            var failing = new PreviewFails { Pid = pid };
            var (run, _) = runReport(failing, pid, "Timber Value Analysis", ("TreeSpecies", "SP2"), ("LogPricing", "PR2"));
            // The faulted task holds an AggregateException, whose inner exception is the one
            // thrown by the preview.
            Assert.Equal("The preview failed", Assert.IsType<InvalidOperationException>(run.Exception.InnerException).Message);
            // During the run the project held the override sets, and its trees SP2's DF.
            Assert.NotEqual(before.Split(';')[0], failing.Tables.Split(';')[0]);
            Assert.Matches(@"; trees \d+ SP2, \d+ SP2$", failing.Tables);
            // The whole string matches, so the set ids are the project's own again, the set counts
            // show the override sets deleted, and both trees are back on SP.
            Assert.Equal(before, projectTables(pid));

            var (again, lines) = runReport(new VmfReports(), pid, "Timber Value Analysis");
            Assert.True(again.Result);
            // The next run prices from the project's own table at 500.00 again.
            Assert.Contains(lines, l => l.StartsWith("DF    SAW") && l.Contains("500.00"));
        }

        // Add Stand makes an empty stand, which its dialog then names and sizes: it is timberland in
        // the Non Timbered report. A stand marked non-stocked, as the stand master stores it, is
        // non-stocked timberland.
        [Fact]
        public async Task AStandMadeByAddStandIsTimberlandInTheNonTimberedReport()
        {
            // DEFAULT PROJECT already exists in a newly configured database.
            var p = _h.DataProjects.GetAll().Single(x => x.ProjectName == "DEFAULT PROJECT");
            var crud = new BllCrud.Crudder();
            // Creates the stand the way Add Stand does, then names it, sizes it and saves it, as
            // the stand's dialog would.
            DataStandMain add(string name, double acres) { var s = crud.CreateNewStand(_h, p.Id); s.StandName = name; s.GrossGeographicAcres = acres; _h.Save(); return s; }
            var k1 = add("K1", 5);
            var n1 = add("N1", 3);
            // Category NS with sub code BR marks N1 as non-stocked.
            n1.NtnsCategory = "NS"; n1.NtnsSubCode = "BR";
            _h.Save();

            var cp = new ComputeProject(false);
            var rptOptions = new OptionsReport();
            cp.SetProject(_h, p.Id, rptOptions);
            var ids = new List<int> { k1.Id, n1.Id };
            var stands = ids.Select(id => cp.GetComputed(_dbh, new OptionsCompute(), id)).ToList();
            var data = await new RptNtns().Build(_dbh, cp, new OptionsCompute(), rptOptions, ids, stands);
            // Details is a List<ReadNtns>; its rows are rendered as "LandClass Acres" and sorted,
            // giving N1 with 3 acres as non-stocked timberland and K1 with 5 acres as timberland.
            Assert.Equal(new[] { "NON-STOCKED TIMBERLAND 3", "TIMBERLAND 5" }, ((List<ReadNtns>)data.Details).Select(r => $"{r.LandClass} {r.Acres}").OrderBy(x => x));
        }

        /// <summary>
        /// Only Post is overridden, to queue callbacks for runReport's loop; Send keeps the base
        /// behaviour.
        /// </summary>
        class LoopContext : SynchronizationContext
        {
            /// <summary>
            /// A concurrent queue, since a continuation may post from a pool thread while the test
            /// thread drains the queue.
            /// </summary>
            public readonly System.Collections.Concurrent.ConcurrentQueue<(SendOrPostCallback d, object state)> Posted = new System.Collections.Concurrent.ConcurrentQueue<(SendOrPostCallback, object)>();
            public override void Post(SendOrPostCallback d, object state) => Posted.Enqueue((d, state));
        }

        [Fact]
        public void StatisticsTakeTheSampleDeviationOverThePresentValuesOnly()
        {
            var stats = new HelperStatistics();
            // Mean 20, sample deviation 10 over three plots; the null plot carries no sample.
            var s = stats.ComputeStats(new float?[] { 10, null, 20, 30 }, 1.0, 1, 10, 20, 30);
            Assert.Equal(20, s.Mean, 6);
            Assert.Equal(10, s.SD, 6);
            Assert.Equal(100 * (10 / Math.Sqrt(3)) / 20, s.SE_percent, 6);
            Assert.Equal(50, s.CV_percent, 6);
            // One value gives no deviation, so no statistics.
            Assert.Null(stats.ComputeStats(new float?[] { 5, null }, 1.0, 1, 10, 20, 30));
        }
    }
}
