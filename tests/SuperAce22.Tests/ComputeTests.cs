using System;
using System.IO;
using System.Linq;
using BllCompute;
using Common;
using Db_Two2;
using DbAccess;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// Volumes and values of a stand made in a database from the schema, computed through
    /// ComputeProject as the program does, and the rules they rest on.
    /// </summary>
    [Collection("Connectors")]
    public class ComputeTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly DbHandler _dbh;
        readonly ObneBex.One8Handler _h;

        public ComputeTests()
        {
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(ComputeTests).Assembly.Location);
            DbConfigure.UseSqlite = true;
            DbConfigure.SqliteFilename = Path.Combine(_dir, "main.db");
            DbConfigure.GrowthFilename = Path.Combine(_dir, "g.db");
            DbConfigure.SaToLandadexFilename = Path.Combine(_dir, "s.db");
            DbConfigure.LandadexToSaFilename = Path.Combine(_dir, "l.db");
            DbConfigure.InitDbConfiguration(null);
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _h = _dbh._One8Handler;
        }

        public void Dispose()
        {
            _h.Speedy.Dispose();
            _h.Dispose();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        // One species (DF) with Doyle and Smalian rules, no bark (ratio 1); a stand of 10 acres
        // with the given plots of 1/10-acre fixed trees, each tree given as (dbh, form factor,
        // bole height, segment lengths with sort/grade codes).
        int makeProject(params (double dbh, short ff, double bole, (short len, string sort, string grade)[] segs)[][] plots)
        {
            var folder = new CompanyFolder { CompanyMain = new CompanyMain { Name = "Co" } };
            _h.Folders.Add(folder);
            Shadow sh(string n) { var s = new Shadow { Name = n, CompanyFolder = folder }; _h.Shadows.Add(s); return s; }
            Shadow spS = sh("SP"), soS = sh("SO"), grS = sh("GR"), lnS = sh("LN"), prS = sh("PR"), bfS = sh("BF"), cfS = sh("CF"), bkS = sh("BK");
            var stat = new StaticsSpecy { SpcsAbrv = "DF" };
            _h.StaticSpecies.Add(stat);
            var bd = new RulesBoardFoot { Shadow = bfS, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "EVEN", SplitLogLength = 40, Diameter = "Floor", Taper = "Standard" };
            var cu = new RulesCubicFoot { Shadow = cfS, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" };
            var bk = new RulesBarkFactor { Shadow = bkS, SpcsAbrv = "DF", Intercept = 0, Slope = 1 };
            _h.BoardFootRules.Add(bd); _h.CubicFootRules.Add(cu); _h.BarkFactor.Add(bk);
            var df = new ClassesTreeSpecy { Shadow = spS, SpcsAbrv = "DF", Abbreviation = "DF", InputCode = 1, StaticsSpecy = stat,
                RulesBoardFoot = bd, RulesCubicFoot = cu, RulesBarkFactor = bk, MinDia = 2, MinLen = 8, MaxLen = 40, Trim = 0, LbsPerCcf = 3000, ASubOHardCode = 1.5 };
            _h.Species.Add(df);
            _h.LogSorts.Add(new ClassesLogSort { Shadow = soS, InputCode = "1", Abbreviation = "SAW" });
            _h.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = "2", Abbreviation = "2S" });
            _h.LogLengths.Add(new ClassesLogLength { Shadow = lnS, Length = 40, Lower = 1, Upper = 40 });
            var project = new DataProjectMain { ProjectName = "P", CompanyMain = folder.CompanyMain,
                ShadowSetForData = new ShadowSetForData { CompanyFolder = folder, ClassesTreeSpeciesShadowId = spS.Id, ClassesLogSortShadowId = soS.Id, ClassesLogGradeShadowId = grS.Id, ClassesLogLengthShadowId = lnS.Id, ClassesLogPricingShadowId = prS.Id },
                ShadowSetForRule = new ShadowSetForRule { CompanyFolder = folder } };
            _h.Save();
            project.ShadowSetForData.ClassesTreeSpeciesShadowId = spS.Id; project.ShadowSetForData.ClassesLogSortShadowId = soS.Id;
            project.ShadowSetForData.ClassesLogGradeShadowId = grS.Id; project.ShadowSetForData.ClassesLogLengthShadowId = lnS.Id;
            project.ShadowSetForData.ClassesLogPricingShadowId = prS.Id;
            project.ShadowSetForRule.RulesBoardFootShadowId = bfS.Id; project.ShadowSetForRule.RulesCubicFootShadowId = cfS.Id; project.ShadowSetForRule.RulesBarkFactorShadowId = bkS.Id;
            var stand = new DataStandMain { StandName = "S1", NetGeographicAcres = 10, LegalAcres = 10 };
            project.DataStandMains.Add(stand);
            var pf = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMain = stand };
            _h.PlotFactors.Add(pf);
            int p = 0;
            foreach (var trees in plots)
            {
                var plot = new DataPlotMain { PlotNumber = (++p).ToString() };
                stand.DataPlotMains.Add(plot);
                short tn = 0;
                foreach (var t in trees)
                {
                    var tree = new DataTreeMain { ClassesTreeSpecy = df, TreeNumber = ++tn, SpcsAbrv = "DF", PlotFactorInput = "F", DataStandPlotFactor = pf, TreeCount = 1, Dbh = t.dbh, FormFactor = t.ff, FormPoint = 16,
                        BoleHeight = t.bole, TopDiameterFractionCode = "0", TreeType = "D" };
                    byte n = 0;
                    foreach (var s in t.segs)
                        tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = ++n, Length = s.len, SortCode = s.sort, GradeCode = s.grade });
                    plot.DataTreeMains.Add(tree);
                }
            }
            _h.DataProjects.Add(project);
            _h.Save();
            // The segment reader joins the project's own shadow set.
            project.ShadowSetForData.DataProjectMainId = project.Id;
            _h.Save();
            return project.Id;
        }

        [Fact]
        public void AStandComputesItsVolumesThroughTheProject()
        {
            var pid = makeProject(new[] { (20.0, (short)80, 32.0, new[] { ((short)16, "1", "2"), ((short)16, "1", "2") }) });
            var cp = new ComputeProject(false);
            cp.SetProject(_h, pid, new OptionsReport());
            var standId = _h.Stands.ReadAll().Single().Id;
            var stand = cp.GetComputed(_dbh, new OptionsCompute(), standId);
            var tree = stand.ComputedTrees.Single();
            Assert.True(tree.WasComputed, ((ComputeTree)tree).GetErrors().joined);
            var m = tree.Results.Metrics;
            // One tree on a 1/10-acre fixed plot stands for 10 trees an acre.
            Assert.Equal(10f, m.StandTpa);
            // Doyle on the butt log: ((top dib - 4) / 4)^2 x 16 feet, per tree times 10 an acre;
            // nothing deducted, so gross equals net.
            var butt = tree.GetComputeSegments()[0]._SG;
            var top = butt.TopDibRounded;
            Assert.Equal((float)Math.Round((top - 4) / 4.0 * ((top - 4) / 4.0) * 16) * 10, butt.Volumes.GrosBdFtPa);
            Assert.Equal(butt.Volumes.GrosBdFtPa, butt.Volumes.NettBdFtPa);
            Assert.Equal(butt.Volumes.NettBdFtPa, m.BdFtPa);
            // The stand of 10 acres holds that per acre volume ten times over.
            Assert.Equal(m.BdFtPa, stand.StandMetrics.BdFtPa);
            Assert.Equal((double)(m.BdFtPa * 10 / 1000), (double)stand.StandMetrics.TotalMbf.Value, 2);
        }
    }
}
