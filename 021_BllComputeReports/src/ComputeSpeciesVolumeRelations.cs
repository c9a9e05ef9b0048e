/*
 * Builds a species-by-species volume comparison report for the cruised stands of a project.
 * Compute walks the stands once to gather acre-weighted stand totals and per-species metrics
 * through a helper. If there are many species it walks them a second time to fold the minor ones
 * into rolled-up entries. It then passes the stand totals and the per-species array to a chain of
 * section builders, each of which emits labelled rows holding one total and one value per species.
 * The rows go into a shared results list. Later sections look up rows that earlier sections added,
 * by their label text, so the section order matters.
 */
using Common;
using DTOs;
using System;
using System.Collections.Generic;
using BllComputeHelpers;
using System.Linq;
using Db_Two2;
using BllCompute;
using ObneBex;

namespace BllComputeReports
{
    /// <summary>
    /// Each instance keeps its label list and result rows, which Compute fills in. Read Labels and
    /// Results only after calling Compute.
    /// </summary>
    public class ComputeSpeciesVolumeRelations
    {
        /// <summary>
        /// Holds one display label per species column, in the same order as the Values arrays of
        /// every result row. It stays null until Compute runs.
        /// </summary>
        List<string> _labels;
        public IEnumerable<string> Labels { get { return _labels; } }
        /// <summary>
        /// Exposes the report rows in the order the sections were built. The values in each row
        /// line up index-for-index with Labels.
        /// </summary>
        public IEnumerable<ComputesSpeciesVolumes> Results { get { return _results; }  }

        /// <summary>
        /// Always returns true. Stands with WasCruised false add neither acres nor metrics.
        /// _results is never cleared here, so a second call on the same instance appends a second
        /// full set of rows.
        /// </summary>
        public bool Compute(One8Handler one8, ComputeProject project, List<ComputeStand> stands)
        {
            CoreMetrics totalmets = new CoreMetrics(true);

            HelperSpcsVolRelationsDefault helper = new HelperSpcsVolRelationsDefault();

            // Totals the proofed acres of cruised stands, counting a null ProofedAcres as 0. Both
            // helper.finalize and FinalizeAcreWeightedMetrics use this total to turn the
            // accumulated values into per-acre figures.
            float acres = 0;
            foreach (ComputeStand stand in stands)
            {
                if (stand.WasCruised)
                {
                    CoreMetrics mets = stand.StandMetrics;
                    // Weights each stand's metrics by its own proofed acres. For example, stands
                    // of 40 and 60 acres contribute in a 2:3 ratio once they are finalized over
                    // 100 acres.
                    totalmets.ContributeToMetrics(mets, mets.ProofedAcres??0);
                    acres += mets.ProofedAcres??0;

                    var speciessum = stand.StandSpeciesStorageKeys;
                    // Feeds this stand's species storage keys to the default helper, which
                    // accumulates per-species metrics until finalize is called.
                    helper.processKeys(speciessum, stand);
                }
            }

            // Produces the per-species metric list used for every column of the report. The second
            // argument differs from the rollup helper's finalize call below, which passes false.
            List<SpMets> sp_mets = helper.finalize(acres, true);

            totalmets.FinalizeAcreWeightedMetrics(acres);

            // With 8 or fewer species, every species keeps its own column. With 10 species, for
            // example, the first six entries in the order finalize returned are kept, and the
            // remaining columns come from the rollup helper.
            if (sp_mets.Count > 8)
            {   //more than 8 species - just do the top 6 and roll the rest together
                // Records the species and status codes of the six kept entries. This key list must
                // exist before the second stand pass, so the rollup helper can only start after
                // the first finalize.
                var keylist = sp_mets.Take(6).Select(x => new Tuple<string, string>(x._SpeciesCode, x._StatusCode)).ToList();
                // The rollup helper gets the current project species list and the six kept keys.
                // It then needs its own pass over the same cruised stands.
                HelperSpcsVolRelationsOcOh rest = new HelperSpcsVolRelationsOcOh( project.GetCurrentProjectSpecies(one8), keylist );

                foreach (ComputeStand stand in stands)
                {
                    if (stand.WasCruised)
                    {
                        var speciessum = stand.StandSpeciesStorageKeys;
                        rest.processKeys(speciessum, stand);
                    }
                }

                // Finalizes the rolled-up entries over the same acre total as the kept species, so
                // their per-acre values are on the same basis.
                var others = rest.finalize(acres, false);

                // Trims the list to the six kept entries before appending the rollup results.
                // Without this, the kept species would also appear inside the full list.
                sp_mets = sp_mets.Take(6).ToList();

                sp_mets.AddRange(others);
                    
            }

            // Labels are taken after the rollup, so they match the final column layout of every
            // row.
            _labels = sp_mets.Select(x => x.getLabel()).ToList();

            // The stand-wide average log comes from the default helper's full pass, even when the
            // species columns have been rolled up.
            buildResults(totalmets, acres, helper.AverageLog, sp_mets.ToArray());

            return true;
        }
        /// <summary>
        /// Shared accumulator for all report rows. buildResults appends to it section by section,
        /// and later sections search it for rows that earlier ones added.
        /// </summary>
        List<ComputesSpeciesVolumes> _results = new List<ComputesSpeciesVolumes>();

