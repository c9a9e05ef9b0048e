/*
 * Computes cruise statistics reports for a set of stands. Compute walks each cruised stand and
 * folds its metrics into three keyed stores and a plot-id tracker: one store keyed by species and
 * status, one keyed by plot, and one keyed by species per plot. Once all stands are in, it
 * finalizes those stores against the total proofed acres. From them it builds the population table
 * by plot type, the species table and its footer, the plot-level sampling rows and the sample-tree
 * footer rows, which the read-only properties expose. The builders read one another's output, so
 * they run in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BllComputeHelpers;
using BllCompute;
using BllSummarize;
using Common;
using DTOs;
using ObneBex;

namespace BllComputeReports
{
    public class ComputeStatistics
    {
        /// <summary>
        /// Only stands flagged WasCruised contribute. Each stand's metrics are weighted by its
        /// proofed acres when folded into the total. Those acres are summed so every acre-weighted
        /// store is finalized against the same total. nSD and CL are copied onto output rows, while
        /// nSD and the three ME values also feed the statistics helper. The method returns true
        /// whenever it completes.
        /// </summary>
        public bool Compute(One8Handler one8, List<ComputeStand> stands, float nSD, float CL, float ME1, float ME2, float ME3, bool UseWeightage)
        {
            _speciesnames = one8.Species.getStaticSpeciesNames();
            // With exactly one stand, the species table keeps that stand's own TPA ordering. With
            // zero or several stands this is null, and the species table build below uses the
            // ordering from the pooled per-key store instead.
            var summarySpeciesSortKeys = stands.Count == 1 ? getTpaSortedKeys(stands[0]) : null;

            var totalmets = new CoreMetrics(true);
            var root_list = new List<IComputeTree>();
            float total_acres = 0.0f;

            foreach (var stand in stands.Where(x => x.WasCruised))
            {
                // processStand must run for the stand before its totals are added, so the per-key,
                // per-plot and species-per-plot stores receive this stand's trees. root_list
                // gathers every computed tree for the sample-tree footer.
                processStand(stand, UseWeightage);

                var met = stand.StandMetrics;
                totalmets.ContributeToMetrics(met, met?.ProofedAcres ?? 0);
                total_acres += met.ProofedAcres ?? 0;
                root_list.AddRange(stand.ComputedTrees);
            }

            // Taken after every stand is processed, so the ordering covers each species/status key
            // seen in any stand.
            var spstkeys = getTpaSortedKeys(_perKey);

            // Finalizing waits until after the loop because acre-weighted averages need the full
            // acreage. The per-key store uses the same total, while the per-plot and
            // species-per-plot records finalize on their own.
            totalmets.FinalizeAcreWeightedMetrics(total_acres);
            foreach (var kvp in _threesort.Values()) kvp.FinalizeMetrics();

            foreach (var kvp in _perKey.Values()) kvp.FinalizeAcreWeightedMetrics(total_acres);
            foreach (var kvp in _perPlot.Values) kvp.FinalizeMetrics();
            _plotids.FinalizeIds();

            //results display
            _populationStats = buildPopulationResults(one8, totalmets.ProofedAcres ?? 0);
            // The builders must run in this order. The species footer reads the species rows and
            // the first metrics row, and the metrics footer reads the first two metrics rows.
            _speciesStats = buildSpeciesResults(one8, nSD, ME1, ME2, ME3, summarySpeciesSortKeys ?? spstkeys);
            _metricsStats = buildMetricsStatsResults(one8, totalmets, nSD, CL, ME1, ME2, ME3);
            _speciesFooter = buildSpeciesFooter(nSD, CL);
            _metricsFooter = buildMetricsFooter(one8, root_list, nSD, CL, ME1, ME2, ME3);
            return true;
        }

        /// <summary>
        /// Stands with zero plots add nothing. For each species/status key, the stand's metrics for
        /// that key are folded into the pooled record, weighted by the stand's proofed acres. Each
        /// tree of that key is then added to its plot record and to its status/species/plot record,
        /// and its plot id is tracked for the population table. Missing species or status ids fall
        /// back to 0, so such trees share one bucket per plot.
        /// </summary>
        void processStand(ComputeStand stand, bool UseWeightage)
        {
            var met = stand.StandMetrics;
            if (met.Plots == 0) return;

            var standacres = met.ProofedAcres ?? 0;

            foreach (var stkey in stand.StandSpeciesStorageKeys)
            {
                var metsSpecies = getMetricsRecord(stkey, stand);
                var metsTrees = stand.GetMetricsForKey(stkey);
                metsSpecies.ContributeToMetrics(metsTrees, standacres);

                var spid = stand.StandSpeciesStorage.GetStaticSpid(stkey) ?? 0;
                var stid = stand.StandSpeciesStorage.GetPseudoStatusId(stkey) ?? 0;

                foreach (var tree in stand.GetTreesForKey(stkey))
                {
                    //plot report
                    var plotid = tree.DbData().DataPlotMainId;
                    // A plot record's acreage is fixed by the first stand that creates it.
                    var metsPlot = getMetricsRecord(plotid, standacres);
                    if (metsPlot != null) tree.ContributeToMetrics(metsPlot);

                    //3s summary
                    var metsSpeciesPlot = getMetricsRecord(_threesort, spid, stid, plotid, tree.Results, standacres);
                    if (metsSpeciesPlot != null) tree.ContributeToMetrics(metsSpeciesPlot);

                    _plotids.TrackPlotIds(tree);
                }
            }
        }

        /// <summary>
        /// Returns the pooled record for a species/status key. On first use it is created with this
        /// stand's species id, the key's codes and zero acres. Later stands reuse the same record,
        /// so the species id comes from the first stand that had the key.
        /// </summary>
        CoreMetrics getMetricsRecord(Tuple<string, string> key, ComputeStand stand)
        {
            var met = _perKey.Get(key);
            if (met != null) return met;

            int? spid = stand.StandSpeciesStorage.GetStaticSpid(key);
            met = new CoreMetrics(spid, 0);
            met.spid = spid;
            met.SpeciesCode = key.Item1;
            met.StatusCode = key.Item2;
            _perKey.Add(met, key);
            return met;
        }

        /// <summary>
        /// Creates the record for a plot id on first use. Repeated calls return the same instance,
        /// so the acreage passed by later calls is ignored.
        /// </summary>
        CoreMetrics getMetricsRecord(int plotid, float? Acres)
        {
            if (_perPlot.ContainsKey(plotid)) return _perPlot[plotid];

            var met = new CoreMetrics(plotid, Acres ?? 0);
            _perPlot.Add(plotid, met);
            return met;
        }

        /// <summary>
        /// Keyed as status id, species id, then plot id, and buildSpeciesStats filters on this
        /// layout. On creation, the summary key and the codes come from the first tree seen for
        /// that combination.
        /// </summary>
        CoreMetrics getMetricsRecord(ThreeSort<CoreMetrics> ts, int spid, int stid, int plotid, ComputeTreeResults tree, float? Acres)
        {
            var met = ts.Get(stid, spid, plotid);
            if (met != null) return met;
            met = new CoreMetrics(null, Acres ?? 0);
            met.SummaryKey = ParseCore.packageSpeciesAndStatus(tree.Metrics.SpeciesCode, tree.Metrics.StatusCode);
            met.spid = spid;
            met.SpeciesCode = tree.Metrics.SpeciesCode;
            met.StatusCode = tree.Metrics.StatusCode;
            ts.Add(met, stid, spid, plotid);
            return met;
        }

        List<int> getSpeciesIds()
        {
            // Given the order records are added in, Item2 is the species id, so this yields each
            // species id once however many plots or statuses it spans.
            var spidlist = _threesort.Keys.Select(x => x.Item2).ToList();
            return spidlist.Distinct().ToList();
        }

        /// <summary>
        /// Orders the stand's keys by the value HelperDominance picks from each key's metrics under
        /// the stand's dominance priority, largest first. Ties keep the stand's key order, since
        /// OrderByDescending is stable.
        /// </summary>
        List<Tuple<string, string>> getDomSortedKeys(ComputeStand stand)
        {
            var dom = stand.DominantPriority;
            var storage = stand.StandSpeciesStorageKeys;
            var temp = new List<Tuple<string, string, float>>();
            foreach (var key in storage)
            {
                var met = stand.GetMetricsForKey(key);
                var dominant = HelperDominance.PickDominantItem(dom, met);
                temp.Add(Tuple.Create(key.Item1, key.Item2, dominant));
            }
            return temp.OrderByDescending(x => x.Item3).Select(x => Tuple.Create(x.Item1, x.Item2)).ToList();
        }

        /// <summary>
        /// Wraps each key with its metrics so the neighbour-grouping helper can reorder them. The
        /// result is then sorted by each record's MiscObject, with status code breaking ties, and
        /// only the code pairs are returned.
        /// </summary>
        List<Tuple<string, string>> getTpaSortedKeys(TwoSort<string, CoreMetrics> storage)
        {
            var keydata = storage.Keys;
            var raworder = new List<TpaSort>();
            foreach (var key in keydata)
            {
                var met = storage.Get(key);
                var srt = new TpaSort(key.Item1, key.Item2, met);
                raworder.Add(srt);
            }

            return HelperSpeciesCommon.neighbourGroupAndApplyOrder(raworder).OrderBy(x => x.Metrics.MiscObject).ThenBy(x => x.Status).
                Select(x => Tuple.Create(x.SpeciesCode, x.Status)).ToList();
        }
        /// <summary>
        /// Same ordering as the overload above, but it reads one stand's metrics rather than the
        /// pooled store.
        /// </summary>
        List<Tuple<string, string>> getTpaSortedKeys(ComputeStand stand)
        {
            var keydata = stand.StandSpeciesStorageKeys;
            var raworder = new List<TpaSort>();
            foreach (var key in keydata)
            {
                var met = stand.GetMetricsForKey(key);
                var srt = new TpaSort(key.Item1, key.Item2, met);
                raworder.Add(srt);
            }

            return HelperSpeciesCommon.neighbourGroupAndApplyOrder(raworder).OrderBy(x => x.Metrics.MiscObject).ThenBy(x => x.Status).
                Select(x => Tuple.Create(x.SpeciesCode, x.Status)).ToList();
        }

        /// <summary>
        /// Walks every plot type in enum declaration order, so rows appear in that order. Blank
        /// plots get a single row with no acreage, and every other type adds up to three rows.
        /// </summary>
        List<ComputesStatsPopulations> buildPopulationResults(One8Handler db, float totalacres)
        {
            var rslt = new List<ComputesStatsPopulations>();

            foreach (ParseCore.PfType pf in Enum.GetValues(typeof(ParseCore.PfType)))
            {
                if (pf == ParseCore.PfType.Blank)
                {
                    packagePopulationBlankPlot(rslt);
                    continue;
                }
                packagePopulationPlotType(rslt, pf, totalacres);
            }
            return rslt;
        }

        void packagePopulationPlotType(List<ComputesStatsPopulations> list, ParseCore.PfType pf, float acres)
        {
            // Plot types with no tracked plots add no rows.
            if (!_plotids.HasEntries((int)pf)) return;

            // Both basal types share the label Basal, and radius plots are labelled Regen. Any
            // other type uses its enum name, which buildSuffix reduces to its first letter.
            var description = (pf == ParseCore.PfType.BasalNumeric || pf == ParseCore.PfType.Basal) ? "Basal" : (pf== ParseCore.PfType.Radius ? "Regen" : pf.ToString());

            // Measured, counted-with-DBH and counted-without-DBH trees each get a row. A tree type
            // with no plots returns null and is left out.
            var row = packagePopulationRow(pf, description, acres, ParseCore.TreeType.Measured);
            if (row != null) list.Add(row);
            row = packagePopulationRow(pf, description + " DBH Count", acres, ParseCore.TreeType.CountWithDbh);
            if (row != null) list.Add(row);
            row = packagePopulationRow(pf, description + " Count", acres, ParseCore.TreeType.CountNoDbh);
            if (row != null) list.Add(row);
        }

        void packagePopulationBlankPlot(List<ComputesStatsPopulations> list)
        {
            if (!_plotids.HasBlanks()) return;

            // Called without acreage or tree type, so the row's trees per acre falls back to 0
            // through the null quotient.
            var row = packagePopulationRow(ParseCore.PfType.Blank, "Blank");
            list.Add(row);
        }

        /// <summary>
        /// The tracker's tuple is read as plots, sampled trees and total trees. A missing tuple or
        /// zero plots yields null. Example: 10 plots, 25 sampled trees and 400 total trees over 50
        /// acres give 8 trees per acre, 2.5 trees per plot and a sampling ratio of 6.25 percent.
        /// </summary>
        ComputesStatsPopulations packagePopulationRow(ParseCore.PfType pf, string description, float? totalacres = null, ParseCore.TreeType? tt = null, bool addsuffix = true)
        {
            var metrics = _plotids.GetMetrics(pf, tt);
            if (!metrics.HasValue || metrics.Value.Item1 == 0) return null;

            var row = new ComputesStatsPopulations();
            row.Description = description + " Plots " + buildSuffix(pf, description, addsuffix) ;
            row.nPlots = metrics.Value.Item1;
            row.nTrees = metrics.Value.Item2 ?? 0;
            // Division binds before ??, so 0 is used only when the count or the acreage is null.
            row.TreesPerAcre = metrics.Value.Item3 / totalacres ?? 0;
            row.TreesPerPlot = metrics.Value.Item1 > 0 ? (metrics.Value.Item2 ?? 0) /(float)(metrics.Value.Item1) : 0;
            row.nTotalTrees = (int)(metrics.Value.Item3 ?? 0);
            // Casting to float before dividing keeps the integer counts from truncating the
            // percentage.
            row.SamplingRatio = (row.nTotalTrees > 0) ? 100 * (row.nTrees / (float)row.nTotalTrees) : 0;
            return row;
        }

        /// <summary>
        /// Stand-alone and rectangular fixed-area plots have fixed tags. Other types take the
        /// description's first character in parentheses, so Basal rows get (B) and Regen rows get
        /// (R), and the description must not be empty. Example: Basal DBH Count Plots (B).
        /// </summary>
        string buildSuffix(ParseCore.PfType pf, string description, bool addsuffix)
        {
            if(!addsuffix) return "";
            switch(pf)
            {
                case ParseCore.PfType.StandAlone100: return "(00)";
                case ParseCore.PfType.FixedAreaRectang: return "(A)";
                default: return "(" + description[0] + ")";
            }
        }

        /// <summary>
        /// Statistics are computed for every pooled key first, and then rows are emitted in the
        /// caller's key order. Keys with no record or with zero sampled trees are skipped, so there
        /// can be fewer rows than keys. The name is null when the species id is not among the
        /// static names.
        /// </summary>
        List<ComputesStatsBySpecies> buildSpeciesResults(One8Handler db, float input_nSD, double ME1, double ME2, double ME3, ICollection<Tuple<string, string>> keys)
        {
            var statsByKey = buildSpeciesStats(input_nSD, ME1, ME2, ME3);
            var rslt = new List<ComputesStatsBySpecies>();
            foreach (var key in keys)
            {
                var met = _perKey.Get(key);
                if (met == null || ComputeCore.isZero(met.nTreesSampled)) continue;
                var row = new ComputesStatsBySpecies();
                row.Metrics = met;
                var spid = met.spid;
                row.SpeciesName = _speciesnames.FirstOrDefault(x => x.Id == spid)?.Name;
                row.SpeciesCode = met.SpeciesCode;
                row.StatusCode = met.StatusCode;
                row.SortKey = (string)met.SummaryKey;
                // Set only when QMDbh is positive. Example: 120 basal area per acre over a QMDbh
                // of 16 gives 120 / 4 = 30.
                if (met.QMDbh > 0) row.RD_percent = (float)((met.Bapa ?? 0) / Math.Sqrt((double)met.QMDbh));
                row.Stats = statsByKey.Get(key);
                rslt.Add(row);
            }
            return rslt;
        }

        /// <summary>
        /// Sums the species rows into one footer row, or returns null when the summarizer does. The
        /// statistics are replaced wholesale: CV and SE come from the plot-level Net Mbf row rather
        /// than the species rows, and nSD and CL come from the inputs.
        /// </summary>
        ComputesStatsBySpecies buildSpeciesFooter(float input_nSD, float input_CL)
        {
            var summarizer = new SummarizeStatistics();
            var footer = summarizer.SummarizeWithoutGrouping(_speciesStats);
            if (footer == null) return footer;
            footer.Stats = new CoreStats();
            footer.nSD = input_nSD;
            footer.CL = input_CL;
            footer.Stats.CV_percent = (double)(_metricsStats[0].CV_percent ?? 0);
            footer.Stats.SE_percent = (double)(_metricsStats[0].SE_percent ?? 0);
            //re-compute the qmdbh. too bad the summarizer cannot handle this as residual.
            if (footer.Metrics != null)
                footer.Metrics.QMDbh = ComputeCore.ComputeDbhFromPerAcreMetrics(footer.Metrics?.Bapa, footer.Metrics?.StandTpa);

            return footer;
        }

        /// <summary>
        /// For each pooled species/status key, gathers TotalMbf from its status/species/plot
        /// records and computes statistics over them with weight 1.0. There is one value per plot
        /// on which the key had trees. Plots without the key contribute no value at all, not a
        /// zero.
        /// </summary>
        TwoSort<string, CoreStats> buildSpeciesStats(double nsd, double ME1, double ME2, double ME3)
        {
            var keydata = _perKey.Keys;
            var rslt = new TwoSort<string, CoreStats>();
            var stats = new HelperStatistics();
            foreach (var key in keydata)
            {
                var sp_id = _perKey.Get(key).spid;
                // This status id must match the one processStand took from the stand's species
                // storage, or the filter below finds no plot records for the key.
                var st_id = ParseCore.pseudoStatusCode(key.Item2) ?? 0;
                var arry = _threesort.Entries.Where(x => x.Key.Item1 == st_id && x.Key.Item2 == sp_id).Select(x => x.Value.TotalMbf).ToArray();
                var newstat = stats.ComputeStats(arry, 1.0, nsd, ME1, ME2, ME3);
                rslt.Add(newstat, key);
            }
            return rslt;
        }

        /// <summary>
        /// Builds five rows in fixed order: Net Mbf, Net Ccf, Net Tons, Basal Area and Trees. The
        /// footers index the first two directly, so a row is added even when its statistics are
        /// null, carrying only a description. Each sample is a plot's per-acre value times that
        /// plot record's acreage, with weight 1.0.
        /// </summary>
        List<ComputesStatsStatistics> buildMetricsStatsResults(One8Handler db, CoreMetrics totalmets, float input_nSD, float input_CL, double ME1, double ME2, double ME3)
        {
            var nsd = input_nSD;
            var statrows = new List<ComputesStatsStatistics>();
            var statcalulator = new HelperStatistics();
            ComputesStatsStatistics row;
            CoreStats acrewgtstats;
            float?[] tmparray;

            row = new ComputesStatsStatistics();
            row.Description = "Net Mbf (1000 BdFt)";
            // Example: a plot at 12 Mbf per acre whose record holds 40 acres contributes 480.
            tmparray = _perPlot.Values.Select(x => x.MbfPa * x.ProofedAcres).ToArray();
            acrewgtstats = statcalulator.ComputeStats(tmparray, 1.0, nsd, ME1, ME2, ME3);
            if (acrewgtstats != null)
            {
                row.nSD = input_nSD;
                row.CL = input_CL;
                packageStats(row, acrewgtstats);
                // The per-acre band is centred on the pooled acre-weighted value and the total
                // band on the pooled total. Both are widened by the plot-level SE percent.
                packageItemRanges(row, acrewgtstats, totalmets.MbfPa);
                packageTotalRanges(row, acrewgtstats, totalmets.TotalMbf);
            }
            statrows.Add(row);

            row = new ComputesStatsStatistics();
            row.Description = "Net Ccf (100 CuFt)";
            tmparray = _perPlot.Values.Select(x => x.CcfPa * x.ProofedAcres).ToArray();
            acrewgtstats = statcalulator.ComputeStats(tmparray, 1.0, nsd, ME1, ME2, ME3);
            if (acrewgtstats != null)
            {
                row.nSD = input_nSD;
                row.CL = input_CL;
                packageStats(row, acrewgtstats);
                packageItemRanges(row, acrewgtstats, totalmets.CcfPa);
                packageTotalRanges(row, acrewgtstats, totalmets.TotalCcf);
            }
            statrows.Add(row);

            row = new ComputesStatsStatistics();
            row.Description = "Net Tons";
            tmparray = _perPlot.Values.Select(x => x.TonsPa * x.ProofedAcres).ToArray();
            // Tons are computed only when some plot has a positive tonnage. Sum skips nulls, so
            // all-null input also leaves this row with only its description.
            if (tmparray.Sum() > 0)
            {
                acrewgtstats = statcalulator.ComputeStats(tmparray, 1.0, nsd, ME1, ME2, ME3);
                if (acrewgtstats != null)
                {
                    row.nSD = input_nSD;
                    row.CL = input_CL;
                    packageStats(row, acrewgtstats);
                    packageItemRanges(row, acrewgtstats, totalmets.TonsPa);
                    packageTotalRanges(row, acrewgtstats, totalmets.TotalTons);
                }
            }
            statrows.Add(row);

            row = new ComputesStatsStatistics();
            row.Description = "Basal Area";
            tmparray = _perPlot.Values.Select(x => x.Bapa * x.ProofedAcres).ToArray();
            acrewgtstats = statcalulator.ComputeStats(tmparray, 1.0, nsd, ME1, ME2, ME3);
            if (acrewgtstats != null)
            {
                row.nSD = input_nSD;
                row.CL = input_CL;
                packageStats(row, acrewgtstats);
                // Basal area and trees get per-acre ranges only, so their total columns stay
                // unset.
                packageItemRanges(row, acrewgtstats, totalmets.Bapa);
            }
            statrows.Add(row);

            row = new ComputesStatsStatistics();
            row.Description = "Trees";
            tmparray = _perPlot.Values.Select(x => x.StandTpa * x.ProofedAcres).ToArray();
            acrewgtstats = statcalulator.ComputeStats(tmparray, 1.0, nsd, ME1, ME2, ME3);
            if (acrewgtstats != null)
            {
                row.nSD = input_nSD;
                row.CL = input_CL;
                packageStats(row, acrewgtstats);
                packageItemRanges(row, acrewgtstats, totalmets.StandTpa);
            }
            statrows.Add(row);

            return statrows;
        }

        /// <summary>
        /// Works on every computed tree from the cruised stands, unweighted. The first two rows
        /// give BdFt and CuFt per sample tree. The last two divide each tree-level required count
        /// by the matching plot-level count from the Net Mbf and Net Ccf rows, giving the measured
        /// trees needed per plot.
        /// </summary>
        List<ComputesStatsStatistics> buildMetricsFooter(One8Handler db, List<IComputeTree> trees, float input_nSD, float input_CL, double ME1, double ME2, double ME3)
        {
            var nsd = input_nSD;
            var statrows = new List<ComputesStatsStatistics>();
            var statcalulator = new HelperStatistics();
            ComputesStatsStatistics row;
            CoreStats acrewgtstats;
            float?[] tmparray;

            row = new ComputesStatsStatistics();
            row.Description = "Sample tree BdFt";
            tmparray = trees.Select(x => x.Results.Metrics.BdFt).ToArray();
            acrewgtstats = statcalulator.ComputeStats(tmparray, 1.0, nsd, ME1, ME2, ME3);
            if (acrewgtstats != null)
            {
                row.nSD = input_nSD;
                row.CL = input_CL;
                packageStats(row, acrewgtstats);
                // The average shown is the mean divided by the helper's weightage, and the range
                // is that value plus and minus the SE percent.
                packageItemRanges(row, acrewgtstats, (float)(acrewgtstats.Mean / acrewgtstats.Weightage));
            }
            statrows.Add(row);
            var bdftrow = row;

            row = new ComputesStatsStatistics();
            row.Description = "Sample tree CuFt";
            tmparray = trees.Select(x => x.Results.Metrics.CuFt).ToArray();
            acrewgtstats = statcalulator.ComputeStats(tmparray, 1.0, nsd, ME1, ME2, ME3);
            if (acrewgtstats != null)
            {
                row.nSD = input_nSD;
                row.CL = input_CL;
                packageStats(row, acrewgtstats);
                packageItemRanges(row, acrewgtstats, (float)(acrewgtstats.Mean / acrewgtstats.Weightage));
            }
            statrows.Add(row);
            var cuftrow = row;

            row = new ComputesStatsStatistics();
            row.Description = "Reqd Measured Trees per Plot -- BdFt";
            var basis = _metricsStats[0];
            if(basis!=null)
            {
                // Left null when the plot-level requirement is not positive. Example: 120 trees
                // required against 30 plots required gives 4 measured trees per plot.
                row.required_1 = basis.required_1 <= 0 ? null : bdftrow.required_1 / basis.required_1;
                row.required_2 = basis.required_2 <= 0 ? null : bdftrow.required_2 / basis.required_2;
                row.required_3 = basis.required_3 <= 0 ? null : bdftrow.required_3 / basis.required_3;
            }
            statrows.Add(row);

            row = new ComputesStatsStatistics();
            row.Description = "Reqd Measured Trees per Plot -- CuFt";
            basis = _metricsStats[1];
            if (basis != null)
            {
                row.required_1 = basis.required_1 <= 0 ? null : cuftrow.required_1 / basis.required_1;
                row.required_2 = basis.required_2 <= 0 ? null : cuftrow.required_2 / basis.required_2;
                row.required_3 = basis.required_3 <= 0 ? null : cuftrow.required_3 / basis.required_3;
            }
            statrows.Add(row);

            return statrows;
        }

        void packageStats(ComputesStatsStatistics row, CoreStats stat)
        {
            row.CV_percent = (float)stat.CV_percent;
            row.SE_percent = (float)stat.SE_percent;
            row.required_1 = stat.required_1;
            row.required_2 = stat.required_2;
            row.required_3 = stat.required_3;
        }

        /// <summary>
        /// Puts a symmetric band of SE percent around the item. Example: 20 with an SE of 10
        /// percent gives 18, 20 and 22. A null item gives null for all three.
        /// </summary>
        void packageItemRanges(ComputesStatsStatistics row, CoreStats stat, float? item)
        {
            double? deltae = item * stat.SE_percent / 100.0;
            row.item_low = (float?)(item - deltae);
            row.item_avg = item;
            row.item_hi = (float?)(item + deltae);
        }

        /// <summary>
        /// Applies the same band as packageItemRanges to a stand total.
        /// </summary>
        void packageTotalRanges(ComputesStatsStatistics row, CoreStats stat, float? total)
        {
            double? deltae = total * stat.SE_percent / 100.0;
            row.total_low = (float?)(total - deltae);
            row.total_avg = total;
            row.total_hi = (float?)(total + deltae);
        }

        /// <summary>
        /// Holds records per status id, species id and plot id, and feeds the species statistics.
        /// Nothing clears these stores, so a second Compute on the same instance adds to the first
        /// run's totals.
        /// </summary>
        ThreeSort<CoreMetrics> _threesort = new ThreeSort<CoreMetrics>();
        /// <summary>
        /// Holds records per plot id and feeds the plot-level statistics rows.
        /// </summary>
        Dictionary<int, CoreMetrics> _perPlot = new Dictionary<int, CoreMetrics>();
        /// <summary>
        /// Holds records per species code and status code, pooled across stands, and feeds the
        /// species table and its ordering.
        /// </summary>
        TwoSort<string, CoreMetrics> _perKey = new TwoSort<string, CoreMetrics>();

        HelperPlotStore _plotids = new HelperPlotStore();

        List<ComputesStatsPopulations> _populationStats;
        List<IdName> _speciesnames;
        List<ComputesStatsBySpecies> _speciesStats;
        ComputesStatsBySpecies _speciesFooter;

        List<ComputesStatsStatistics> _metricsStats;
        List<ComputesStatsStatistics> _metricsFooter;

        /// <summary>
        /// These stay null until Compute has run.
        /// </summary>
        public IEnumerable<ComputesStatsPopulations> Populations => _populationStats;
        public IEnumerable<ComputesStatsBySpecies> Species => _speciesStats;
        public ComputesStatsBySpecies SpeciesFooter => _speciesFooter;
        public IEnumerable<ComputesStatsStatistics> Results => _metricsStats;
        public List<ComputesStatsStatistics> MetricsFooter => _metricsFooter;
        /// <summary>
        /// Pairs a species/status key with its metrics so the neighbour-grouping helper and the TPA
        /// ordering can read code, status and metrics together.
        /// </summary>
        class TpaSort: INeighbourSort, IMetrics
        {
            string spcs;
            string status;
            CoreMetrics mets;
            public TpaSort(string spcs, string status, CoreMetrics mets)
            {
                this.spcs = spcs;
                this.status = status;
                this.mets = mets;
            }
            public string SpeciesCode => spcs;

            public CoreMetrics Metrics => mets;

            public string Status => status;
        }
    }
}
