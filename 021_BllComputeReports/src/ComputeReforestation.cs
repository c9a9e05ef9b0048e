/*
 * Builds a reforestation stocking report for a set of stands by grading each plot on its trees per
 * acre. Compute loads the project's grades into _labels. For each stand it then sums tree TPA by
 * plot, files each tree's metrics into rows keyed by grade, species and damage-code letter, and
 * adds each plot's share of the stand acreage to that plot's grade. summarizeMetrics then
 * finalizes those rows with acre weights, orders them by species, builds the group and total
 * summaries, and sets stocking percentages. Grade indexes are positions in _labels, and the index
 * equal to the grade count is used for the totals rows.
 */
using BllComputeHelpers;
using BllSummarize;
using Common;
using DbAccess;
using Db_Two2;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using BllCompute;

namespace BllComputeReports
{
    public class ComputeReforestation
    {
        /// <summary>
        /// Stays null until Compute finishes, and stays null when no plot was graded.
        /// </summary>
        private ComputesReforestRecord _results;

        /// <summary>
        /// Grades in the order read from the shadow set; a grade's index is its position here and
        /// is the first key of every stored row.
        /// </summary>
        private List<ClassesReforestGrade> _labels;
        /// <summary>
        /// Count of grades, also used as the stocking index of the totals rows.
        /// </summary>
        private int _nLabels;

        public ComputesReforestRecord Results { get { return _results; } }
        public List<ClassesReforestGrade> Labels { get { return _labels; } }

        Errors _messaging = new Errors();
        
        /// <summary>
        /// Computes the reforestation stocking results for the given stands.
        /// </summary>
        /// <param name="one8"></param>
        /// <param name="dbProject"></param>
        /// <param name="stands"></param>
        /// <returns></returns>
        public bool Compute
            (One8Handler one8,
             DataProjectMain dbProject,
             List<ComputeStand> stands)
        {
            // Without the project's reforestation grades there is nothing to grade the plots
            // by, so the run ends here and the report is left out.
            if (!loadClasses(one8, dbProject, _messaging))
            {
                return false;
            }
            // Must be set before the loops below, because totals rows and range checks use this
            // count.
            _nLabels = _labels.Count;

            // Rows keyed by stocking index, species id and damage-code letter, so each tree of the
            // same kind under one grade adds to one row.
            ThreeSort<int?, ComputesReforestRow> storage
                = new ThreeSort<int?, ComputesReforestRow>();

            //stockages level
            var acreages = new float[_nLabels];
            // Per grade: acreages sums the acres of its plots and counts the number of its plots.
            var counts = new int[_nLabels];

            //accumulate data
            foreach (var stand in stands)
            {
                if (stand.ComputedTrees?.Count > 0)
                {
                    var standAcreage = stand.StandMetrics.ProofedAcres ?? 0;
                    var numplots = stand.StandMetrics.Plots;
                    // Each plot carries an equal share of the stand, e.g. 40 proofed acres over 8
                    // plots gives 5 acres per plot.
                    var acresperplot = standAcreage / numplots;

                    var tpas = computeTpas(stand);

                    //metrics
                    computeMetrics(storage, stand, tpas, numplots, standAcreage);
                    //stockages
                    trackAcreage(acreages, counts, tpas, acresperplot);
                }
            }

            // Returns null when no plot landed in a grade, so Results can be null even though
            // Compute returns true.
            _results = summarizeMetrics(one8, acreages, counts, storage);

            return true;
        } //Compute

        private Dictionary<string, float?> computeTpas(ComputeStand cpstand)
        {
            // Groups tree results by plot and sums their PlotTpa. Sum skips null metrics, so a
            // plot whose metrics are all null totals 0. Plot numbers become dictionary keys and
            // must be distinct non-null strings.
            var tpas =
                cpstand.ComputedTrees.
                    Select(x => x.Results).
                    GroupBy(x => x.PlotNumber).
                    Select(g => new
                    {
                        PlotNumber = g.Key,
                        tpa = g.Sum(y => y.Metrics?.PlotTpa)
                    }).
                    ToDictionary(t => t.PlotNumber, t => t.tpa); //key-value pair

            return tpas;
        } //computeTpas