        /// <summary>
        /// Appends the dominance profile rows for a single stand to the shared results, with
        /// grouping 0 and an empty group name.
        /// </summary>
        private void buildDominanceResults(One8Handler one8, ComputeStand stand, int StandId, 
                                    CoreMetrics totalmets,  float acres, 
                                    SpMets[] sp_mets)
        {
            _results.AddRange(getDomProfile(one8, stand, StandId, 0, "", acres, totalmets, sp_mets));
        }

        /// <summary>
        /// Groupings 1 to 9 fix the section order. getTonsVolumes needs the "% Net Ccf by Species"
        /// row from section 3, and getVolumePerLineal needs the lineal feet row from section 4.
        /// Both receive _results, so those sections must already have been added when they run.
        /// </summary>
        private void buildResults(
                CoreMetrics totalmets,  float acres, 
                CoreCounts aveLog,
                SpMets[] sp_mets)
        {
            _results.AddRange(getTreeProfilePerAcre(1, "Stand Data", acres, totalmets, sp_mets));
            _results.AddRange(getMbfVolumes(2, "Board Foot Mbf(1000 bf)", acres, totalmets, sp_mets));
            _results.AddRange(getCcfVolumes(3, "Cubic Feet Ccf(1000 CuFt)", acres, totalmets, sp_mets));
            _results.AddRange(getLogInformation(4, "Log Information", acres, aveLog, totalmets, sp_mets));
            _results.AddRange(getVolumePerTree(5, "Volume Per Tree", acres, totalmets, sp_mets));
            _results.AddRange(getTonsVolumes(6, "Weight", acres, totalmets, sp_mets, _results));
            _results.AddRange(getVolumePerBa(7, "Volume per SqFt Basal Area", acres, totalmets, sp_mets));
            _results.AddRange(getMbfVsCcf(8, "Relationship Mbf and Ccf", acres, totalmets, sp_mets));
            _results.AddRange(getVolumePerLineal(9, "Lineal Feet", acres, totalmets, sp_mets, _results));
        }


        /// <summary>
        /// Builds tree-count, age and site-index rows for one stand, one column per entry in
        /// spemets. The per-species values are read from that stand's own species storage and age
        /// summary, not from the aggregated metrics.
        /// </summary>
        private List<ComputesSpeciesVolumes> getDomProfile(One8Handler one8, ComputeStand stand, int StandId, int Grouping, string groupname, float? acres,
                                CoreMetrics standmets, SpMets[] spemets)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // TreesMeasured
            float?[] itemp = new float?[n];
            float?[] ocval = new float?[n];

            int measured = 0, counted = 0;
            // Looks up each column's measured and count tree numbers from this stand's species
            // storage, keyed by species and status code.
            HelperStandSpecies hspTemp = stand.StandSpeciesStorage;

