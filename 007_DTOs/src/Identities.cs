/*
 * Holds the result records for reforestation stocking, sampling statistics and timber value and
 * revenue reports, mostly as plain lists and footer rows. ComputesReforestRecord keeps one group
 * per stocking class in an array, and its named properties index that array, so Init must run
 * before any of them is used. CoreStats is the one type that computes. From a weighted mean,
 * standard deviation and sample count it derives the coefficient of variation, the standard error
 * percent and three required sample sizes.
 */
using System;
using System.Collections.Generic;
using Db_Two2;
using Common;

namespace DTOs {
    public class ComputesReforestGroup
    {

        public List<ComputesReforestRow> ByStockage { get; set; } = new List<ComputesReforestRow>();
        public ComputesReforestRow Summary { get; set; } = new ComputesReforestRow();
    }

    /// <summary>
    /// Totals must stay last, because Init sizes the group array from its value.
    /// </summary>
    public enum reforest_values { Overstocked, Stocked, Understocked, Totals }

    public class ComputesReforestRecord
    {

        public List<ComputesReforestRow> details_stockage { get; set; } = new List<ComputesReforestRow>();
        public List<ComputesReforestRow> summary_species { get; set; } = new List<ComputesReforestRow>();
        /// <summary>
        /// Null until Init runs; the four named group properties index it directly and throw
        /// NullReferenceException before then.
        /// </summary>
        public ComputesReforestGroup[] groups;
        public void Init()
        {
            // Totals is 3, so four groups are created, one for each enum value, each with an empty
            // ByStockage list and a fresh Summary row.
            int n = (int)reforest_values.Totals + 1;
            groups = new ComputesReforestGroup[n];
            for ( int i = 0; i < n; i++ )
            {
                groups[i] = new ComputesReforestGroup();
            }
        }

        public ComputesReforestGroup OverStocked { get { return groups[(int)reforest_values.Overstocked]; } set { groups[(int)reforest_values.Overstocked] = value; } }
        public ComputesReforestGroup Stocked { get { return groups[(int)reforest_values.Stocked]; } set { groups[(int)reforest_values.Stocked] = value; } }
        public ComputesReforestGroup UnderStocked { get { return groups[(int)reforest_values.Understocked]; } set { groups[(int)reforest_values.Understocked] = value; } }
        public ComputesReforestGroup Totals { get { return groups[(int)reforest_values.Totals]; } set { groups[(int)reforest_values.Totals] = value; } }

        public float? percentStocked { get; set; }
        public float? stockedLower { get; set; }
    }

    public class ComputesReforestRow : ISummaryRow<string>, IMetrics, INeighbourSort
    {
        public ComputesReforestRow()
        {
            // Each row starts with its own metrics object, so SpeciesCode can be read at once. If
            // Metrics is later set to null, that getter throws.
            Metrics = new CoreMetrics(true);
        }
        public CoreMetrics Metrics { get; set; } 
        public int StockingClassIndex { get; set; }
        public string StockingClass { get; set; }
        /// <summary>
        /// Rows group under their stocking class name.
        /// </summary>
        public string SummaryKey { get { return StockingClass; } }
        public string SpeciesCode { get { return Metrics.SpeciesCode; } }
    }

    public class ComputesStatisticRecord
    {
        public IEnumerable<ComputesStatsPopulations> Population { get; set; }
        public IEnumerable<ComputesStatsBySpecies> BySpecies { get; set; }
        public IEnumerable<ComputesStatsStatistics> Statistics { get; set; }

        public ComputesStatsBySpecies SpeciesFooter { get; set; }
        public List<ComputesStatsStatistics> StatisticsFooter { get; set; }
    }
    public class ComputesStatsLabels
    {
        public float SE_percent_1 { get; set; }
        public float SE_percent_2 { get; set; }
        public float SE_percent_3 { get; set; }
    }

    public class ComputesStatsPopulations
    {
        public int? StandId { get; set; }
        public string Description { get; set; }
        public int nPlots { get; set; }
        public int nTrees { get; set; }
        public float TreesPerPlot { get; set; }
        public float TreesPerAcre { get; set; }
        public int nTotalTrees { get; set; }
       
        public float SamplingRatio { get; set; }
    }
    public class ComputesStatsBySpecies
    {
        public int? StandId { get; set; }