        /// <summary>
        /// Index of the stocking grade that holds the given tpa, or null.
        /// </summary>
        /// <param name="tpa"></param>
        /// <returns></returns>
        private int? getStockageIndex(float? tpa)
        {
            if (!tpa.HasValue)
            {
                return null;
            }
            // TPA is rounded to a whole number before the bounds test, so with grades 0–99 and
            // 100–299 a TPA of 99.6 becomes 100 and falls in the second grade.
            var stpa = (short)ComputeCore.Round(tpa);
            // A null Lower or Upper leaves that side open. When grades overlap, the first matching
            // grade in list order wins, and a TPA outside every grade gives null.
            var result =
                _labels.
                    Select((x, index) => new {index, item = x}).
                    FirstOrDefault(x => (x.item.Lower <= stpa || x.item.Lower == null) &&
                                        (x.item.Upper >= stpa || x.item.Upper == null))?.
                    index;
            return result;
        } //getStockageIndex

        private void computeMetrics
            (ThreeSort<int?, ComputesReforestRow> storage,
             ComputeStand stand,
             Dictionary<string, float?> tpas,
             int nplots,
             float acreage)
        {
            foreach (var tree in stand.ComputedTrees)
            {
                var plot = tree.DbData().DataPlotMain.PlotNumber;
                // The tree's plot number must match a key built by computeTpas, or this lookup
                // throws.
                var tpa = tpas[plot];
                var stockage = getStockageIndex(tpa);

                // Trees on plots with no grade are left out of both the grade rows and the totals.
                if (stockage != null)
                {
                    var record = getMetricsRecord
                        (storage, stockage.Value, tree);

                    if (record != null)
                    {
                        // Stand acreage is the weight here, so the same stand-level figure is
                        // passed for every tree of the stand.
                        record.Metrics.ContributeToMetrics(tree.Results.Metrics, acreage, true);

                        //totals
                        record = getMetricsRecord
                            (storage, _nLabels, tree);
                        record.Metrics.ContributeToMetrics(tree.Results.Metrics, acreage, true);
                    }
                }
            }
        } //computeMetrics

        private void trackAcreage
            (float[] acreages,
             int[] counts,
             Dictionary<string, float?> tpas,
             float plotacres)
        {
            foreach (var plot in tpas)
            {
                var tpa = plot.Value;

                int? stockage = getStockageIndex(tpa);

                // A null index makes this comparison false, so plots with no grade add neither to
                // the plot count nor to the acreage.
                if (stockage < _nLabels)
                {
                    counts[stockage.Value]++;
                    acreages[stockage.Value] += plotacres;
                }
            }
        } //trackAcreage

