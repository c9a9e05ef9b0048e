using BllCompute;
using BllComputeHelpers;
using BllSummarize;
using Common;
using Db_Two2;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BllComputeReports
{
    public class ComputeHaulingCosts
    {
        public ValueTuple<bool, List<string>> ProcessHauling(One8Handler one8, ComputeStand stand, float Acres,
                                                UnitType PoleUnits, UnitType PilingUnits,
                                                bool bRunPnpRejectsAsLogs,
                                                bool bTreatPnpAsLogs = false)
        {
            int? idmain = stand?.DbData().Id;
            int StandId = idmain ?? 0;
            if (idmain == null) { Common.ErrorHandler.LogError("Missing stand Id " + stand);return new ValueTuple<bool, List<string>>(false, null); }

            // Compute computes revenues for the hauling tables 
            var cpt = new ComputeRevenues();
            if (!cpt.ComputeStand(one8, stand, StandId, PoleUnits, PilingUnits, bRunPnpRejectsAsLogs, bTreatPnpAsLogs)) return new ValueTuple<bool, List<string>>(false,null);
            List<FinanceRevenueRecord> revnoos = cpt.Results;
            
            // The stand's own hauling table set is used first; the project's is used when the
            // stand has none.
            int? TransId = stand.StandShadowSet?.ClassesHaulingCostShadowId ?? stand._project.ProjectShadowSet.ClassesHaulingCostShadowId;
            var haulspec = TransId.HasValue ? one8.HaulingCosts.ShadowRead(TransId.Value)?.ToList() : null;
            if (revnoos == null || haulspec == null)
            {
                Common.ErrorHandler.LogError($"Could not get either revenues or hauling rules for stand {StandId}");
                return new ValueTuple<bool, List<string>>(false, null);
            }

            // Over ride keys have no use for PossibleTreesTableId or DataTreesTableId
            // see _handleHaulingOverrides in HaulingCosts
            var haultm = one8.StandHaulings.ReadMany(x => x.DataStandMainId == StandId).ToList();
            if (haultm?.Count > 0)
            {
                foreach (var over in haultm)
                {
                    // Overrides change the rule objects in haulspec directly, so every later
                    // lookup in this run uses the stand's miles and times. An override whose rule
                    // is missing is logged and skipped.
                    var db = haulspec.FirstOrDefault(x => x.Id == over.ClassesHaulingCostId);
                    if (db == null)
                    {
                        Common.ErrorHandler.LogError(
                            $"Could match rule for override Id: {over.Id}. Potential old data to be cleaned. Stand {StandId}");
                        continue;
                    }
                    db.RoundTripMiles = over.RoundTripMiles;
                    db.Hours = over.Hours;
                    db.Minutes = over.Minutes;
                }
            }

            var results = processHaulingCosts(stand, Acres, cpt, haulspec);
            return new ValueTuple<bool, List<string>>(true,results);
        }

        private List<string> processHaulingCosts(ComputeStand stand, float Acres, ComputeRevenues cpt,
                                                 List<ClassesHaulingCost> haulspec )
        {
            var nodests = new List<string>();
            // First lets handle the logs
            foreach (var row in cpt.Logs)
            {
                // Count tree rows are left out of the log hauling.
                if (row.CountTreeRecord) continue;
                // CountTreeRecords are for sponsor computes and are used for the HaulCom output
                // Results for both tables are written to the same file.
                // The Report code removes the run records from the Tally's haul table and vice versa

                //get the country / backpack ratios for this product in this run
                CCoreRatios ratios = computeSpeciesCountTreeRatio(stand, row.SummaryKey, cpt.CountOption);

                // build a haul record
                var r = buildRecord(stand, Acres, ratios, haulspec, row);
                nodests.AddIfNotNull(r);
            }

            foreach (var pnprow in cpt.PnP_Destinations)
            {
                // Pole and piling destinations are not scaled by count ratios.
                var r = buildRecord(stand, Acres, null, haulspec, pnprow);
                nodests.AddIfNotNull(r);
            }
            return nodests;
        }

        private string buildRecord(ComputeStand stand, float Acres, CCoreRatios scaling, List<ClassesHaulingCost> haulspec, FinanceRevenueRecord revnoo)
        {
            // find the haul info row
            var rule = haulspec.FirstOrDefault(x => x.Destination != null && revnoo.Destination != null &&
                                                    x.Destination.ToUpper() == revnoo.Destination.ToUpper());

            if (rule == null)
            {
                // A row with no rule still makes a record with a blank destination so its volumes
                // are counted. The destination is returned so the caller can list it as unmatched,
                // but not for REJECTED products.
                var fhr = getHauling(stand, revnoo.Destination??" ", revnoo.SummaryKey, revnoo.ProductName, 0, false);


                ContributeToMetrics(fhr, revnoo, Acres,rule, 0,scaling);

                if (revnoo.ProductName != "REJECTED") // When logs don't have hauling rules we don't complain. We still need the vols
                {
                    return revnoo.Destination??" ";
                }
                return null;
            }

            FinanceHaulingCostRecord haulIs = getHauling(stand,revnoo.Destination, revnoo.SummaryKey, revnoo.ProductName,(float)(rule.CostPerHour??0), true);

            // This summarizer
            int nLoads = GetNumberOfLoads(revnoo, stand, rule, scaling);
            // This package
            ContributeToMetrics(haulIs, revnoo, Acres, rule, nLoads,scaling);
            return null;
        }
                public CCoreRatios computeSpeciesCountTreeRatio(ComputeStand stand, string summarykey,CountRatioOption CountOption)
                {
                    // We decided against Multiplying the used trees by the input, which may never be the case.
                    // Rather we use the ratios regardless, which is neet and clean.

                    var (sp, st) = ParseCore.unpackageSpeciesAndStatus(summarykey);
                    HelperSpeciesStore tspStore = stand.StandSpeciesStorage.Get(sp, st);
                    // An AcresTally option, or any option not listed, gives null ratios, so
                    // volumes are used unscaled.
                    switch (CountOption)
                    {
                        case CountRatioOption.SEPARATE_BOTH:
                            return null;
                        case CountRatioOption.APPORTION:
                        case CountRatioOption.SEPARATE_COMBINED:
                            return tspStore.ratiosCore;
                        case CountRatioOption.SEPARATE_DBH:
                            return tspStore.ratiosWithDbh;
                    }
                    return null;
                }

        public List<FinanceHaulingCostRecord> BuildResults(float Acres)
        {
            var results = new List<FinanceHaulingCostRecord>();

            //process a line item from the hauling cost table

            foreach (var line in _hauling.Values())
            {
                // Now normalize all of the ratios to the correct metrics.
                // Generally the ratios are fine. Some ratios such as ClassSummary StatusSummary and GradeSummary have complete acreage populated 
                // by design so they are correct as well. However pnp and especially product total ties have ratios that will need to be Re-
                // equalized.

                // Good news is that TONS and CCF_/_TON and Log Cost are each equal for each Hauling Cost. The tricky ones come in when most users
                // want to be Stand-Based - ie: if Acreage in Portal was corrected (from 100 Acres to 250 Acres for example), then Hauling Cost
                // needs to be hard-coded, as these numbers are much different if dependent on acreage in order to maintain roughly 20% Profit Margin for the timberland owner.

                // First the totals need to be calculated
                line.volumes.ProofedAcres = Acres;
                // Acre-weighted volumes must be final before costs are spread out and load
                // averages are taken, since both read them.
                line.volumes.FinalizeAcreWeightedMetrics(Acres);
                line.costs.ExplodeFromTotal(line.volumes, null, Acres);
                computeLoadAverages(line);
                results.Add(line);
            }

            // Output is sorted by summary key, then destination.
            return results.OrderBy(x => x.SummaryKey).ThenBy(x => x.Destination).ToList();
        }

        public static FinanceHaulingCostRecord BuildHaulFooter(List<FinanceHaulingCostRecord> deets, CoreMetrics mets)
        {
            // Compute the totals ( which have not beeb computed )
            if (!(deets?.Count > 0)) return null; //caller actually logs if we return null

            double Total = 0.0;
            double iTt = 0; //iTotalTripMiles
            double iTrhs = 0; //iTotalRouteHours
            double iTtons = 0;
            double iTccf = 0;
            double iTmbf = 0;
            int iTloads = 0;

            foreach (var xxx in deets)
            {
                // Trip time is accumulated per load, so hours for the footer are time per trip
                // times loads; a missing value contributes zero instead of nulling the sum.
                iTrhs += (xxx.TripTime * xxx.nLoads)??0.0;
                iTt += xxx.TripMiles??0;
                iTloads += xxx.nLoads??0;
                // I know this is probably stupid of me, but I'm computing it this way to be consistent with the output on the Load total line
                xxx.TripMiles = (xxx.nLoads ?? 0) > 0 ? xxx.TripMiles / xxx.nLoads : 0;

                Total += xxx.costs.Total;
                iTtons += xxx.volumes.TotalTons;
                iTccf += xxx.volumes.TotalCcf ?? 0;
                iTmbf += xxx.volumes.TotalMbf ?? 0;
            }

            //these become the footer
            FinanceHaulingCostRecord itot = new FinanceHaulingCostRecord();
            // The footer rates divide total cost by the summed hours, miles, tons, CCF and MBF,
            // and give 0 when the divisor is zero, for example when no row had a rule with loads.
            itot.TruckCostPerHour = (float)(iTrhs > 0 ? (Total / iTrhs) : 0);
            itot.CostPerMile = (float)(iTt > 0 ? (Total / iTt) : 0);

            if (iTloads > 0) // divide by zero 
            {
                itot.TripTime = (float)(iTrhs / iTloads);
                itot.TripHours = (int)Math.Floor(itot.TripTime??0);
                // The fraction of an hour becomes minutes, e.g. 2.75 hours gives TripHours 2 and
                // TripMinutes 45.
                itot.TripMinutes = (int)Math.Round(((itot.TripTime ?? 0) - (itot.TripHours??0)) * 60.0);

                // Average miles per load is cut to a whole number, e.g. 250 miles over 3 loads
                // gives 83.
                itot.TripMiles = (int)(iTt / iTloads);
                itot.AveLoadTon = (float)(iTtons / iTloads);
                itot.AveLoadCcf = (float)(iTccf / (float)iTloads);
                itot.AveLoadMbf = (float)(iTmbf / (float)iTloads);
            }

            itot.costs = new CoreFinances {
                PerTon = (float) (iTtons > 0 ? (Total / iTtons) : 0),
                PerCcf = (float) (iTccf > 0 ? (Total / iTccf) : 0),
                PerMbf = (float) (iTmbf > 0 ? (Total / iTmbf) : 0),
                Total = Total
            };

            return itot;
        }

        #region Private stuff

        private int GetNumberOfLoads(FinanceRevenueRecord revnoo, ComputeStand stand, ClassesHaulingCost rule, CCoreRatios scaling) {
            // A missing, zero or negative AvgLoad gives zero loads, which avoids dividing by it
            // below. Volumes are still added but no cost is.
            if (rule?.AvgLoad == null || rule?.AvgLoad <= 0) {
                stand.logWarning($"Hauling rule: Ave loads ({rule?.AvgLoad}) incorrectly set.",ErrorCategory.IncorrectTables);
                return 0;
            }
            UnitType? load = (UnitType?) rule?.StaticsUnitType?.EnumValue;
            float all;
            if (load != null) {
                switch (load) {
                    case UnitType.Mbf:
                        all =ComputeCore.multIf(revnoo?.volumes?.TotalNettMbf??0,scaling?.ntBd);
                        break;
                    case UnitType.Ccf:
                        all =ComputeCore.multIf(revnoo?.volumes?.TotalNettCcf??0,scaling?.ntCu);
                        break;
                    case UnitType.Ton:
                        // Tons are scaled by the cubic ratio, as CCF is.
                        all =ComputeCore.multIf(revnoo?.volumes?.TotalTons??0,scaling?.ntCu);
                        break;
                    default: {
                        string err = $"Unexpected Hauling UnitType {rule?.StaticsUnitType?.Name}";
                        stand.logWarning(err, ErrorCategory.IncorrectTables);
                        Common.ErrorHandler.LogError($"ComputeComputeHaulingCosts::GetNumberOfLoads. Internal Error. {err}");
                        return 0;
                    }
                }
            } else {
                string err = $"Unexpected Hauling UnitType {rule?.StaticsUnitType?.Name}";
                stand.logWarning(err, ErrorCategory.IncorrectTables);
                Common.ErrorHandler.LogError($"ComputeComputeHaulingCosts::GetNumberOfLoads. Internal Error. {err}");

                return 0;
            }
            // Loads round up, so any part load counts as a full trip, e.g. 41 MBF at AvgLoad 4
            // gives 11 loads.
            return (int) (Math.Ceiling(all / rule.AvgLoad.Value));
        }
        #endregion

        # region Hauling Metrics
        private void ContributeToMetrics(FinanceHaulingCostRecord hcr, FinanceRevenueRecord revnoo, float acres, ClassesHaulingCost rule, int nLoads, CCoreRatios scaling)
        {
            if (hcr == null) return;
            hcr.volumes.ContributeToAcreWeightedMetrics(revnoo.volumes, acres, scaling);
            // With zero loads only volumes are added; cost, miles and time stay as they were.
            if (nLoads == 0) return;
            // This is the loads calc using revenues in the package
            var hours = (rule.Hours ?? 0) + (rule.Minutes ?? 0) / 60f;
            // nLoads, TripMiles and TripTime hold running totals here. They become per-load
            // averages only in computeLoadAverages.
            hcr.nLoads = hcr.nLoads + nLoads;
            hcr.costs.Total += (rule.CostPerHour * hours * nLoads) ?? 0;
            hcr.TripMiles = hcr.TripMiles + (rule.RoundTripMiles ?? 0) * nLoads;
            hcr.TripTime = hcr.TripTime + hours * nLoads;
            //  Ok this is seriously computated here. In rhyFinanaceMetrics  all of the numeral items should be voters until they are
            // finaly normalized in computeLoadAverages
        }


        private void computeLoadAverages(FinanceHaulingCostRecord fhc)
        {
            if (fhc.nLoads > 0)
            {
                // Turns the summed trip time into time per load. This must run only once per
                // record, after every contribution.
                fhc.TripTime = fhc.TripTime / (float)fhc.nLoads;
                fhc.TripHours = (int)Math.Floor(fhc.TripTime.Value);
                fhc.TripMinutes = (int)Math.Round((fhc.TripTime.Value - (fhc.TripHours ?? 0)) * 60.0);

                fhc.AveLoadTon = fhc.volumes.TotalTons / (float)fhc.nLoads;
                fhc.AveLoadCcf = fhc.volumes.TotalNettCcf / (float)fhc.nLoads;
                fhc.AveLoadMbf = fhc.volumes.TotalNettMbf / (float)fhc.nLoads;
            }
            // Cost per mile uses total miles, because TripMiles is not divided here. It is null
            // when there are no miles.
            fhc.CostPerMile = fhc.TripMiles > 0 ? (float) (fhc.costs?.Total / fhc.TripMiles.Value) : (float?) null;
        }
        #endregion

        #region Hauling Records

        ThreeSort<string, FinanceHaulingCostRecord> _hauling = new ThreeSort<string, FinanceHaulingCostRecord>();

        /// <summary>
        /// Records are keyed by summary key, destination and product, so every revenue row with the
        /// same three values adds to one record. TruckCostPerHour is set only when the record is
        /// first made.
        /// </summary>
        private FinanceHaulingCostRecord getHauling(ComputeStand stand, string Destination, string SummaryKey, string ProductName, float TruckCostPerHour, bool ZeroInit = true)
        {
            var (has, res) = _hauling.GetIfContains(SummaryKey, Destination, ProductName);
            if(has) return res;
            var r = new FinanceHaulingCostRecord(stand.DbData().Id, SummaryKey, Destination, ProductName);
            // Records made for rows with no matching rule are not zero-initialised, so their rate
            // fields keep their defaults.
            if (ZeroInit) { r.ZeroInit(); r.TruckCostPerHour = TruckCostPerHour; }
            _hauling.Add(r, SummaryKey, Destination, ProductName);
            return r;
        }
        #endregion

    }
}
