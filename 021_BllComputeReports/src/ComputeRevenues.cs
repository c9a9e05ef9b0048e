namespace BllComputeReports
{
    using System.Collections.Generic;
    using Common;
    using ObneBex;
    using BllCompute;
    using System.Linq;
    using DTOs;
    using BllComputeHelpers;
    using BllSummarize;

    public class ComputeRevenues
    {
        private List<FinanceRevenueRecord> _results;
        private List<FinanceRevenueRecord> _pnpDestinations;

        public List<FinanceRevenueRecord> Results
        {
            get { return _results; }
        }
        public List<FinanceRevenueRecord> PnP_Destinations
        {
            get { return _pnpDestinations; }
        }

        public List<FinanceRevenueRecord> Poles
        {
            get
            {
                return _results
                    .Where(x => x.RevType == RevenueType.Poles)
                    .ToList();
            }
        }
        public List<FinanceRevenueRecord> Pilings
        {
            get
            {
                return _results
                    .Where(x => x.RevType == RevenueType.Pilings)
                    .ToList();
            }
        }
        public List<FinanceRevenueRecord> Logs
        {
            get
            {
                return _results
                    .Where(x => x.RevType == RevenueType.Logs)
                    .ToList();
            }
        }

        public CountRatioOption CountOption { get; }
            = CountRatioOption.SEPARATE_BOTH;

        /// <summary>
        /// ids is indexed in step with stands, so it needs at least as many entries as stands.
        /// Stands whose compute fails add neither rows nor acres.
        /// </summary>
        public bool ComputeStandsEx(One8Handler one8,
            List<ComputeStand> stands, int[] ids,
            UnitType Pole_units, UnitType Piling_units,
            bool bRunPnpRejectsAsLogs, bool bTreatPnpAsLogs)
        {
            List<FinanceRevenueRecord> pols = new List<FinanceRevenueRecord>();
            List<FinanceRevenueRecord> pils = new List<FinanceRevenueRecord>();
            List<FinanceRevenueRecord> logs = new List<FinanceRevenueRecord>();
            List<FinanceRevenueRecord> pnps = new List<FinanceRevenueRecord>();

            int i = 0;
            float TotalAcres = 0;
            foreach (ComputeStand stand in stands)
            {
                var obj = new ProcessRevenues();
                if (obj.ComputeStand(one8, stand, ids[i++], Pole_units, Piling_units,
                    bRunPnpRejectsAsLogs, bTreatPnpAsLogs))
                {
                    // Only stands that computed add acreage; a stand without metrics adds 0, which
                    // keeps the weighting base to the stands that contributed rows.
                    TotalAcres += stand.StandMetrics?.ProofedAcres ?? 0;

                    pols.AddRange(obj.Poles);
                    pils.AddRange(obj.Pilings);
                    logs.AddRange(obj.Logs);
                    pnps.AddRange(obj.PnP_Destinations);
                }
            }

            _results = new List<FinanceRevenueRecord>();

            // Poles, pilings and logs are merged separately so groups of different revenue types
            // never combine; destinations are kept apart from Results.
            _results.AddRange(combineMultiStand(pols, TotalAcres));
            _results.AddRange(combineMultiStand(pils, TotalAcres));
            _results.AddRange(combineMultiStand(logs, TotalAcres));
            _pnpDestinations = combineMultiStand(pnps, TotalAcres);

            return true;
        }

        private List<FinanceRevenueRecord> combineMultiStand(
            List<FinanceRevenueRecord> src, float totalacres)
        {
            // When combining multi-stand data, we need to combine
            // any SSGs that are related in some hidden manner not
            // presented in the spreadsheet.
            // For example, imagine we have a Cedar SSG and a Hemlock SSG
            // On separate stands. On a combined spreadsheet, before either
            // is published, we should probably should have a Soft Wood SSG.
            //
            // So, just make sure we have an approprte neighborLetter set
            // here, before we summarize...
            //
            src = HelperSpeciesCommon.neighbourGroupAndApplyOrder(src);

            // Sometimes we'll have summary records that are otherwise equal,
            // but are from different stands. This happens when the Quality Class
            // or other features don't have enough data to split out by stand.
            // In these cases, we need to group by stand too.
            //
            var oSort = src
                .OrderBy(l => l.Metrics.MiscObject)
                .ThenBy(l => l.SummaryKey)
                .ThenByDescending(l => l.Sort1)
                .ThenBy(l => l.Sort2)
                .ThenBy(l => l.Destination);

            // Acreage is passed in so merged values are weighted by the combined acres of the
            // stands that computed.
            List<FinanceRevenueRecord> res =
                new SummarizeMultiStandFinances(totalacres)
                .SummarizeWithGrouping(oSort.ToList());

            return res;
        }

        /// <summary>
        /// Single-stand path: results are copied from the processor unmerged, and on failure the
        /// previous results stay untouched.
        /// </summary>
        public bool ComputeStand(One8Handler one8,
            ComputeStand stand, int StandId,
            UnitType Pole_units, UnitType Piling_units,
            bool bRunPnpRejectsAsLogs, bool bTreatPnpAsLogs)
        {
            ProcessRevenues op = new ProcessRevenues();
            if (!op.ComputeStand(one8, stand, StandId, Pole_units, Piling_units,
                bRunPnpRejectsAsLogs, bTreatPnpAsLogs))
            {
                return false;
            }

            _results = op.Results.ToList();
            _pnpDestinations = op.PnP_Destinations.ToList();
            return true;
        }
    }
}
