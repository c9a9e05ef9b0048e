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

        // A tree: species (null for none), dbh, cruiser form factor (whole percent, 0 for none),
        // bole and total height, top diameter code, and its segments (length, -1 for "--";
        // sort; grade; board and cubic diameter deduction).
        public class T
        {
            public string sp = "DF"; public double dbh = 20, bole = 48; public double? total; public short ff = 80; public string tdf = "F";
            public (short len, string sort, string grade, short dd)[] segs;
        }

        // Species DF (bark ratio 0.9 and ASubO 0.5 given on the species) and WH (bark ratio and
        // form factor from their rules), Doyle and Smalian rules, sorts 1 (saw), 0 (cull),
        // P (pole), G (piling), saw logs at $500 per MBF in 8 to 32 foot lengths; a stand of 10
        // acres with the given plots of 1/10-acre fixed trees.
        int makeProject(params T[][] plots)
        {
            var folder = new CompanyFolder { CompanyMain = new CompanyMain { Name = "Co" } };
            _h.Folders.Add(folder);
            Shadow sh(string n) { var s = new Shadow { Name = n, CompanyFolder = folder }; _h.Shadows.Add(s); return s; }
            Shadow spS = sh("SP"), soS = sh("SO"), grS = sh("GR"), lnS = sh("LN"), prS = sh("PR"), bfS = sh("BF"), cfS = sh("CF"), bkS = sh("BK"), ffS = sh("FF");
            var mbf = new StaticsUnitType { Name = "MBF", EnumValue = (int)UnitType.Mbf };
            _h.UnitTypes.Add(mbf); _h.UnitTypes.Add(new StaticsUnitType { Name = "Piece", EnumValue = (int)UnitType.Piece });
            var bd = new RulesBoardFoot { Shadow = bfS, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "EVEN", SplitLogLength = 40, Diameter = "Floor", Taper = "Standard" };
            var cu = new RulesCubicFoot { Shadow = cfS, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" };
            _h.BoardFootRules.Add(bd); _h.CubicFootRules.Add(cu);
            foreach (var a in new[] { "DF", "WH" })
            {
                var stat = new StaticsSpecy { SpcsAbrv = a };
                _h.StaticSpecies.Add(stat);
                var s = new ClassesTreeSpecy { Shadow = spS, SpcsAbrv = a, Abbreviation = a, InputCode = a == "DF" ? 1 : 2, StaticsSpecy = stat,
                    RulesBoardFoot = bd, RulesCubicFoot = cu, MinDia = 4, MinLen = 8, MaxLen = 40, Trim = 0, LbsPerCcf = 3000, ASubOHardCode = 0.5 };
                if (a == "DF") s.BarkFactorHardCode = 0.9;
                else
                {
                    s.RulesBarkFactor = new RulesBarkFactor { Shadow = bkS, SpcsAbrv = a, Intercept = 0.92, Slope = 0.0016 };
                    s.RulesFormFactor = new RulesFormFactor { Shadow = ffS, SpcsAbrv = a, Avalue = 0.9, Bvalue = -0.5 };
                }
                _h.Species.Add(s);
            }
            foreach (var (c, d) in new[] { ("1", "SAW"), ("0", "CULL"), ("P", "POLE"), ("G", "PILING") })
                _h.LogSorts.Add(new ClassesLogSort { Shadow = soS, InputCode = c, Abbreviation = d, Description = d });
            foreach (var c in new[] { "2", "0" })
                _h.LogGrades.Add(new ClassesLogGrade { Shadow = grS, InputCode = c, Abbreviation = c });
            var len = new ClassesLogLength { Shadow = lnS, Length = 32, Lower = 8, Upper = 32 };
            _h.LogLengths.Add(len);
            _h.LogPrices.Add(new PricesLog { ClassesLogLength = len, IsActive = true, Price = 500,
                ClassesLogPricing = new ClassesLogPricing { Shadow = prS, ProductName = "SAW", Destination = "MILL", SortCodeGroup = "1", StaticsUnitType = mbf } });
            var project = new DataProjectMain { ProjectName = "P", CompanyMain = folder.CompanyMain,
                ShadowSetForData = new ShadowSetForData { CompanyFolder = folder }, ShadowSetForRule = new ShadowSetForRule { CompanyFolder = folder } };
            _h.Save();
            var set = project.ShadowSetForData;
            set.ClassesTreeSpeciesShadowId = spS.Id; set.ClassesLogSortShadowId = soS.Id; set.ClassesLogGradeShadowId = grS.Id;
            set.ClassesLogLengthShadowId = lnS.Id; set.ClassesLogPricingShadowId = prS.Id;
            project.ShadowSetForRule.RulesBoardFootShadowId = bfS.Id; project.ShadowSetForRule.RulesCubicFootShadowId = cfS.Id;
            project.ShadowSetForRule.RulesBarkFactorShadowId = bkS.Id; project.ShadowSetForRule.RulesFormFactorShadowId = ffS.Id;
            var stand = new DataStandMain { StandName = "S1", NetGeographicAcres = 10, LegalAcres = 10 };
            project.DataStandMains.Add(stand);
            var pf = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMain = stand };
            _h.PlotFactors.Add(pf);
            var species = _h.Species.ReadAll();
            int p = 0;
            foreach (var trees in plots)
            {
                var plot = new DataPlotMain { PlotNumber = (++p).ToString() };
                stand.DataPlotMains.Add(plot);
                short tn = 0;
                foreach (var t in trees)
                {
                    var tree = new DataTreeMain { ClassesTreeSpecy = species.FirstOrDefault(x => x.SpcsAbrv == t.sp), TreeNumber = ++tn, SpcsAbrv = t.sp, PlotFactorInput = "F", DataStandPlotFactor = pf, TreeCount = 1,
                        Dbh = t.dbh, FormFactor = t.ff > 0 ? t.ff : (short?)null, FormPoint = 16, BoleHeight = t.bole, TotalHeight = t.total, TopDiameterFractionCode = t.tdf, TreeType = "D" };
                    byte n = 0;
                    foreach (var s in t.segs)
                        tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = ++n, Length = s.len > 0 ? s.len : (short?)null, IsLengthDashDash = s.len < 0,
                            SortCode = s.sort, GradeCode = s.grade, BdFtDD = s.dd, CuFtDD = s.dd });
                    plot.DataTreeMains.Add(tree);
                }
            }
            _h.DataProjects.Add(project);
            _h.Save();
            // The segment reader joins the project's own shadow set.
            set.DataProjectMainId = project.Id;
            _h.Save();
            return project.Id;
        }

        ComputeStand compute(params T[][] plots)
        {
            var cp = new ComputeProject(false);
            cp.SetProject(_h, makeProject(plots), new OptionsReport());
            return cp.GetComputed(_dbh, new OptionsCompute(), _h.Stands.ReadAll().Single().Id);
        }

        static (short, string, string, short) saw(short len, short dd = 0) => (len, "1", "2", dd);

        [Fact]
        public void AStandComputesItsVolumesAndValueThroughTheProject()
        {
            var stand = compute(new[] { new T { segs = new[] { saw(16), saw(16, 2), saw(16) } } });
            var tree = stand.ComputedTrees.Single();
            Assert.True(tree.WasComputed, ((ComputeTree)tree).GetErrors().joined);
            // By hand: DOB at the form point (16 ft) 20 x 0.80 = 16, top DOB 6 (code F) at the
            // bole (48 ft); bark 0.9 gives DIBs 18 at 4 ft, 14.4 at 16, 5.4 at 48. LSubO =
            // 32(14.4 - 0.5 x 5.4)/(14.4 - 5.4) = 41.6; DIB at 32 = 14.4 x 25.6/33.6 = 10.97; the
            // parabola below the form point gives 19.88 at the stump. Floored: 19|14|10|5.
            // Doyle ((d-4)/4)^2 x 16: 100, 36 (net at 10-2 = 8: 16), 1: gross 137, net 117.
            // Smalian 0.00272708 x 16 x (t^2 + b^2): 24.304, 12.915 (net 8,12: 9.076), 5.454:
            // gross 42.673, net 38.834. 10 trees an acre; 10 acres.
            var m = tree.Results.Metrics;
            Assert.Equal(10f, m.StandTpa);
            Assert.Equal(1370f, m.GrossBdFtPa);
            Assert.Equal(1170f, m.BdFtPa);
            Assert.Equal(426.73, m.GrossCuFtPa.Value, 1);
            Assert.Equal(388.34, m.CuFtPa.Value, 1);
            Assert.Equal(m.BdFtPa, stand.StandMetrics.BdFtPa);
            Assert.Equal(m.GrossCuFtPa.Value, stand.StandMetrics.GrossCuFtPa.Value, 2);
            Assert.Equal(11.7, stand.StandMetrics.TotalMbf.Value, 3);
            // $500 an MBF: per tree 117/1000 x 500 = 58.50; the stand 11.7 MBF x 500 = 5850.
            Assert.Equal(58.5f, tree.Results.Revenues.PerPiece, 2);
            Assert.Equal(5850.0, tree.Results.Revenues.Total, 1);
        }
    }
}
