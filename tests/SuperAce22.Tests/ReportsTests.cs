/*
 * Tests that render reports and check their printed text, in two ways. Some build a report object
 * straight from DTO lists, lay it out with CreateDocument and read back the text lines of every
 * page. Others seed a project database with Trees or a lambda, open the main form, and drive the
 * Reports menu through Run. Run answers each window the menu opens: it ticks titles in the report
 * picker, keeps each preview's text under the window's caption, and records and closes each
 * message. The assertions then parse those lines, matching columns by regex or by counting numeric
 * tokens.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Db_Two2;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DTOs;
using Reports_DevEx;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// xUnit runs the test classes that share the "Connectors" collection one at a time, never in
    /// parallel with each other.
    /// </summary>
    [Collection("Connectors")]
    public class ReportsTests
    {
        /// <summary>
        /// The culture is set before CreateDocument because numbers are formatted during layout,
        /// and assertions such as "1,234.50" need en-US separators; it stays set on the thread
        /// afterwards. Each page's non-public Lines field is read by reflection as a list of
        /// strings, and the pages are joined in order.
        /// </summary>
        static List<string> PrintedLines(XtraReport report)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            // Pages is filled by CreateDocument, so it must run before the pages are read.
            report.CreateDocument();
            var lines = typeof(Page).GetField("Lines", BindingFlags.NonPublic | BindingFlags.Instance);
            return report.Pages.SelectMany(p => (List<string>)lines.GetValue(p)).ToList();
        }

        /// <summary>
        /// TotalAcres is the sum of the three acre figures, e.g. North's 1000 + 200 + 34.5 =
        /// 1234.5, which prints as 1,234.50.
        /// </summary>
        static ReadTract Tract(string name, double timbered, double nonStocked, double nonTimbered, float mbf, float ccf)
        {
            var metrics = new CoreMetrics();
            metrics.SetTotalMbf(mbf);
            metrics.SetTotalCcf(ccf);
            return new ReadTract { TractName = name, TimberedAcres = timbered, NonStockedAcres = nonStocked, NonTimberedAcres = nonTimbered, TotalAcres = timbered + nonStocked + nonTimbered, Metrics = metrics };
        }

        /// <summary>
        /// The Project footer holds the sums of the two tracts: 1000 + 600.25 = 1600.25 timbered,
        /// 200 + 0 non-stocked, 34.5 + 10 = 44.5 non-timbered, 2500 + 1200 = 3700 Mbf and 4100 +
        /// 2050 = 6150 Ccf. A null epilog means there is no stand list.
        /// </summary>
        static TractSummaryReport TractSummary(List<ReadStandHeader> epilog) => new TractSummaryReport
        {
            Header = new List<ReadStandHeader> { new ReadStandHeader { StandId = 1, TractName = "North", StandName = "N-1", Acres = 40 } },
            Epilog = epilog,
            Details = new List<ReadTract> { Tract("North", 1000, 200, 34.5, 2500, 4100), Tract("South", 600.25, 0, 10, 1200, 2050) },
            Footers = Tract("Project", 1600.25, 200, 44.5, 3700, 6150),
        };

        // A statistics row of an SD of 1, a CL of 2 and a CV% and SE% of zero, as of plots all alike, prints
        // its percents as 0.00, not blank.
        [Fact]
        public void StatisticsPrintAZeroPercentAsANumber()
        {
            // The regex allows any run of whitespace between columns, so only the order and the
            // two-decimal format of the four values are checked.
            var lines = PrintedLines(new StatsStatisticsSubReport { DataSource = new List<ComputesStatsStatistics> { new ComputesStatsStatistics { nSD = 1, CL = 2, CV_percent = 0, SE_percent = 0 } } });
            Assert.Contains(lines, l => Regex.IsMatch(l, @"1\.00\s+2\.00\s+0\.00\s+0\.00"));
        }

        [Fact]
        public void TractSummaryPrintsEachTractsBoundValuesAndTheProjectTotals()
        {
            var lines = PrintedLines(TractSummary(null));

            // Single requires exactly one line holding both North and 1,234.50, so the header's
            // North stand line must not also carry the tract's total acres.
            var north = lines.Single(l => l.Contains("North") && l.Contains("1,234.50"));
            Assert.Contains("1,000.00", north);
            Assert.Contains("2,500", north);
            Assert.Contains("4,100", north);
            // South's total acres are 600.25 + 0 + 10 = 610.25.
            Assert.Contains(lines, l => l.Contains("South") && l.Contains("610.25") && l.Contains("2,050"));
        }

        [Fact]
        public void TractSummaryListsTheStandsOnlyWhenThereIsAnEpilog()
        {
            var epilog = new List<ReadStandHeader>
            {
                new ReadStandHeader { TractName = "North", StandName = "N-1", State = "OR", County = "Lane" },
                new ReadStandHeader { TractName = "South", StandName = "S-7", State = "OR", County = "Linn" },
            };

            // The header names only N-1, so S-7 can appear only through the epilog.
            Assert.DoesNotContain(PrintedLines(TractSummary(null)), l => l.Contains("S-7"));
            var lines = PrintedLines(TractSummary(epilog));
            Assert.Contains(lines, l => l.Contains("S-7") && l.Contains("Linn"));
            Assert.Contains(lines, l => l.Contains("N-1") && l.Contains("Lane"));
        }

        [Fact]
        public void TractSummaryWithAStandListPrintedAgainKeepsItsPageHeader()
        {
            var report = TractSummary(new List<ReadStandHeader> { new ReadStandHeader { TractName = "South", StandName = "S-7" } });

            // The same report object is rendered twice, and the second layout must still carry the
            // "Project:" page header.
            Assert.Contains(PrintedLines(report), l => l.Contains("Project:"));
            Assert.Contains(PrintedLines(report), l => l.Contains("Project:"));
        }

        [Fact]
        public void LogStockPrintsANetVolumeColumnPerDiameterClass()
        {
            // The upper bound of 0 on the second class prints as "12+". There is one DiaMetrics
            // value per label, in the same order, so 4.25 and 7 print as 4.250 and 7.000 under
            // 6-11 and 12+.
            var report = new LogStockSortGradeMbfReport
            {
                Header = new List<ReadStandHeader> { new ReadStandHeader { StandId = 1, TractName = "North", StandName = "N-1" } },
                Labels = new List<Db_Two2.ClassesLogDia> { new Db_Two2.ClassesLogDia { Lower = 6, Upper = 11 }, new Db_Two2.ClassesLogDia { Lower = 12, Upper = 0 } },
                Details = new List<ComputesSpeciesLogRecord> { new ComputesSpeciesLogRecord { SpeciesCode = "DF", SortCode = "1", GradeCode = "2S", GrossVolume = 12.5f, NetVolume = 11.25f, DefectPercent = 10, DiaMetrics = new float?[] { 4.25f, 7f } } },
                Footers = new ComboFooters<ComputesSpeciesLogRecord> { outer_sumry = new ComputesSpeciesLogRecord { SummaryKey = "Total", NetVolume = 11.25f } },
            };

            var lines = PrintedLines(report);

            Assert.Contains(lines, l => l.Contains("Gross Mbf") && l.Contains("6-11") && l.Contains("12+"));
            Assert.Contains(lines, l => l.StartsWith("DF") && l.Contains("12.500") && l.Contains("10.0") && l.Contains("4.250") && l.Contains("7.000"));
            Assert.Contains(lines, l => l.StartsWith("Total") && l.Contains("11.250"));
        }

        // S1 (40 acres) and S2 (20) of P1, each two 1/10-acre plots of a 21 or 22 inch DF and a 15 or 16
        // inch WH of three 16 foot logs.
        static void Trees(ObneBex.One8Handler db, DataProjectMain p)
        {
            // WH copies DF's ShadowId and board and cubic foot rule ids. Its static species is
            // looked up by abbreviation, and First throws if the database has no WH.
            var df = TheWindow.PriceDf(db, p);
            var wh = new ClassesTreeSpecy { ShadowId = df.ShadowId, SpcsAbrv = "WH", Abbreviation = "WH", InputCode = 2, StaticsSpeciesId = db.StaticSpecies.ReadAll().First(x => x.SpcsAbrv == "WH").Id,
                MinDia = 4, MinLen = 8, MaxLen = 40, LbsPerCcf = 2800, ASubOHardCode = 0.5, BarkFactorHardCode = 0.9, MaxTreeDBH = 80, RulesBoardFootId = df.RulesBoardFootId, RulesCubicFootId = df.RulesCubicFootId };
            // Saved before the trees below, which refer to wh by its Id.
            db.Species.Add(wh);
            db.Save();
            // Ids 1 and 2 are the two stands. Each stand gets one fixed-area plot factor of 0.1
            // acre, which the trees of both its plots share.
            foreach (var id in new[] { 1, 2 })
            {
                var pf = new DataStandPlotFactor { InputCode = "F", PfType = (int)ParseCore.PfType.FixedArea, PfValue = 0.1, DataStandMainId = id };
                for (int n = 1; n <= 2; n++)
                {
                    var plot = new DataPlotMain { PlotNumber = n.ToString(), DataStandMainId = id };
                    // For plot n, DF gets 20 + n and WH gets 14 + n inches: plot 1 has 21 and 15,
                    // plot 2 has 22 and 16. TreeNumber is the count so far plus one, so DF is tree
                    // 1 and WH is tree 2.
                    foreach (var (sp, d) in new[] { (df, 20 + n), (wh, 14 + n) })
                    {
                        var t = new DataTreeMain { ClassesTreeSpeciesId = sp.Id, TreeNumber = (short)(plot.DataTreeMains.Count + 1), SpcsAbrv = sp.SpcsAbrv, PlotFactorInput = "F", DataStandPlotFactor = pf,
                            TreeCount = 1, Dbh = d, FormFactor = 80, FormPoint = 16, BoleHeight = 48, TopDiameterFractionCode = "F", TreeType = "D" };
                        // Three 16 foot logs add up to the bole height of 48.
                        for (byte g = 1; g <= 3; g++)
                            t.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = g, Length = 16, SortCode = "1", GradeCode = "2", BdFtDD = 0, CuFtDD = 0 });
                        plot.DataTreeMains.Add(t);
                    }
                    db.Plots.Add(plot);
                }
            }
            db.Save();
        }

        // The reports of these titles run from the menu on the stands selected on Home (or, off Home,
        // on the current stand); each preview's lines by its title, and each message's text.
        static void Run(MainForm form, string[] titles, Dictionary<string, string[]> previews, List<string> said = null, bool home = true)
        {
            // On Home every stand row is selected, so the reports cover all stands; with home
            // false the current screen and its stand are kept.
            if (home) { form.SwitchScreen(WhichScreen.Main); form._saView.view.selectAll(); }
            // Each window is answered in turn. A message is recorded and closed. The report picker
            // gets each title ticked and its accept button clicked. A window with a single text
            // box is a preview: its lines are stored under the window's caption, which need not
            // equal the menu title, and it is closed.
            using (TheWindow.Answer(f =>
            {
                if (TheWindow.Said(f) != null) { said?.Add(TheWindow.Said(f)); f.Close(); }
                else if (f is IxteTro.ReportForm frm)
                {
                    var list = frm.Controls.OfType<CheckedListBox>().Single();
                    // IndexOf gives -1 for a title the list lacks, and SetItemChecked then throws.
                    foreach (var title in titles) list.SetItemChecked(list.Items.IndexOf(title), true);
                    ((Button)frm.AcceptButton).PerformClick();
                }
                else if (f.Controls.OfType<TextBox>().SingleOrDefault() is TextBox box) { previews[f.Text] = box.Lines; f.Close(); }
            }))
            using (new TheWindow.Posts())
            {
                TheWindow.Click(form, "barBtnReports");
                // Waits until the previews plus the messages number at least one per requested
                // title.
                TheWindow.Until(() => previews.Count + (said?.Count ?? 0) >= titles.Length);
            }
        }

        // The reports of log or tree diameter classes, on a project that has none typed yet: no message; Stand Summary prints.
        [Fact]
        public async Task ReportsOfDiameterClassesGiveNoMessageWhenThereAreNoClasses()
        {
            var previews = new Dictionary<string, string[]>();
            var said = new List<string>();
            using (var form = await TheWindow.Open(Trees))
                Run(form, new[] { "Stand Summary", "Stand Summary - Size Class", "Species, Sort, Grade, Len - Board Foot Volumes", "Species, Sort, Grade, Len - Cubic Foot Volumes",
                    "Species, Sort, Grade - Board Foot Volumes", "Species, Sort, Grade - Cubic Foot Volumes", "Log Stock - MBF by Species, Sort, Grade, Len, Diam",
                    "Log Stock - CCF by Species, Sort, Grade, Len, Diam", "Log Stock - Tons by Species, Sort, Grade, Len, Diam" }, previews, said);

            // None of the nine reports gave a message, and each of them opened a preview.
            Assert.Equal(new string[0], said);
            Assert.Equal(9, previews.Count);
            Assert.Contains(previews["Stand Summary"], l => l.StartsWith("Total"));
        }

        // S1 (40 acres) and S2 (20) of P1, each two 1/10-acre plots of a 21 or 22 inch DF and a 15 or 16
        // inch WH of three 16 foot logs; both stands selected on Home, six reports run from the menu.
        [Fact]
        public async Task ReportsRunFromTheMenuPrintHeaderValuesBesideTheirLabelsAndTotalsThatAgreeWithTheirRows()
        {
            var previews = new Dictionary<string, string[]>();
            using (var form = await TheWindow.Open((db, p) =>
            {
                // Two log diameter classes, 6-11 and 12 and up, under a new shadow linked to the
                // project's data set, give the log stock report its diameter columns.
                var dia = new Shadow { Name = "DI", CompanyFolderId = p.ShadowSetForData.CompanyFolderId };
                db.LogDiams.Add(new ClassesLogDia { Shadow = dia, Lower = 6, Upper = 11 });
                db.LogDiams.Add(new ClassesLogDia { Shadow = dia, Lower = 12, Upper = 0 });
                db.Save();
                p.ShadowSetForData.ClassesLogDiaShadowId = dia.Id;
                Trees(db, p);
            }))
            {
                var titles = new[] { "Distribution by Age Groups", "Stand Summary", "Log Stock - Tons by Species, Sort, Grade, Len, Diam",
                    "Plot Tree List Volume", "Tree Segment Volume", "Catalog Species Volume" };
                Run(form, titles, previews);
            }
            // Splits a line on spaces, removes thousands commas and keeps only the tokens that
            // parse as numbers, so its indices count numeric columns only: "Total 1,234.5 x 3"
            // gives [1234.5, 3].
            float[] numbers(string line) => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => float.TryParse(x.Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : float.NaN).Where(v => !float.IsNaN(v)).ToArray();

            // The header's values print beside their labels.
            Assert.Contains(previews["AgeClassReport"], l => Regex.IsMatch(l, @"^Tract:\s+T1\s+# Trees: 8\s+Grade: GR\s+Cruised:"));
            // The stand total's QM DBH is the one of its basal area and trees per acre.
            var total = numbers(previews["Stand Summary"].Single(l => l.StartsWith("Total")));
            // Here total[1] is trees per acre, total[2] is basal area and total[3] is QM DBH.
            // Basal area in square feet is 0.005454154 × DBH², so QM DBH = √(BA / (0.005454154 ×
            // TPA)), checked to one decimal place.
            Assert.Equal(Math.Sqrt(total[2] / (0.005454154 * total[1])), total[3], 1);
            // The grand total of the log stock: its gross tons, and a share of 100%, are its species totals'.
            var tons = previews["Log Stock Table - Tons"];
            var grand = numbers(tons.Single(l => l.StartsWith("Total")));
            // Rows starting with a species code, leaving out SAW sort rows. In these rows, x[0] is
            // gross tons and x[3] is the percent share.
            var species = tons.Where(l => Regex.IsMatch(l, "^(DF|WH) ") && !l.Contains("SAW")).Select(numbers).ToList();
            Assert.True(grand[0] > 0);
            Assert.Equal(species.Sum(x => x[0]), grand[0], 1);
            Assert.Equal(species.Sum(x => x[3]), grand[3], 1);
            // A plot's trees per acre are its two trees' 10 each, and the stand's are the plots' mean.
            var tpa = previews["Plot Tree List Volume"].Select(l => Regex.Match(l, @"^(?:[12]|Total)\s+(\d+\.\d{3})\s")).Where(m => m.Success).Select(m => m.Groups[1].Value);
            // Each tree on a 0.1 acre plot stands for 1 / 0.1 = 10 per acre, so a plot of two
            // trees is 20. The six matches are plots 1 and 2 and the total of each of the two
            // stands.
            Assert.Equal(Enumerable.Repeat("20.000", 6), tpa);
            // Each log of a tree shows its segment number.
            Assert.Equal(new[] { "1", "2", "3" }, previews["Tree Segment Volume"].Where(l => Regex.IsMatch(l, @"^1\s+1\s+DF\s")).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[10]).Take(3));
            // Each stand's total and the total print once, labelled as totals; a stand's Ccf is its rows' (each rounded).
            var catalog = previews["Catalog Species Age Volume"];
            Assert.Single(catalog, l => l.StartsWith("Total"));
            var s1 = catalog.Where(l => l.StartsWith("S1 ")).ToList();
            var s1Total = numbers(s1.Single(l => Regex.IsMatch(l, @"^S1\s+Total\s")));
            // The last-but-one number is Ccf. Each row is rounded on its own, so the rows' sum may
            // differ from the stand total by up to 1.
            Assert.InRange(s1.Where(l => !l.Contains("Total")).Sum(l => numbers(l)[numbers(l).Length - 2]) - s1Total[s1Total.Length - 2], -1, 1);
        }

        // Tree Input: 24 typed over the 20 inch DBH of S1's one tree and left in its editor, and Reports
        // at once; the Stand Summary prints the typed tree, of a QM DBH of 24 inches.
        [Fact]
        public async Task AReportRunRightAfterATypedTreeEditPrintsTheEditedTree()
        {
            var previews = new Dictionary<string, string[]>();
            using (var form = await TreeTests.onTreeInput())
            {
                var gv = TreeTests.treeGrid(form);
                var dgv = gv.GridControl.Controls.OfType<DataGridView>().Single();
                gv.FocusedColumn = gv.Columns["tree.Dbh"];
                // The edit is begun and the text is typed but never committed, so the report has
                // to pick up a value still in the editor.
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "24";
                // With home false the form stays on Tree Input, and the report runs on its current
                // stand.
                Run(form, new[] { "Stand Summary" }, previews, null, false);
            }
            var total = previews["Stand Summary"].Single(l => l.StartsWith("Total")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // The fifth token, after "Total", is QM DBH. With a single tree it equals that tree's
            // DBH, 24.0.
            Assert.Equal("24.0", total[4]);
        }
    }
}
