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

        // A tree: species (null for none), dbh, cruiser form factor (whole percent, 0 for none),
        // bole and total height, top diameter code, percent code of its segments ("1" for
        // deductions in percent), and its segments (length, -1 for "--"; sort; grade; board and
        // cubic diameter deduction).
        public class T
        {
            public string sp = "DF"; public double dbh = 20, bole = 48; public double? total; public short ff = 80; public string tdf = "F", pd;
            public (short len, string sort, string grade, short dd)[] segs;
        }

        // Species DF (bark ratio 0.9 and ASubO 0.5 given on the species) and WH (bark ratio and
        // form factor from their rules), Doyle and Smalian rules, sorts 1 (saw), 0 (cull),
        // P (pole), G (piling), saw logs at $500 per MBF in 8 to 32 foot lengths; a stand of 10
        // acres with the given plots of 1/10-acre fixed trees.
        int makeProject(bool pnp, T[][] plots)
        {
            var folder = new CompanyFolder { CompanyMain = new CompanyMain { Name = "Co" } };
            _h.Folders.Add(folder);
            Shadow sh(string n) { var s = new Shadow { Name = n, CompanyFolder = folder }; _h.Shadows.Add(s); return s; }
            Shadow spS = sh("SP"), soS = sh("SO"), grS = sh("GR"), lnS = sh("LN"), prS = sh("PR"), bfS = sh("BF"), cfS = sh("CF"), bkS = sh("BK"), ffS = sh("FF");
            // The unit types and species codes are the new database's own.
            var mbf = _h.UnitTypes.ReadAll().First(x => x.EnumValue == (int)UnitType.Mbf);
            var bd = new RulesBoardFoot { Shadow = bfS, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", SplitLogRule = "EVEN", SplitLogLength = 40, Diameter = "Floor", Taper = "Standard" };
            var cu = new RulesCubicFoot { Shadow = cfS, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" };
            _h.BoardFootRules.Add(bd); _h.CubicFootRules.Add(cu);
            foreach (var a in new[] { "DF", "WH" })
            {
                var stat = _h.StaticSpecies.ReadAll().First(x => x.SpcsAbrv == a);
                var s = new ClassesTreeSpecy { Shadow = spS, SpcsAbrv = a, Abbreviation = a, InputCode = a == "DF" ? 1 : 2, StaticsSpeciesId = stat.Id,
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
                ClassesLogPricing = new ClassesLogPricing { Shadow = prS, ProductName = "SAW", Destination = "MILL", SortCodeGroup = "1", StaticsUnitTypeId = mbf.Id } });
            var project = new DataProjectMain { ProjectName = "P", CompanyMain = folder.CompanyMain,
                ShadowSetForData = new ShadowSetForData { CompanyFolder = folder }, ShadowSetForRule = new ShadowSetForRule { CompanyFolder = folder } };
            _h.Save();
            var set = project.ShadowSetForData;
            if (pnp) addPnpTables(sh, set, _h.StaticSpecies.ReadAll().First(x => x.SpcsAbrv == "DF"));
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
                            SortCode = s.sort, GradeCode = s.grade, BdFtDD = s.dd, CuFtDD = s.dd, BdFtPD = t.pd });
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

        // Poles (grade H1, 30 to 40 feet, $150 a piece) and pilings (grade A, same lengths, $90 a
        // piece) for DF; a pole needs DIB 15 and DOB 16 at 6 feet and a top of 10 (DOB 11), a
        // piling the same at 3 feet.
        void addPnpTables(Func<string, Shadow> sh, ShadowSetForData set, StaticsSpecy df)
        {
            var piece = _h.UnitTypes.ReadAll().First(x => x.EnumValue == (int)UnitType.Piece);
            var combo = new SpecSpeciesCombo { SpcsAbrvGroup = "DF" };
            _h.SpeciesComboMaps.Add(new MapSpeciesCombo { SpecSpeciesCombo = combo, StaticsSpeciesId = df.Id });
            Shadow pg = sh("PG"), pl = sh("PL"), pp = sh("PP"), ig = sh("IG"), il = sh("IL"), ip = sh("IP");
            _h.Save();
            var g = new ClassesPoleGrade { Shadow = pg, ClassName = "H1", SortOrder = 1 };
            var l = new ClassesPoleLength { Shadow = pl, Length = 30, Lower = 30, Upper = 40 };
            var pr = new ClassesPolePricing { Shadow = pp, SpecSpeciesCombo = combo, UnlinkedPoleGradeShadowId = pg.Id, UnlinkedPoleLengthShadowId = pl.Id };
            _h.PoleDiams.Add(new SpecPoleDia { ClassesPoleGrade = g, ClassesPoleLength = l, ClassesPolePricing = pr, MinDib = 15, MinDob = 16 });
            _h.PoleTops.Add(new SpecPoleTop { ClassesPoleGrade = g, ClassesPolePricing = pr, MinTopDib = 10, MinTopDob = 11 });
            _h.PolePrices.Add(new SpecPolePrice { ClassesPoleGrade = g, ClassesPoleLength = l, Price = 150,
                SpecPoleUnitPrice = new SpecPoleUnitPrice { ClassesPolePricing = pr, StaticsUnitTypeId = piece.Id } });
            var ipr = new ClassesPilingPricing { Shadow = ip, SpecSpeciesCombo = combo, UnlinkedPilingGradeShadowId = ig.Id, UnlinkedPilingLengthShadowId = il.Id };
            _h.PilingPrices.Add(new SpecPilingPrice { StaticsUnitTypeId = piece.Id, Price = 90, SpecPilingDim = new SpecPilingDim { ClassesPilingPricing = ipr,
                ClassesPilingGrade = new ClassesPilingGrade { Shadow = ig, ClassName = "A", SortOrder = 1 }, ClassesPilingLength = new ClassesPilingLength { Shadow = il, Length = 30, Lower = 30, Upper = 40 },
                MinH3Dib = 15, MinH3Dob = 16, MinTopDib = 10, MinTopDob = 11 } });
            set.ClassesPoleGradeShadowId = pg.Id; set.ClassesPoleLengthShadowId = pl.Id; set.ClassesPolePricingShadowId = pp.Id;
            set.ClassesPilingGradeShadowId = ig.Id; set.ClassesPilingLengthShadowId = il.Id; set.ClassesPilingPricingShadowId = ip.Id;
        }

        ComputeStand compute(params T[][] plots) => compute(false, plots);
        ComputeStand compute(bool pnp, params T[][] plots)
        {
            var cp = new ComputeProject(false);
            cp.SetProject(_h, makeProject(pnp, plots), new OptionsReport { Pole_Units = UnitType.Piece, Piling_Units = UnitType.Piece });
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

        [Fact]
        public void AStandWithoutAcreageIsComputedAsOneAcre()
        {
            // The tree of the first test, 1170 net board feet an acre, on a stand with no acres
            // recorded: the default acreage of 1 gives 1.17 MBF in all.
            var id = makeProject(false, new[] { new[] { new T { segs = new[] { saw(16), saw(16, 2), saw(16) } } } });
            var s = _h.Context.Set<DataStandMain>().Single();
            s.NetGeographicAcres = null; s.LegalAcres = null;
            _h.Save();
            var cp = new ComputeProject(false);
            cp.SetProject(_h, id, new OptionsReport());
            var stand = cp.GetComputed(_dbh, new OptionsCompute { UseDefaultAcreage = true }, s.Id);
            Assert.Equal(1f, stand.StandMetrics.ProofedAcres);
            Assert.Equal(1.17, stand.StandMetrics.TotalMbf.Value, 3);
        }

        [Fact]
        public void TheStandSummarysDefectIsAShareOfTheGrossBoardFeet()
        {
            // The tree of the first test: 1370 gross and 1170 net board feet an acre, so a defect
            // of 200 / 1370 = 14.6%.
            var stand = compute(new[] { new T { segs = new[] { saw(16), saw(16, 2), saw(16) } } });
            var summary = new BllComputeReports.ComputeSpeciesStandSummary();
            Assert.True(summary.Compute(_h, _h.DataProjects.ReadAll().Single(x => x.ProjectName == "P"), new System.Collections.Generic.List<ComputeStand> { stand }));
            Assert.Equal(14.6f, summary.Results.Single().DefectPercent.Value, 1);
        }

        [Fact]
        public void APercentDeductionTakesItsShareOffTheNetTons()
        {
            // Under the percent code the deduction 5 takes 5% off the cubic feet, and so off the tons.
            var m = compute(new[] { new T { pd = "1", segs = new[] { saw(16, 5) } } }).ComputedTrees.Single().Results.Metrics;
            Assert.True(m.CuFtPa < m.GrossCuFtPa);
            Assert.Equal(0.95 * m.GrossTonsPa.Value, m.TonsPa.Value, 2);
        }

        [Fact]
        public void CullAndDashDashSegments()
        {
            var stand = compute(new[] {
                new T { segs = new[] { saw(16), ((short)16, "0", "0", (short)0), saw(16) } },
                new T { segs = new[] { saw(16), ((short)-1, "1", "2", (short)0) } },
                new T { segs = new[] { ((short)-1, "1", "2", (short)0), saw(16) } } });
            var t = stand.ComputedTrees.Cast<ComputeTree>().ToList();
            // The cull middle log (sort and grade 0) has no volume and is not a piece: the tree
            // keeps the butt and top logs of the first test, 100 + 1 board feet, 2 logs.
            Assert.Equal(0f, t[0].GetComputeSegments()[1]._SG.BoardFeet);
            Assert.Equal(1010f, t[0].Results.Metrics.GrossBdFtPa);
            Assert.Equal(20f, t[0].Results.Metrics.Lpa);
            // A "--" top runs from 16 feet to the top at the bole, 32 feet at top DIB 5:
            // Doyle (1/4)^2 x 32 = 2.
            var top = t[1].GetComputeSegments()[1]._SG;
            Assert.Equal(32f, top.Length);
            Assert.Equal(2f, top.BoardFeet);
            // "--" is allowed only on the last segment; otherwise the tree gets no segments.
            Assert.Contains(t[2].GetErrors().combined, e => e._error_id == (int)BllComputeHelpers.SegmentErrorId.BAD_DASH_DASH);
            Assert.Null(t[2].GetComputeSegments());
        }

        [Fact]
        public void BarkRatioAndFormFactorFromTheirRules()
        {
            // WH: no form factor entered, total height 64: the rule gives 0.9 - 0.5 x (16/64)^2
            // = 0.869, rounded to 0.87; DOB at the form point 20 x 0.87 = 17.4. Bark rule ratio
            // 0.92 + 0.0016 x DOB: DIB at breast height 20 x 0.952 = 19.04, at the form point
            // 17.4 x 0.94784 = 16.49.
            var tree = (ComputeTree)compute(new[] { new T { sp = "WH", ff = 0, total = 64, segs = new[] { saw(16) } } }).ComputedTrees.Single();
            Assert.Equal(0.87f, tree.Results.Metrics.FF.Value, 3);
            Assert.Equal(19.04f, tree.Results.DibBh.Value, 3);
            Assert.Equal(16.492f, tree.GetComputeSegments()[0]._SG.TopDib.Value, 3);
            Assert.Equal(0.9478f, tree.ComputeBarkFactorForDib(16.492f).Value, 3);
        }

        [Fact]
        public void PolesAndPilingsArePricedFromTheirOwnTables()
        {
            // A 32-foot pole and a 32-foot piling from the butt of the DF tree of the first test
            // (DIB 17.19 at 6 feet, 18.44 at 3 feet, top 10.97), each tree 10 to the acre on 10
            // acres: 100 pieces at $150 and at $90, in the tree's pole and piling segment set.
            T pnp(string sort) => new T { segs = new[] { ((short)32, sort, "2", (short)0) } };
            var trees = compute(true, new[] { pnp("P"), pnp("G") }).ComputedTrees;
            Assert.Equal(new[] { 15000.0, 9000.0 }, trees.Select(t => t.ComputeSegments_Pnp[0]._SG.Revenues.Total));
        }

        [Fact]
        public void ATreeWithoutSpeciesAndALogPastThePriceTable()
        {
            var trees = compute(new[] { new T { sp = null, segs = new[] { saw(16) } }, new T { segs = new[] { saw(40) } } }).ComputedTrees.Cast<ComputeTree>().ToList();
            Assert.Contains(trees[0].GetErrors().combined, e => e._error_id == (int)BllComputeHelpers.TreeErrorId.MISSING_SPECIES_CODE);
            // Saw logs are priced from 8 to 32 feet; a 40-foot log keeps its volume and has no value.
            Assert.Contains(trees[1].GetErrors().combined, e => e._error_id == (int)BllComputeHelpers.SegmentErrorId.PRICING_LENGTHS_NO_MATCH);
            Assert.True(trees[1].Results.Metrics.BdFtPa > 0);
            Assert.Equal(0.0, trees[1].Results.Revenues.Total);
        }

        [Fact]
        public void StatisticsOfAStandOfSeveralPlots()
        {
            // Plots of one, two and three trees of the first test (137 net board feet each), with
            // the statistics report's compute at 2 standard deviations and the default errors.
            T t() => new T { segs = new[] { saw(16), saw(16), saw(16) } };
            var stand = compute(new[] { t() }, new[] { t(), t() }, new[] { t(), t(), t() });
            var o = new OptionsReport { nStandardDeviations = 2 };
            var stats = new BllComputeReports.ComputeStatistics();
            Assert.True(stats.Compute(_h, new System.Collections.Generic.List<ComputeStand> { stand }, o.nStandardDeviations, o.CL, o.ME_percent_1, o.ME_percent_2, o.ME_percent_3, o.StatisticsUseAcreWeighting));
            var mbf = stats.Results.First();
            // By hand: a tree stands for 10/3 an acre over three plots, so the plots give 137 x
            // 10/3 x 10 acres / 1000 = 4.567, 9.133 and 13.700 MBF: mean 9.133, sample SD 4.567,
            // CV 50%, SE 4.567/sqrt(3) = 2.637, 28.868% of the mean. The stand: 6 trees, 2.74 MBF
            // an acre, 27.4 MBF; limits 2.74 +- 28.868% = 1.949 to 3.531, 27.4 +- 7.910 = 19.490
            // to 35.310. Plots needed at 2 SD for 5, 10 and 15% error: (2 x 50 / E)^2 = 400, 100, 44.
            Assert.Equal(50f, mbf.CV_percent.Value, 2);
            Assert.Equal(28.868f, mbf.SE_percent.Value, 2);
            Assert.Equal(new[] { 1.949, 2.74, 3.531, 19.49, 27.4, 35.31 },
                new[] { mbf.item_low, mbf.item_avg, mbf.item_hi, mbf.total_low, mbf.total_avg, mbf.total_hi }.Select(x => Math.Round((double)x.Value, 3)));
            Assert.Equal((400, 100, 44), (mbf.required_1.Value, mbf.required_2.Value, mbf.required_3.Value));
        }

        [Fact]
        public void ProjectCostsOfAProjectWithoutACostTable()
        {
            // The project of the pole and piling test has no cost table: no costs, and the message
            // that the YARDING entry is missing.
            var cp = new ComputeProject(false);
            cp.SetProject(_h, makeProject(true, new[] { new[] { new T { segs = new[] { saw(16) } } } }), new OptionsReport { Pole_Units = UnitType.Piece, Piling_Units = UnitType.Piece });
            var stand = cp.GetComputed(_dbh, new OptionsCompute(), _h.Stands.ReadAll().Single().Id);
            var costs = new BllComputeReports.ComputeProjectCosts();
            var said = new System.Collections.Generic.List<string>();
            using (TheWindow.Answer(f => { said.Add(TheWindow.Said(f)); f.Close(); }))
                Assert.True(costs.ComputeCosts(_h, cp, new System.Collections.Generic.List<ComputeStand> { stand }, new DTOs.FinanceRevenueRecord(), false, null, null, UnitType.Piece, UnitType.Piece, false));
            Assert.Equal(0.0, costs.Footer.costs.Total);
            Assert.Contains(said, x => x.Contains("YARDING"));
        }

        [Fact]
        public void IdahoScribnerTakesItsOffsetFromTheFiveInchLine()
        {
            // Scribner 0.79 x 25 - 2 x 5 - 4 = 5.75 per 16 feet rounds to 10; Idaho takes 10 off.
            Assert.Equal(10, ProcessLogVolumes.scribner_bdft(16, 5));
            Assert.Equal(0, ProcessLogVolumes.idaho_scribner_bdft(16, 5));
        }

        [Fact]
        public void SorensonTapersTheTopDiameterAlongTheLog()
        {
            // 0.00545415 x 16 x (10 + 16 x 0.05)^2 = 0.0872664 x 116.64 = 10.18 cubic feet.
            Assert.Equal(10.18f, ProcessLogVolumes.sorenson_cubic(16, 10, null).Value, 2);
        }

        [Fact]
        public void ABoardRuleWithoutASplitLengthLeavesTheVolumesAtZero()
        {
            // With no split length the rule makes no logs: the segment reports the rule and the
            // tree computes without volume.
            var id = makeProject(false, new[] { new[] { new T { segs = new[] { saw(16) } } } });
            _h.Context.Set<RulesBoardFoot>().Single(x => x.Shadow.Name == "BF").SplitLogLength = 0;
            _h.Save();
            var cp = new ComputeProject(false);
            cp.SetProject(_h, id, new OptionsReport());
            var tree = (ComputeTree)cp.GetComputed(_dbh, new OptionsCompute(), _h.Stands.ReadAll().Single().Id).ComputedTrees.Single();
            Assert.Contains(tree.GetComputeSegments()[0].GetErrors().combined, e => e._error_id == (int)BllComputeHelpers.SegmentErrorId.INVALID_BOARD_RULE);
            Assert.Equal(0f, tree.Results.Metrics.BdFtPa);
        }

        [Fact]
        public void AWildcardSortGroupPricesTheLogsOfAnySort()
        {
            // The price rule's sort group "*" takes the saw logs of the first test: $58.50 a tree.
            var id = makeProject(false, new[] { new[] { new T { segs = new[] { saw(16), saw(16, 2), saw(16) } } } });
            _h.Context.Set<ClassesLogPricing>().Single().SortCodeGroup = "*";
            _h.Save();
            var cp = new ComputeProject(false);
            cp.SetProject(_h, id, new OptionsReport());
            var tree = cp.GetComputed(_dbh, new OptionsCompute(), _h.Stands.ReadAll().Single().Id).ComputedTrees.Single();
            Assert.Equal(58.5f, tree.Results.Revenues.PerPiece, 2);
        }

        [Fact]
        public void ACountTreeTakesTheFormFactorBetweenItsMeasuredNeighbours()
        {
            // Measured trees of 16 and 20 inches at form factors 0.80 and 0.70; a count tree of
            // 18 inches lies halfway between them, at 0.75.
            var id = makeProject(false, new[] { new[] { new T { dbh = 16, segs = new[] { saw(16) } }, new T { dbh = 20, ff = 70, segs = new[] { saw(16) } },
                new T { dbh = 18, segs = new (short, string, string, short)[0] } } });
            var count = _h.Context.Set<DataTreeMain>().Single(x => x.Dbh == 18);
            count.IsCountTree = true; count.BoleHeight = null; count.FormFactor = null;
            _h.Save();
            var cp = new ComputeProject(false);
            cp.SetProject(_h, id, new OptionsReport());
            var trees = cp.GetComputed(_dbh, new OptionsCompute(), _h.Stands.ReadAll().Single().Id).ComputedTrees;
            Assert.Equal(0.75f, trees.Single(x => x._IsCountTree).Results.Metrics.FF.Value, 3);
        }

        [Fact]
        public void ATopWithoutRoomForALogIsDroppedAndTheLogBelowBecomesTheTop()
        {
            // The species' minimum diameter is reached at 50.9 feet, so an 8-foot top at 44 feet
            // has no room for a log; it goes and the 12-foot log below it is the top.
            var segs = ((ComputeTree)compute(new[] { new T { segs = new[] { saw(16), saw(16), saw(12), saw(8) } } }).ComputedTrees.Single()).GetComputeSegments();
            Assert.Equal(3, segs.Length);
            Assert.True(segs[2]._SG.TopSegment);
        }

        [Fact]
        public void ALogJoinedToTheTopBecomesTheTop()
        {
            // The butt log's join code merges the two logs into one, which is both butt and top.
            var seg = ((ComputeTree)compute(new[] { new T { pd = "+", segs = new[] { saw(16), saw(16) } } }).ComputedTrees.Single()).GetComputeSegments().Single();
            Assert.True(seg._SG.TopSegment);
        }
    }
}
