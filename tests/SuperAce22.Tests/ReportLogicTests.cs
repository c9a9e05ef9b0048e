using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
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
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly DbHandler _dbh;
        readonly ObneBex.One8Handler _h;

        public ReportLogicTests()
        {
            TestDatabases.Configure(_dir);
            _dbh = new DbHandler(WhichDb.SuperAce22);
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
            Shadow sh(string n) { var s = new Shadow { Name = n, CompanyFolder = folder }; _h.Shadows.Add(s); return s; }
            Shadow spS = sh("SP"), soS = sh("SO"), grS = sh("GR"), lnS = sh("LN"), diS = sh("DI"), prS = sh("PR"), bfS = sh("BF"), cfS = sh("CF"), bkS = sh("BK"), x = sh("X");
            // The species codes and unit types are the new database's own.
            var stat = _h.StaticSpecies.ReadAll().First(x => x.SpcsAbrv == "DF");
            var bd = new RulesBoardFoot { Shadow = bfS, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "EVEN", SplitLogLength = 40, Diameter = "Floor", Taper = "Standard" };
            var cu = new RulesCubicFoot { Shadow = cfS, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" };
            var bk = new RulesBarkFactor { Shadow = bkS, SpcsAbrv = "DF", Intercept = 0, Slope = 1 };
            _h.BoardFootRules.Add(bd); _h.CubicFootRules.Add(cu); _h.BarkFactor.Add(bk);
            var df = new ClassesTreeSpecy { Shadow = spS, SpcsAbrv = "DF", Abbreviation = "DF", InputCode = 1, StaticsSpeciesId = stat.Id,
                RulesBoardFoot = bd, RulesCubicFoot = cu, RulesBarkFactor = bk, MinDia = 2, MinLen = 8, MaxLen = 40, Trim = 0, LbsPerCcf = 3000, ASubOHardCode = 1.5 };
            _h.Species.Add(df);
            _h.LogSorts.Add(new ClassesLogSort { Shadow = soS, InputCode = "1", Abbreviation = "SAW" });
            _h.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = "2", Abbreviation = "2S" });
            _h.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = "3", Abbreviation = "3S" });
            _h.LogLengths.Add(new ClassesLogLength { Shadow = lnS, Length = 40, Lower = 1, Upper = 40 });
            _h.LogDiams.Add(new ClassesLogDia { Shadow = diS, Lower = 1, Upper = 99 });
            _h.PilingLengths.Add(new ClassesPilingLength { Shadow = x, Length = 40, Lower = 40, Upper = 40 });
            var set = new ShadowSetForData { CompanyFolder = folder };
            var project = new DataProjectMain { ProjectName = "P", CompanyMain = folder.CompanyMain, ShadowSetForData = set,
                ShadowSetForRule = new ShadowSetForRule { CompanyFolder = folder } };
            _h.Save();
            set.ClassesTreeSpeciesShadowId = spS.Id; set.ClassesLogSortShadowId = soS.Id; set.ClassesLogGradeShadowId = grS.Id;
            set.ClassesLogLengthShadowId = lnS.Id; set.ClassesLogDiaShadowId = diS.Id; set.ClassesLogPricingShadowId = prS.Id;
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
                var tree = new DataTreeMain { ClassesTreeSpecy = df, TreeNumber = ++tn, SpcsAbrv = "DF", PlotFactorInput = "F", DataStandPlotFactor = pf, TreeCount = 1,
                    Dbh = 20, FormFactor = 80, FormPoint = 16, BoleHeight = 16 * grades.Length, TopDiameterFractionCode = "0", TreeType = "D" };
                byte n = 0;
                foreach (var g in grades)
                    tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = ++n, Length = 16, SortCode = "1", GradeCode = g });
                plot.DataTreeMains.Add(tree);
            }
            _h.DataProjects.Add(project);
            _h.Save();
            set.DataProjectMainId = project.Id;
            _h.Save();
            return project.Id;
        }

        [Fact]
        public async System.Threading.Tasks.Task SpeciesSortGradeReportGetsEachGradesShareOfTheStandsBoardFeet()
        {
            var pid = makeProject();
            var cp = new ComputeProject(false);
            var rptOptions = new OptionsReport();
            cp.SetProject(_h, pid, rptOptions);
            var standId = _h.Stands.ReadAll().Single().Id;
            var stand = cp.GetComputed(_dbh, new OptionsCompute(), standId);

            var rpt = new RptSpeciesSortGrade<ComputeSpeciesSortGradeMbf>();
            var data = await rpt.Build(_dbh, cp, new OptionsCompute(), rptOptions, new List<int> { standId }, new List<ComputeStand> { stand });
            var report = new SpeciesSortGradeReport(ReportTypes.SpeciesSortGradeMbf);
            Assert.True(rpt.Assign(report, data));

            // Each grade's net board feet an acre, summed from the computed segments.
            var segs = stand.ComputedTrees.SelectMany(t => t.GetComputeSegments()).ToList();
            float net(string g) => segs.Where(s => s.Grade?.Abbreviation == g).Sum(s => s._SG.Volumes.NettBdFtPa);
            Assert.True(net("3S") > 0);
            Assert.Equal(new[] { "2S", "3S" }, report.Details.Select(r => r.GradeCode).OrderBy(g => g));
            foreach (var row in report.Details)
            {
                Assert.Equal("DF", row.SpeciesCode);
                Assert.Equal("SAW", row.SortCode);
                Assert.Equal(net(row.GradeCode), row.NetMiniVolume, 1);
                // Over 10 acres, in thousands of board feet, and its share of all the stand's board feet.
                Assert.Equal(net(row.GradeCode) * 10 / 1000, row.NetVolume, 3);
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
            Assert.True(totals.TotalMbf > 0);
            Assert.Equal(totals.TotalMbf.Value, report.Details.Sum(r => r.Metrics.TotalMbf ?? 0), 3);
            Assert.Equal(totals.TotalCcf.Value, report.Details.Sum(r => r.Metrics.TotalCcf ?? 0), 3);
            Assert.Equal(totals.TotalTons.Value, report.Details.Sum(r => r.Metrics.TotalTons ?? 0), 2);
        }

        // The project prices its saw logs at $500 an Mbf; a second table in the folder at $800 is
        // chosen in the report dialog for one Timber Value Analysis run.
        [Fact]
        public void AReportRunWithAnOverridePriceTablePricesFromItAndPutsTheProjectsTableBack()
        {
            var pid = makeProject();
            var project = _h.DataProjects.GetOne(pid);
            var folder = project.ShadowSetForData.CompanyFolder;
            project.ShadowSetForSupple = new ShadowSetForSupple { CompanyFolder = folder };
            var own = project.ShadowSetForData.ClassesLogPricingShadowId;
            var mbf = _h.UnitTypes.ReadAll().First(x => x.EnumValue == (int)UnitType.Mbf);
            var len = _h.LogLengths.ReadAll().Single();
            void prices(Shadow shadow, double price) => _h.LogPrices.Add(new PricesLog { ClassesLogLength = len, IsActive = true, Price = price,
                ClassesLogPricing = new ClassesLogPricing { Shadow = shadow, ProductName = "SAW", Destination = "MILL", SortCodeGroup = "1", StaticsUnitTypeId = mbf.Id } });
            prices(_h.Shadows.GetOne(own.Value), 500);
            prices(new Shadow { Name = "PR2", CompanyFolder = folder }, 800);
            _h.Save();
            project.ShadowSetForSupple.DataProjectMainId = pid;
            _h.Save();

            var rpt = new OptionsReport();
            var reader = new VmfRead(folder.CompanyMainId);
            var mProject = new MetaProject(reader, new VmfCompute(), new VmfSummarize(), new Dictionary<int, double>(), false);
            mProject.SetProject(pid, _h, rpt);
            var mStand = new MetaStand(null, mProject, reader, new VmfEdit(), new BindingSource());
            var ids = _h.Stands.ReadAll().Select(x => x.Id).ToList();
            // The dialog is answered; the messages on the missing cost tables are closed.
            var answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (o, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList()) f.Close();
                var frm = Application.OpenForms.OfType<IxteTro.ReportForm>().FirstOrDefault();
                if (frm == null) return;
                var titles = frm.Controls.OfType<CheckedListBox>().Single();
                titles.SetItemChecked(titles.Items.IndexOf("Timber Value Analysis"), true);
                var tables = (ComboBox)frm.Controls.Find("LogPricing", true).Single();
                tables.SelectedItem = tables.Items.OfType<IdName>().Single(x => x.Name == "PR2");
                ((Button)frm.AcceptButton).PerformClick();
            };
            answer.Start();
            // The run awaits on this thread's message loop, as in the program. Mono's window context
            // posts to the first window thread of the process, which an earlier test may own, so the
            // run's continuations are queued here instead.
            var loop = new LoopContext();
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(loop);
            var run = new VmfReports().RunReports(_dbh, new OptionsCompute(), rpt, mProject, mStand, ids, ids);
            while (!run.IsCompleted) { Application.DoEvents(); while (loop.Posted.TryDequeue(out var p)) p.d(p.state); }
            SynchronizationContext.SetSynchronizationContext(null);
            WindowsFormsSynchronizationContext.AutoInstall = true;
            answer.Dispose();
            Assert.True(run.Result);

            var preview = Application.OpenForms.Cast<Form>().Single(x => x.Text == nameof(TimberValueAnalysisReport));
            var lines = preview.Controls.OfType<TextBox>().Single().Lines;
            preview.Close();
            Assert.Contains(lines, l => l.StartsWith("DF    SAW") && l.Contains("800.00"));
            // The page header carries the stand's values, each beside its label.
            Assert.Contains(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^Stand:\s+S1\s.*Price:\s+PR2\s"));
            using (var dbh = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(own, dbh._One8Handler.DataProjects.GetOne(pid).ShadowSetForData.ClassesLogPricingShadowId);
        }

        class LoopContext : SynchronizationContext
        {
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
