using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>The stand's sampling statistics, printed by StatsStatisticsSubReport with the plots required for the SE targets (Labels).</summary>
    public class StatisticsReport : ColumnsReport, IReportDetail<ComputesStatisticRecord>, IReportLabels<float>
    {
        public ComputesStatisticRecord Details { get; set; }
        public List<float> Labels { get; set; }
        protected override IList Rows => Details?.Statistics?.ToList();

        public StatisticsReport() : base("Statistics")
        {
            var stats = new StatsStatisticsSubReport();
            ListingHost.ReportSource = stats;
            ListingHost.BeforePrint += (s, e) => { stats.Footers = Details?.StatisticsFooter; stats.Labels = Labels; };
        }
    }
}
