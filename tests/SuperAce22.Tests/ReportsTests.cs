using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DTOs;
using Reports_DevEx;
using Xunit;

namespace SuperAce22.Tests
{
    public class ReportsTests
    {
        static List<string> PrintedLines(XtraReport report)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            report.CreateDocument();
            var lines = typeof(Page).GetField("Lines", BindingFlags.NonPublic | BindingFlags.Instance);
            return report.Pages.SelectMany(p => (List<string>)lines.GetValue(p)).ToList();
        }

        static ReadTract Tract(string name, double timbered, double nonStocked, double nonTimbered, float mbf, float ccf)
        {
            var metrics = new CoreMetrics();
            metrics.SetTotalMbf(mbf);
            metrics.SetTotalCcf(ccf);
            return new ReadTract { TractName = name, TimberedAcres = timbered, NonStockedAcres = nonStocked, NonTimberedAcres = nonTimbered, TotalAcres = timbered + nonStocked + nonTimbered, Metrics = metrics };
        }

        static TractSummaryReport TractSummary(List<ReadStandHeader> epilog) => new TractSummaryReport
        {
            Header = new List<ReadStandHeader> { new ReadStandHeader { StandId = 1, TractName = "North", StandName = "N-1", Acres = 40 } },
            Epilog = epilog,
            Details = new List<ReadTract> { Tract("North", 1000, 200, 34.5, 2500, 4100), Tract("South", 600.25, 0, 10, 1200, 2050) },
            Footers = Tract("Project", 1600.25, 200, 44.5, 3700, 6150),
        };

        [Fact]
        public void TractSummaryPrintsEachTractsBoundValuesAndTheProjectTotals()
        {
            var lines = PrintedLines(TractSummary(null));

            var north = lines.Single(l => l.Contains("North") && l.Contains("1,234.50"));
            Assert.Contains("1,000.00", north);
            Assert.Contains("2,500", north);
            Assert.Contains("4,100", north);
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

            Assert.DoesNotContain(PrintedLines(TractSummary(null)), l => l.Contains("S-7"));
            var lines = PrintedLines(TractSummary(epilog));
            Assert.Contains(lines, l => l.Contains("S-7") && l.Contains("Linn"));
            Assert.Contains(lines, l => l.Contains("N-1") && l.Contains("Lane"));
        }

        [Fact]
        public void LogStockPrintsANetVolumeColumnPerDiameterClass()
        {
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
    }
}