        private ComputesReforestRecord summarizeMetrics
            (One8Handler db,
             float[] acreages,
             int[] counts,
             ThreeSort<int?, ComputesReforestRow> storage)
        {
            //stockaging level			
            var results = new ComputesReforestRecord();
            results.Init();

            // The totals come only from graded plots, so ungraded plots do not count toward the
            // percentages below.
            var totalAcreage = acreages.Sum();
            var totalPlots = counts.Sum();

            if (totalAcreage == 0 || totalPlots == 0)
            {
                return null;
            }

            for (int i = 0; i < _nLabels; i++)
            {
                // Grades beyond the number of groups in the record keep their acreage but get no
                // group.
                if (i < results.groups.Length)
                {
                    var group = results.groups[i];

                    var acreage = acreages[i];
                    var numplots = counts[i];

                    group.Summary.Metrics.ProofedAcres = acreage;
                    group.Summary.Metrics.Plots = numplots;

                    var rows = storage.Values().Where(x => x.StockingClassIndex == i).ToList();
                    if (rows?.Count > 0)
                    {
                        group.ByStockage.AddRange(rows);

                        foreach (var row in rows)
                        {
                            // Each grade's rows are weighted by that grade's own acreage, not by
                            // the whole project's acreage.
                            row.Metrics.FinalizeAcreWeightedMetrics(acreage, null, true);
                        }
                    }
                }
            } //for i

            // summarize totals
            var totalrows = storage.Values().Where(x => x.StockingClassIndex == _nLabels).ToList();
            foreach (var row in totalrows)
            {
                //totals need a divisor or they will come up as zero
                row.Metrics.FinalizeAcreWeightedMetrics(totalAcreage, null, true);
            }

            // by-species maker
            results.details_stockage.AddRange(HelperSpeciesCommon.neighbourGroupAndApplyOrder(results.OverStocked.ByStockage).OrderBy(x => x.Metrics.MiscObject).ThenBy(x => x.Metrics.StatusCode));
            results.details_stockage.AddRange(HelperSpeciesCommon.neighbourGroupAndApplyOrder(results.Stocked.ByStockage).OrderBy(x => x.Metrics.MiscObject).ThenBy(x => x.Metrics.StatusCode));
            results.details_stockage.AddRange(HelperSpeciesCommon.neighbourGroupAndApplyOrder(results.UnderStocked.ByStockage).OrderBy(x => x.Metrics.MiscObject).ThenBy(x => x.Metrics.StatusCode));
            results.Totals.ByStockage.AddRange(HelperSpeciesCommon.neighbourGroupAndApplyOrder(totalrows).OrderBy(x => x.Metrics.MiscObject).ThenBy(x => x.Metrics.StatusCode));

            // finalize summary metrics
            {
                var smm = new SummarizeReforest();

                // Each grouped summary row replaces its grade's Summary. The plot count and
                // acreage set in the loop above are copied over first, so they are not lost.
                foreach (var row in smm.SummarizeWithGrouping(results.details_stockage))
                {
                    var i = row.StockingClassIndex;
                    var summary = results.groups[i].Summary;
                    row.Metrics.Plots           = summary.Metrics.Plots;
                    row.Metrics.ProofedAcres    = summary.Metrics.ProofedAcres;
                    results.groups[i].Summary   = row;
                }

                // The totals summary takes its acreage and plot count from the overall sums, not
                // from the summarizer.
                var summaryresults = smm.SummarizeWithoutGrouping(results.Totals.ByStockage);
                results.Totals.Summary                     = summaryresults;
                results.Totals.Summary.Metrics.ProofedAcres = totalAcreage;
                results.Totals.Summary.Metrics.Plots        = totalPlots;
            }
            
            // calculate final percentages for stocking
            {
                foreach (var group in results.groups)
                {
                    var tpa = group.Summary.Metrics.PlotTpa;
                    if (tpa > 0)
                    {
                        foreach (var row in group.ByStockage)
                        {
                            // Row stocking is its share of the grade's TPA, e.g. a species with
                            // 100 TPA in a grade totalling 400 gives 25.
                            row.Metrics.Misc1 = row.Metrics.Stocking = row.Metrics.PlotTpa / tpa * 100;
                        }
                    }

                    // Set even when the grade's TPA is zero, in which case the rows keep whatever
                    // stocking they already had.
                    group.Summary.Metrics.Misc1 = group.Summary.Metrics.Stocking = 100; //obviously
                }

                // totals
                var c = _nLabels - 1;
                if (c > 0)
                {
                    {
                        var cStocked = 0.0f;
                        for (var i = 0; i < c; i++)
                        {
                            cStocked += results.groups[i].Summary.Metrics.ProofedAcres.GetValueOrDefault(0.0f);
                        }

                        // totalAcreage is non-zero here because summarizeMetrics returned null
                        // earlier when it was zero.
                        results.percentStocked = cStocked / totalAcreage;
                    }

                    {
                        foreach (var row in results.Totals.ByStockage)
                        {
                            // Scales each total row's stocking by the stocked fraction, e.g. 25
                            // with 0.8 of the acres stocked gives 20.
                            row.Metrics.Misc2 = row.Metrics.Stocking * results.percentStocked;
                        }
                    }

                    {
                        results.Totals.Summary.Metrics.Misc1 =
                        results.Totals.Summary.Metrics.Stocking = 100; //obviously

                        results.Totals.Summary.Metrics.Misc2
                            = results.percentStocked * 100;
                    }

                    {
                        // Lower bound of the last grade that counts as stocked, for example grade
                        // 1 when there are three grades.
                        results.stockedLower = (float?)Labels[c - 1].Lower;
                    }
                }
            }

            return results;
        } //summarizeMetrics