            for (int i=0; i<n; i++)
            {
                string sp_code = spemets[i]._SpeciesCode;
                // A null status code is looked up as an empty string.
                string st_code = spemets[i]._StatusCode??"";

                HelperSpeciesStore hssTemp = hspTemp.Get(sp_code, st_code);

                itemp[i] = hssTemp.nMeasuredTrees;
                ocval[i] = hssTemp.nCountTrees;

                // The integer sums across the columns become the row totals for measured and count
                // trees.
                measured += hssTemp.nMeasuredTrees;
                counted += hssTemp.nCountTrees;
            }

            ComputesSpeciesVolumes cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#}", "Measured Trees", measured, itemp);
            res.Add(cs);

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#}", "Count Trees", counted, ocval);
            res.Add(cs);


            // Age
            float?     ftemp;
            float?[]       stemp = new float?[n];

            // The age row's total is the stand-level age. Each species column is chosen separately
            // from the age summary below.
            ftemp = standmets.Age;
            Domination domination = stand.DominantPriority;

            ComputeSpeciesAgeSummary<ComputesSpeciesSummary> css = new ComputeSpeciesAgeSummary<ComputesSpeciesSummary>();
            // When the age summary's Compute returns false, every species age stays null while the
            // stand age is still reported.
            if ( css.Compute(one8, stand))
            {
                var cssVals = css.Results;

                for (int i = 0; i < n; i++)
                {
                    string sp_code = spemets[i]._SpeciesCode;
                    string st_code = spemets[i]._StatusCode;

                    // Collects the metrics of every age summary entry that matches this column's
                    // species and status. PickDominantAge then picks one age from them according
                    // to the stand's dominance priority.
                    var matching = cssVals.Where(x => x.SpeciesCode == sp_code && x.StatusCode == st_code);
                    var cm = matching.Select(x => x.Metrics).ToArray();

                    stemp[i] = HelperDominance.PickDominantAge(domination, cm );
                }

            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#}", "Major Age Years", ftemp, stemp);
            res.Add(cs);

            // SiteIndex
            ftemp = null;
            stemp = new float?[n];

            for (int i = 0; i < n; i++)
            {
                int spID = spemets[i]._spid;
                int? si = stand.SiteIndices.Where(x => x.StaticSpeciesId == spID)?.FirstOrDefault()?.SiteIndex;
                stemp[i] = si == null ? null : (float?)si;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#}", "Site Index", ftemp, stemp);
            res.Add(cs);

            return res;
        }

        /// <summary>
        /// Builds stand-density rows: basal area, trees per acre, each species' share of trees, QM
        /// DBH, form factor, crown ratio and height. Each row pairs a stand-level value with
        /// per-species values.
        /// </summary>
        private List<ComputesSpeciesVolumes> getTreeProfilePerAcre(int Grouping, string groupname, float? acres,
                                CoreMetrics standmets, SpMets[] spemets)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // BasalAreaAcre
            float?     ftemp;
            float?[]       stemp = new float?[n];

            ftemp = standmets.Bapa;
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.Bapa;
            }

            ComputesSpeciesVolumes cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.00}", "Basal Area per Acre Sq Ft", ftemp, stemp);
            res.Add(cs);