        public float nSD { get; set; }
        public float CL { get; set; }
        public string SpeciesCode { get; set; }
        public string StatusCode { get; set; }
        public string SpeciesName { get; set; }
        public string SortKey { get; set; }
        public CoreMetrics Metrics { get; set; }
        public float? RD_percent { get; set; }
        public CoreStats Stats { get; set; }
    }
    public class ComputesStatsStatistics
    {
        public int? StandId { get; set; }
        public string Description { get; set; }
        public float nSD { get; set; }
        public float CL { get; set; }
        public float? CV_percent { get; set; }
        public float? SE_percent { get; set; }
        public float? item_low { get; set; }
        public float? item_avg { get; set; }
        public float? item_hi { get; set; }
        public int? required_1 { get; set; }
        public int? required_2 { get; set; }
        public int? required_3 { get; set; }
        public float? total_low { get; set; }
        public float? total_avg { get; set; }
        public float? total_hi { get; set; }
    }

    public class ComputesTimberValueRecord
    {
        public ComputesRevenueRecord RevenuesEx { get; set; } = new ComputesRevenueRecord();

        public List<FinanceRevenueRecord> Revenues { get; set; }

        public List<FinanceTimberCostRecord> Costs { get; set; }
        public FinanceTimberCostRecord CostFooter { get; set; }
        public List<FinanceHaulingCostRecord> HaulingCosts { get; set; }
        public FinanceHaulingCostRecord HaulingFooter { get; set; }
        public FinanceTimberCostRecord PnL { get; set; }
    }

    public class ComputesRevenueRecord
    {
        public List<FinanceRevenueRecord> Poles { get; set; }
        public List<FinanceRevenueRecord> Pilings { get; set; }
        public List<FinanceRevenueRecord> Logs { get; set; }
        public List<FinanceRevenueRecord> Combined { get; set; }

        public ComboFooters<FinanceRevenueRecord> PolesFooter { get; set; }
        public ComboFooters<FinanceRevenueRecord> PilingsFooter { get; set; }
        public ComboFooters<FinanceRevenueRecord> LogsFooter { get; set; }
        public FinanceRevenueRecord TotalFooter { get; set; }
    }

    public class CoreStats
    {
        public double Weightage { get; set; }
        public double Mean { get; set; }
        public double SD { get; set; }
        public double CV_percent { get; set; }
        public double SE_percent { get; set; }
        public int required_1 { get; set; }
        public int required_2 { get; set; }
        public int required_3 { get; set; }

        public CoreStats() { }

        /// <summary>
        /// ME1 to ME3 are the three target error percents fed to calcrequired; nsd is the
        /// multiplier squared in that formula. The steps must stay in this order, because
        /// calcrequired reads CV_percent, which is only set a few lines earlier.
        /// </summary>
        public CoreStats(double weightage, double mean, double sd, double nsd, double ME1, double ME2, double ME3, int count)
        {
            this.Weightage = weightage;
            this.Mean = mean;
            this.SD = sd;
            // A zero mean gives an infinite or NaN CV here, and that value is then carried into
            // CV_percent.
            var CV = sd / mean; //The coefficient of variation is equal to the standard deviation divided by the mean
            this.CV_percent = 100.0 * CV;
            // A count of 0 makes the divisor 0, which gives infinity, or NaN when sd is also 0.
            var SESD = sd / Math.Sqrt(count); // The Standard Error of the mean, sd = sample standard deviation, n = size (number) of observations
            // Example: sd 12, count 16 and mean 60 give SESD 3 and SE_percent 5; a mean at or near
            // zero yields 0 instead of dividing.
            this.SE_percent = Math.Abs(mean) > double.Epsilon ? 100.0 * SESD / mean : 0;
            this.required_1 = calcrequired(nsd, ME1);
            this.required_2 = calcrequired(nsd, ME2);
            this.required_3 = calcrequired(nsd, ME3);
        }

        /// <summary>
        /// Computes nsd² × CV%² / me², truncated toward zero, using the CV_percent already stored.
        /// Example: nsd 2, CV 30% and me 10 give 4 × 900 / 100 = 36. When me is 0 the guard returns
        /// 0 rather than dividing by zero.
        /// </summary>
        private int calcrequired(double nsd, double me)
        {
            double a = nsd * nsd;
            double b = this.CV_percent * this.CV_percent;
            double c = me * me;
            if ( c > 0 )
            {
                return (int)(a * b / c);
            }
            return 0;
        }
    }

}