        /// <summary>
        /// Name of the stocking grade that holds the given tpa, or null.
        /// </summary>
        private string getStockingClassName(float tpa)
        {
            // Unlike getStockageIndex, a null Lower never matches here, while a null Upper is
            // treated as unbounded.
            var itpa = ConvertExtensions.Round(tpa);
            var result = _labels.FirstOrDefault
                (x => x.Lower <= itpa &&
                      (x.Upper ?? int.MaxValue) >= itpa)?.ClassName;
            return result;
        } //getStockingClassName

        /// <summary>
        /// Index of the stocking grade that holds the given tpa, or null.
        /// </summary>
        /// <param name="tpa"></param>
        /// <returns></returns>
        private int? getStockingClassIndex(float tpa)
        {
            // Uses the same bounds rule as getStockingClassName but returns the grade's position
            // instead of its name.
            var itpa = ConvertExtensions.Round(tpa);
            var result =
                _labels.Select
                    ((x, i) => new {item = x, index = i}).
                    FirstOrDefault
                    (x =>
                        x.item.Lower <= itpa &&
                        (x.item.Upper ?? int.MaxValue) >= itpa)?.index;
            return result;
        } //getStockingClassIndex

        /// <summary>
        /// Loads the reforest grades of the project's shadow set
        /// </summary>
        /// <param name="one8"></param>
        /// <param name="dbproject"></param>
        /// <param name="errs"></param>
        /// <returns>true on success; false on failure</returns>
        private bool loadClasses(One8Handler one8, DataProjectMain dbproject, Errors errs)
        {
            // The grades come from the project's shadow set. Without its id the run cannot grade
            // plots, so an error is logged and loading fails.
            var shadowid = dbproject.ShadowSetForData?.ClassesReforestGradeShadowId;
            if (!shadowid.HasValue)
            {
                errs.AddError("Could not load Reforest Grades", ErrorCategory.IncorrectTables);
                return false;
            }
            _labels = one8.ReforestGrades.ShadowRead(shadowid.Value).ToList();
            return true;
        } //loadClasses

        /// <summary>
        /// Finds or creates the row for the stocking class, species and damage code of the tree.
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="stockingclass"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        private ComputesReforestRow getMetricsRecord
            (ThreeSort<int?, ComputesReforestRow> rows,
             int stockingclass,
             IComputeTree tree)
        {
            var ct        = tree.DbData().TreeCount;
            var treeCount = ct ?? 0;
            // Trees with no count or a count below one get no row, which also keeps them out of
            // the totals.
            if (treeCount <= 0)
            {
                return null;
            }
            var spid      = tree.DbData().StaticsSpeciesId;

            if (spid == null)
            {
                return null;
            }

            var damcode    = tree.DbData().DamageCode;
            // Rows are split only by the first character of the damage code. An empty or null code
            // shares one row per grade and species.
            var alivecode  = string.IsNullOrEmpty(damcode)? null: (int?)damcode[0];
            
            var record = rows.Get(stockingclass, spid.Value, alivecode);

            if (record != null)
            {
                return record;
            }

            record                  = new ComputesReforestRow();
            record.StockingClassIndex   = stockingclass;
            // Totals rows use an index past the last grade, so they get no class name.
            record.StockingClass        = stockingclass < _labels.Count
                                                  ? _labels[stockingclass].ClassName
                                                  : null;
            if (record.Metrics == null)
            {
                record.Metrics = new CoreMetrics(true); //need Misc1 and 2
            }

            record.Metrics.spid         = spid;
            record.Metrics.SpeciesCode    = tree.DbData().SpcsAbrv;
            // The full damage code of the first tree filed into this row is kept. Later trees that
            // share only its first letter are added to the same row.
            record.Metrics.StatusCode     = tree.DbData().DamageCode;

            // LbsPerCcf is taken from the tree that creates the row and is not updated as further
            // trees are added.
            record.Metrics.LbsPerCcf = tree.Results.Metrics.LbsPerCcf ?? 0.0f; //needs this for cubic ft estimate

            rows.Add(record, stockingclass, spid.Value, alivecode);

            return record;
        } //getMetricsRecord
    }
}