            // StandTpa
            ftemp = standmets.StandTpa;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.StandTpa;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.000}", "Trees per Acre", ftemp, stemp);
            res.Add(cs);

            // TreesAcre Percent
            ftemp = 100;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                // Reads the trees per acre row built just above, since cs still refers to it. For
                // example, a species at 50 TPA in a stand of 200 TPA shows 25.0.
                stemp[i] = getPerCent(cs.Values[i], cs.Total);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "% Trees per Acre", ftemp, stemp);
            res.Add(cs);

            // Dbh
            ftemp = ComputeCore.ComputeDbhFromPerAcreMetrics(standmets.Bapa, standmets.StandTpa);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.ComputeDbhFromPerAcreMetrics(spemets[i]._mets.Bapa, spemets[i]._mets.StandTpa);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "QM DBH", ftemp, stemp);
            res.Add(cs);

            // FF
            ftemp = standmets.FF * 100;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.FF * 100;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0}", "Avg FF 16 ft", ftemp, stemp);
            res.Add(cs);

            // CR
            ftemp = standmets.CR;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.CR;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0}%", "Avg Crown Ratio", ftemp, stemp);
            res.Add(cs);

            // Height
            ftemp = standmets.ComputedHeight;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.ComputedHeight;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0}", "Avg Total Ht ft", ftemp, stemp);
            res.Add(cs);

            return res;
        }

        /// <summary>
        /// Builds the board-foot section: gross and net totals, defect percent, gross and net per
        /// acre, and each species' share of net volume.
        /// </summary>
        private List<ComputesSpeciesVolumes> getMbfVolumes(int Grouping, string groupname, float? acres,
                                    CoreMetrics standmets, SpMets[] spemets)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // GrossMbfAcre
            float?     ftemp;
            float?[]       stemp = new float?[n];

            // The gross total is derived from gross per-acre board feet and the acre total. The
            // net total is read directly from TotalMbf.
            ftemp = ComputeCore.ComputeMbf(standmets.GrossBdFtPa, acres);
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.ComputeMbf(spemets[i]._mets.GrossBdFtPa, acres);
            }

            ComputesSpeciesVolumes cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,###}", "Total Gross Mbf (1000 bf)", ftemp, stemp);
            res.Add(cs);

            // TotalMbfAcre
            ftemp = standmets.TotalMbf;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.TotalMbf;
            }

            ComputesSpeciesVolumes cs2 = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,###}", "Total Net Mbf", ftemp, stemp);
            res.Add(cs2);

            // PercentInBDFT
            ftemp = getPerCent(cs.Total - cs2.Total, cs.Total);
            stemp = new float?[n];
            for (int i=0; i<n; i++)
            {
                stemp[i] = getPerCent(cs.Values[i] - cs2.Values[i], cs.Values[i]);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "% Defect", ftemp, stemp);
            res.Add(cs);

            // GrossMbfAcre by Item (per acre use thousands)
            ftemp = ComputeCore.Cvt2Mbf(standmets.GrossBdFtPa);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.Cvt2Mbf(spemets[i]._mets.GrossBdFtPa);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.000}", "Gross Mbf per acre", ftemp, stemp);
            res.Add(cs);

            // BdFtPA by Item (per acre use thousands)
            ftemp = ComputeCore.Cvt2Mbf(standmets.BdFtPa);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.Cvt2Mbf(spemets[i]._mets.BdFtPa);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.000}", "Net Mbf per acre", ftemp, stemp);
            res.Add(cs);

            // BdFtPA by Species PCent (use cs2 for net)
            ftemp = 100.0f;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                // Species shares use the net total row cs2, because cs has since been reassigned
                // to the per-acre rows.
                stemp[i] = getPerCent(cs2.Values[i], cs2.Total);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "% Net Mbf by Species", ftemp, stemp);
            res.Add(cs);

            return res;
        }

        /// <summary>
        /// Mirrors getMbfVolumes in cubic measure: gross and net Ccf totals, defect, per-acre Ccf
        /// and each species' share of net Ccf.
        /// </summary>
        private List<ComputesSpeciesVolumes> getCcfVolumes(int Grouping, string groupname, float? acres, CoreMetrics standmets, SpMets[] spemets)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // GrossCcfAcre
            float? ftemp;
            float?[] stemp = new float?[n];

            ftemp = ComputeCore.ComputeCcf(standmets.GrossCuFtPa, acres);
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.ComputeCcf(spemets[i]._mets.GrossCuFtPa, acres);
            }

            ComputesSpeciesVolumes cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,###}", "Total Gross Ccf (100 cuft)", ftemp, stemp);
            res.Add(cs);

            // TotalCcfAcre
            ftemp = standmets.TotalCcf;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.TotalCcf;
            }

            ComputesSpeciesVolumes cs2 = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,###}", "Total Net Ccf", ftemp, stemp);
            res.Add(cs2);

            // PercentIn CCft
            ftemp = getPerCent(cs.Total - cs2.Total, cs.Total);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = getPerCent(cs.Values[i] - cs2.Values[i], cs.Values[i]);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "% Defect", ftemp, stemp);
            res.Add(cs);

            // GrossCcfAcre By Item (per acre uses hundreds)
            ftemp = ComputeCore.Cvt2Ccf(standmets.GrossCuFtPa);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.Cvt2Ccf(spemets[i]._mets.GrossCuFtPa);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.00}", "Gross Ccf per acre", ftemp, stemp);
            res.Add(cs);

            // CuFtPa By Item (per acre uses hundreds)
            ftemp = ComputeCore.Cvt2Ccf(standmets.CuFtPa);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.Cvt2Ccf(spemets[i]._mets.CuFtPa);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.00}", "Net Ccf per acre", ftemp, stemp);
            res.Add(cs);

            // CuFtAcre by Species PCent
            ftemp = 100.0f;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = getPerCent(cs2.Values[i], cs2.Total);
            }

            // This label is the key getTonsVolumes uses to find this row later, so it must come
            // from PCENT_CCF.
            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", PCENT_CCF, ftemp, stemp);
            res.Add(cs);

            return res;
        }

        /// <summary>
        /// Returns 0 when the denominator counts as zero, and null when the numerator is null.
        /// Otherwise it returns 100 × numer / denom, computed in double. For example,
        /// getPerCent(25, 200) gives 12.5.
        /// </summary>
        private float? getPerCent(float? numer, float? denom)
        {
            if (ComputeCore.isZero(denom))
                return 0;

            double? d = 100.0 * (double?)numer / (double?)denom;
            if (!d.HasValue)
                return null;

            return (float)(d.GetValueOrDefault());
        }

        /// <summary>
        /// Used both as the label of the species-share row in getCcfVolumes and as the lookup key
        /// in getTonsVolumes. Keeping one string keeps the two in step.
        /// </summary>
        string PCENT_CCF = "% Net Ccf by Species";
        /// <summary>
        /// Used both to label the lineal feet row in getLogInformation and to find that row in
        /// getVolumePerLineal.
        /// </summary>
        string LINEAL_PA = "Lineal ft. Logs / Acre";
        /// <summary>
        /// Builds log rows: logs per acre, lineal feet, logs per tree, average length, butt and top
        /// diameters, and taper. Stand values come from aveLog, and species values come from each
        /// entry's _aveLog.
        /// </summary>
        private IEnumerable<ComputesSpeciesVolumes> getLogInformation(int Grouping, string groupname,
                                float acres, CoreCounts aveLog,
                                CoreMetrics standmets, SpMets[] spemets)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // LogsPerAcre
            float?     ftemp;
            float?[]   stemp = new float?[n];

            ftemp = standmets.Lpa;
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.Lpa;
            }

            ComputesSpeciesVolumes cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.000}", "Logs per Acre", ftemp, stemp);
            res.Add(cs);

            // Lineal = LPA*LogLength
            ftemp = aveLog?.Length * standmets.Lpa;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.Lpa * spemets[i]._aveLog?.Length;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#}", LINEAL_PA, ftemp, stemp);
            res.Add(cs);

            // LogsPerTree
            ftemp = ComputeCore.isZero(standmets.StandTpa) ? 0 : (standmets.Lpa / standmets.StandTpa);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.isZero(spemets[i]._mets.StandTpa) ? 0 : (spemets[i]._mets.Lpa / spemets[i]._mets.StandTpa);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "Ave Logs per Tree", ftemp, stemp);
            res.Add(cs);

            // Length
            ftemp = aveLog?.Length;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._aveLog.Length;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "Avg Log Length ft", ftemp, stemp);
            res.Add(cs);

            // ButtDiam
            ftemp = aveLog?.ButtDiam;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._aveLog.ButtDiam;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "Avg Butt Dia (ib)", ftemp, stemp);
            res.Add(cs);

            // TopDiam
            ftemp = aveLog?.TopDiam;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._aveLog.TopDiam;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "Avg Top Dia (ib)", ftemp, stemp);
            res.Add(cs);

            // Taper
            ftemp = aveLog?.ButtDiam - aveLog?.TopDiam;

            stemp = new float?[n];

            // Taper is average log length divided by the butt-to-top diameter drop. For example, a
            // 32 ft log going from 12 in to 8 in gives 32 / 4 = 8.0 feet per inch. A null or
            // non-positive drop gives 0.
            ftemp = ftemp > 0 && aveLog != null ? aveLog.Length / ftemp : 0;
            for (int i = 0; i < n; i++)
            {
                CoreCounts temp = spemets[i]._aveLog;
                float? diff = temp.ButtDiam - temp.TopDiam;
                // A null diff makes the comparison false, so that species also reports 0 instead
                // of null.
                stemp[i] = diff > 0 ? temp.Length / diff : 0;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "Avg Taper - feet per inch", ftemp, stemp);
            res.Add(cs);


            return res;
        }

        /// <summary>
        /// Builds per-tree averages by dividing per-acre net board feet, cubic feet and tons by
        /// trees per acre. It then repeats the per-acre net board and cubic feet.
        /// </summary>
        private IEnumerable<ComputesSpeciesVolumes>
                                        getVolumePerTree(int Grouping, string groupname, float acres,
                                            CoreMetrics standmets, SpMets[] spemets)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // BdFtPerTree
            float?     ftemp;
            float?[]   stemp = new float?[n];

            ftemp = ComputeCore.isZero(standmets.StandTpa) ? 0 : (standmets.BdFtPa / standmets.StandTpa);
            for (int i = 0; i < n; i++)
            {
                // For a species, the guard is a greater-than-zero test: null, zero or negative TPA
                // all give 0. The stand value uses isZero instead.
                stemp[i] = (spemets[i]._mets.StandTpa > 0.0f) ? (spemets[i]._mets.BdFtPa / spemets[i]._mets.StandTpa) : 0;
            }

            ComputesSpeciesVolumes cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0}", "Avg Net BdFt per Tree", ftemp, stemp);
            res.Add(cs);

            // CuFtPerTree
            ftemp = ComputeCore.isZero(standmets.StandTpa) ? 0 : (standmets.CuFtPa / standmets.StandTpa);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = (spemets[i]._mets.StandTpa > 0.0f) ? (spemets[i]._mets.CuFtPa / spemets[i]._mets.StandTpa) : 0;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0}", "Avg Net CuFt per Tree", ftemp, stemp);
            res.Add(cs);

            // TonsPerTree
            ftemp = ComputeCore.isZero(standmets.StandTpa) ? 0 : (standmets.TonsPa / standmets.StandTpa);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = (spemets[i]._mets.StandTpa > 0.0f) ? (spemets[i]._mets.TonsPa / spemets[i]._mets.StandTpa) : 0;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.00}", "Avg Tons per Tree", ftemp, stemp);
            res.Add(cs);

            // BdFtPerAcre
            ftemp = standmets.BdFtPa;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.BdFtPa;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0}", "Net BdFt per Acre", ftemp, stemp);
            res.Add(cs);

            // CuFtPerAcre
            ftemp = standmets.CuFtPa;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.CuFtPa;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0}", "Net CuFt per Acre", ftemp, stemp);
            res.Add(cs);


            return res;
        }

        /// <summary>
        /// Builds the weight section: pounds per Ccf, tons per acre, total tons and tons per Mbf.
        /// dataSoFar must already hold the species-share Ccf row for the stand pounds-per-Ccf value
        /// to be filled.
        /// </summary>
        private List<ComputesSpeciesVolumes> getTonsVolumes(
                            int Grouping, string groupname, 
                            float? acres, CoreMetrics standmets, 
                            SpMets[] spemets,
                            List<ComputesSpeciesVolumes> dataSoFar)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // Lbs per Ccf
            float?     ftemp;
            float?[]   stemp = new float?[n];
            // The stand pounds per Ccf stays 0 when the species-share row is not found.
            ftemp = 0;

            // Finds the "% Net Ccf by Species" row built by getCcfVolumes.
            ComputesSpeciesVolumes cs = dataSoFar.FirstOrDefault(x => x.Item.Equals(PCENT_CCF));
            if (cs != null)
            {
                for (int i = 0; i < n; i++)
                {
                    float? temp = ComputeCore.ComputeLbsPerCcf(spemets[i]._mets.TotalTons, spemets[i]._mets.TotalCcf);
                    // Weights each species' pounds per Ccf by its share of net Ccf. For example,
                    // 5,000 lbs at 60% and 6,000 lbs at 40% total 3,000 + 2,400 = 5,400.
                    float? temp2 = temp * cs.Values[i] / 100f;
                    // A species whose weighted value is null adds nothing to the total.
                    float?  temp3 = (temp2 != null) ? (float)temp2 : 0;

                    ftemp += temp3;
                }
            }

            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.ComputeLbsPerCcf(spemets[i]._mets.TotalTons, spemets[i]._mets.TotalCcf);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,###}", "Lbs per Ccf (100 Cu Ft)", ftemp, stemp);
            res.Add(cs);

            // Tons per Acre
            ftemp = standmets.TonsPa;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.TonsPa;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.0}", "Tons per Acre", ftemp, stemp);
            res.Add(cs);

            // Total Tons
            ftemp = standmets.TotalTons;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = spemets[i]._mets.TotalTons;
            }

            ComputesSpeciesVolumes cs2 = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,###}", "Total Tons (2000 lbs / ton)", ftemp, stemp);
            res.Add(cs2);


            // Tons per Mbf
            ftemp = ComputeCore.isZero(standmets.TotalMbf) ? 0 : (standmets.TotalTons / standmets.TotalMbf);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.isZero(spemets[i]._mets.TotalMbf) ? 0 : (spemets[i]._mets.TotalTons / spemets[i]._mets.TotalMbf);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.00}", "Tons per Mbf", ftemp, stemp);
            res.Add(cs);

            return res;
        }

        /// <summary>
        /// Divides per-acre net board feet and cubic feet by basal area per acre. For example,
        /// 20,000 bdft over 200 sq ft gives 100.0.
        /// </summary>
        private IEnumerable<ComputesSpeciesVolumes> getVolumePerBa(int Grouping, string groupname, float acres,
                                    CoreMetrics standmets, SpMets[] spemets)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // BdFtPerBa
            float?     ftemp;
            float?[]   stemp = new float?[n];

            ftemp = ComputeCore.isZero(standmets.Bapa) ? 0 : (standmets.BdFtPa / standmets.Bapa);
            for (int i = 0; i < n; i++)
            {
                stemp[i] = (spemets[i]._mets.Bapa > 0.0f) ? (spemets[i]._mets.BdFtPa / spemets[i]._mets.Bapa) : 0;
            }

            ComputesSpeciesVolumes cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "Net BdFt per SqFt BA", ftemp, stemp);
            res.Add(cs);

            // CuFtPerBa
            ftemp = ComputeCore.isZero(standmets.Bapa) ? 0 : (standmets.CuFtPa / standmets.Bapa);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.isZero(spemets[i]._mets.Bapa) ? 0 : (spemets[i]._mets.CuFtPa / spemets[i]._mets.Bapa);
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.0}", "Net CuFt per SqFt BA", ftemp, stemp);
            res.Add(cs);


            return res;
        }

        /// <summary>
        /// Relates cubic and board-foot totals three ways. Ccf is converted to cubic feet with
        /// Cvt2Cuft, and Mbf to board feet with Cvt2Bdft, wherever the label's unit requires it.
        /// </summary>
        private IEnumerable<ComputesSpeciesVolumes> getMbfVsCcf(int Grouping, string groupname,
                                    float acres,
                                    CoreMetrics standmets, SpMets[] spemets)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // CuFtPerMbf
            float?     ftemp;
            float?[]   stemp = new float?[n];

            ftemp = ComputeCore.isZero(standmets.TotalMbf) ? 0 : (ComputeCore.Cvt2Cuft(standmets.TotalCcf) / standmets.TotalMbf);
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.isZero(spemets[i]._mets.TotalMbf) ? 0 : (ComputeCore.Cvt2Cuft(spemets[i]._mets.TotalCcf) / spemets[i]._mets.TotalMbf);
            }

            ComputesSpeciesVolumes cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,###}", "Net CuFt per Mbf", ftemp, stemp);
            res.Add(cs);

            // BdFtPerCuFt
            ftemp = ComputeCore.isZero(standmets.TotalCcf) ? 0 : (ComputeCore.Cvt2Bdft(standmets.TotalMbf) / ComputeCore.Cvt2Cuft(standmets.TotalCcf));
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.isZero(spemets[i]._mets.TotalCcf) ? 0 : (ComputeCore.Cvt2Bdft(spemets[i]._mets.TotalMbf) / ComputeCore.Cvt2Cuft(spemets[i]._mets.TotalCcf));
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.000}", "Net BdFt per CuFt", ftemp, stemp);
            res.Add(cs);

            // CcfPerMbf
            ftemp = ComputeCore.isZero(standmets.TotalMbf) ? 0 : standmets.TotalCcf / standmets.TotalMbf;
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.isZero(spemets[i]._mets.TotalMbf) ? 0 : spemets[i]._mets.TotalCcf / spemets[i]._mets.TotalMbf;
            }

            cs = new ComputesSpeciesVolumes(Grouping, groupname, "{0:0.000}", "Net Ccf per Mbf", ftemp, stemp);
            res.Add(cs);


            return res;
        }

        /// <summary>
        /// Divides per-acre net board feet, cubic feet and pounds by the lineal feet per acre row
        /// that getLogInformation produced. It returns no rows when that row is missing from
        /// dataSoFar.
        /// </summary>
        private IEnumerable<ComputesSpeciesVolumes> getVolumePerLineal(int Grouping, string groupname,
                                    float acres, 
                                    CoreMetrics standmets, SpMets[] spemets,
                                    List<ComputesSpeciesVolumes> dataSoFar)
        {
            List<ComputesSpeciesVolumes> res = new List<ComputesSpeciesVolumes>();
            int n = spemets.Length;

            // BdFtPerLineal
            float?     ftemp;
            float?[]   stemp = new float?[n];

            ComputesSpeciesVolumes cs = dataSoFar.FirstOrDefault(x => x.Item.Equals(LINEAL_PA));
            if (cs == null)
            {
                return res;
            }

            // For example, 8,000 net bdft per acre over 2,000 lineal feet per acre gives 4.00. The
            // stand value uses a greater-than-zero test, while the other two stand values use
            // isZero.
            ftemp = (cs.Total > 0.0f) ? (standmets.BdFtPa / cs.Total) : 0;
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.isZero(cs.Values?[i]) ? 0 : (spemets[i]._mets.BdFtPa / cs.Values[i]);
            }

            ComputesSpeciesVolumes cs2 = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.00}", "Net BdFt per Lineal Ft Logs", ftemp, stemp);
            res.Add(cs2);

            // CuFtPerLineal
            ftemp = ComputeCore.isZero(cs.Total) ? 0 : (standmets.CuFtPa / cs.Total);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.isZero(cs.Values?[i]) ? 0 : (spemets[i]._mets.CuFtPa / cs.Values[i]);
            }

            cs2 = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.00}", "Net CuFt per Lineal Ft Logs", ftemp, stemp);
            res.Add(cs2);

            // LbsPerLineal
            ftemp = ComputeCore.isZero(cs.Total) ? 0 : (standmets.TonsPa * Constants.LBS_PER_TON / cs.Total);
            stemp = new float?[n];
            for (int i = 0; i < n; i++)
            {
                stemp[i] = ComputeCore.isZero(cs.Values?[i]) ? 0 : ((spemets[i]._mets.TonsPa * Constants.LBS_PER_TON) / cs.Values[i]);
            }

            cs2 = new ComputesSpeciesVolumes(Grouping, groupname, "{0:#,##0.00}", "Lbs per Lineal Ft Logs", ftemp, stemp);
            res.Add(cs2);

            return res;
        }

    }

}
