/*
 * Projects per-species stand metrics forward by a number of years using yield tables. Each input
 * row is matched to a species, given a site index and age, and turned into a baseline. The
 * baseline holds yield-table values at the current age and at the target age, plus the fraction of
 * the current-age table value that each metric reaches. Those fractions are summed over all rows.
 * Each row then grows its metrics by compounding an approach-to-normal rate and adding the table
 * increment weighted by its reference fraction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DTOs;
using ObneBex;
using Common;
using Db_Two2;

namespace BllComputeHelpers
{
    public class HelperYieldGrow
    {
        HelperNormality _normality = new HelperNormality();
        /// <summary>
        /// Yield lookups are cached inside this instance, so reusing one HelperYieldGrow avoids
        /// repeating table reads for the same species, age and site index.
        /// </summary>
        HelperYieldRetrieve _retrieve = new HelperYieldRetrieve();

        /// <summary>
        /// Returns one result per input row, in input order. errors gets a message for each row
        /// lacking both species and stand site index. warnings, when given, gets one for each row
        /// that borrowed the stand site index.
        /// </summary>
        public List<DTOs.CoreMetrics> Grow(One8Handler db, int StandId, IComputeStand cpStand, List<DTOs.CoreMetrics> data, List<ClassesTreeSpecy> spcs_tbl, int grown_by, float acreage, List<string> errors, List<string> warnings = null, bool growingCruisedTrees = false)
        {
            var rows = new List<Yielding>();
            DataStandMain smain = cpStand.DbData();
            foreach (CoreMetrics mets in data)
            {
                // Cruised-tree rows are matched on the species table Id, other rows on
                // StaticsSpeciesId.
                var spcs = growingCruisedTrees ? spcs_tbl.FirstOrDefault(x => x.Id == mets.spid) : spcs_tbl.FirstOrDefault(x => x.StaticsSpeciesId == mets.spid);
                if (spcs == null)
                {
                    // Unmatched rows still enter rows so the output keeps one entry per input;
                    // buildBaseline is skipped, so nothing sets isOK for them.
                    rows.Add(new Yielding() { original = mets }); //No normality read..
                    continue;
                }

                if(mets.SiteIndex == null)
                {
                    // Falls back to the stand site index and writes it into the caller's row
                    // object.
                    var ssi = cpStand?.StandMetrics?.SiteIndex;
                    if(ssi == null)
                    {
                        errors.Add("Missing Species and Stand SiteIndices in Stand " + smain.StandName);
                        rows.Add(new Yielding() { original = mets }); //No normality read..
                        continue;
                    }
                    mets.SiteIndex = ssi;
                    if (warnings != null)
                    {
                        string warn = "Missing Species SiteIndex in Stand " + smain.StandName + ". Applied Stand Site Index.";
                        warnings.Add(warn);
                    }
                }

                // A zero age is replaced by Misc2 truncated to an integer, or 0 when Misc2 is
                // null; for example Misc2 37.8 gives 37.
                mets.Age = mets.Age == 0 ? ((int?)mets.Misc2) ?? 0 : mets.Age;
                rows.Add(buildBaseline(db, mets, spcs, grown_by));
            }

            // Totals need every baseline first, because each row's growth direction depends on
            // fractions summed over all OK rows.
            var totals = computeFractionTotals(rows);
            var results = new List<CoreMetrics>();

            double dGrownBy = grown_by;
            foreach (var row in rows)
            {
                CoreMetrics res = buildResults(db, StandId, row, totals, dGrownBy, acreage, growingCruisedTrees);
                results.Add(res);
            }

            return results;

        }

        /// <summary>
        /// Identity fields are filled before any early return, so rows that cannot grow still come
        /// back with species, status, site index and the advanced age.
        /// </summary>
        private CoreMetrics buildResults(One8Handler db, int StandId, Yielding row, CoreMetrics totals, double dGrownBy, float acreage, bool growingCruisedTrees)
        {
            var result = new CoreMetrics(false);
            
            result.Age = row.original.Age + (int)dGrownBy;
            result.spid = row.original.spid;
            //In cruised trees, dbId is tdbid, in BAF and fixedPlot it's StandId.
            result.DbId = growingCruisedTrees ? row.original.DbId : (int?)StandId;
            result.Stocking = row.original.Stocking;
            result.SpeciesCode = row.original.SpeciesCode;
            result.StatusCode = row.original.StatusCode;
            // Misc1 and Misc2 keep the input DbId and age, which the DbId and Age set above
            // replace.
            result.Misc1 = row.original.DbId == null ? (float?)null : (float?)row.original.DbId;
            result.Misc2 = (float?)row.original.Age;
            result.SiteIndex = row.original.SiteIndex;

            if (!row.isOK)
            {
                return result;
            }

            // The reference metric drives the approach-to-normal lookup and scales every other
            // metric.
            DominationExtended refer = HelperYieldRetrieveWithDominance.chooseReferenceValue(row.original);
            if (refer == DominationExtended.Unknown) //missing seedling : unknown.
            {
                return result;
            }

            if (ComputeCore.IsDeadTree(row.original.StatusCode))
            {
                upsertCopy(row.original, result);
            }
            else
            {
                upsertGrow(db, refer, row, totals, dGrownBy, result);
            }

            // Dbh is derived as a quadratic mean from the grown basal area and trees per acre.
            result.SetDbh(ComputeCore.ComputeQuadraticMeanDbh(result.Bapa, result.StandTpa));
            result.QMDbh = result.Dbh == null ? (double?)null : (double)result.Dbh;
            // Per-acre cubic and board-foot values are multiplied by acreage before conversion to
            // CCF and MBF; tons come from total CCF and the species' pounds per CCF.
            result.SetTotalCcf(ComputeCore.Cvt2Ccf(result.CuFtPa * acreage));
            result.SetTotalMbf(ComputeCore.Cvt2Mbf(result.BdFtPa * acreage));
            result.SetTotalTons(ComputeCore.ComputeTons(result.TotalCcf, (float?)row.spcs.LbsPerCcf));
            return result;
        }
        
        private void upsertGrow(One8Handler db, DominationExtended refer, Yielding row, CoreMetrics totals, double dGrownBy, CoreMetrics result)
        { 
            var refFraction = HelperYieldCore.getDomValue(refer, row.fractions);
            // The reference fraction, at most 1, is scaled to a percent before rounding for the
            // normality lookup.
            var refIndex = ComputeCore.Round(refFraction * 100);
            row.approach = (float)_normality.GetApproachToNormal(db, row.spcs, refIndex, row.original.Age);
            // The reference is computed with the default zero fraction and ratio, so its table
            // correction is zero and a zero original with a nonzero table value gives 0.
            float suborig = computeResult(refer, row, totals, dGrownBy);
            var refvalue = HelperYieldCore.getDomValue(refer, row.original);
            // For TPA the ratio is the fraction itself, since computeResult returns TPA unchanged;
            // otherwise it is grown over original, e.g. Bapa 120 grown to 150 gives 1.25, and 0
            // when the original is zero.
            var refratio = refer == DominationExtended.Tpa ? refFraction : (ComputeCore.isZero(refvalue) ? (float)0 : suborig / refvalue);
            HelperYieldCore.setCoreMetricsValue(result, refer, suborig);
            foreach(DominationComputeSubset subset in System.Enum.GetValues(typeof(DominationComputeSubset)))
            {
                var dom = (DominationExtended)subset;
                if (dom == refer) continue;
                var val = computeResult(dom, row, totals, dGrownBy, refFraction,refratio);
                HelperYieldCore.setCoreMetricsValue(result, dom, val);
            }
        }

        /// <summary>
        /// Dead trees keep every metric in DominationComputeSubset unchanged.
        /// </summary>
        private void upsertCopy(CoreMetrics source, CoreMetrics result)
        {
            foreach (DominationComputeSubset subset in System.Enum.GetValues(typeof(DominationComputeSubset)))
            {
                var dom = (DominationExtended)subset;
                var val = HelperYieldCore.getDomValue(dom, source);
                HelperYieldCore.setCoreMetricsValue(result, dom, val);
            }
        }
        /// <summary>
        /// The growth case depends on whether the original and target-age table values are zero.
        /// </summary>
        private float computeResult(DominationExtended dom, Yielding data, CoreMetrics totals, double dGrownBy, float referFraction = (float)0, float referRatio = (float)0)
        {
            var oval = HelperYieldCore.getDomValue(dom, data.original);
            if(dom == DominationExtended.Tpa)
            {
                return oval;
            }
            var gval = HelperYieldCore.getDomValue(dom, data.grown);
            bool isZeroOval = ComputeCore.isZero(oval);
            bool isZeroGval = ComputeCore.isZero(gval);
            if (isZeroOval && isZeroGval)
            {
                return oval;
            }
            // With no original to compound, the target-age table value is scaled by the reference
            // fraction.
            if (isZeroOval && !isZeroGval)
            {
                return gval * referFraction;
            }

            // With no table value at the target age, the original is scaled by the reference
            // ratio.
            if (!isZeroOval && isZeroGval)
            {
                return oval * referRatio;
            }

            // The rate is added when this metric's summed fractions are below 1 and subtracted at
            // 1 or more.
            var explsign = HelperYieldCore.getDomValue(dom, totals) < 1 ? data.approach : -data.approach;
            double exponent = ((double)1) + explsign;
            // Compound change: oval 100, approach 0.02, total below 1 and 10 years give 100 ×
            // 1.02^10 − 100 ≈ 21.9.
            var growdif = (float)(oval * Math.Pow(exponent, dGrownBy) - oval);
            float corFactor = referFraction;
            var normval = HelperYieldCore.getDomValue(dom, data.normal);
            // The table increment, weighted by the reference fraction: grown 150, normal 120 and
            // fraction 0.5 add 15, giving 136.9 with the example above.
            var corDiff = (float)((gval - normval) * corFactor);
            var grown = oval + growdif + corDiff;
            return grown;

        }
        
        /// <summary>
        /// A row is marked OK only when table values exist at both the current and the target age
        /// for its site index.
        /// </summary>
        private Yielding buildBaseline(One8Handler db, CoreMetrics mets, ClassesTreeSpecy spcs, int grown_by)
        {
            var yield = new Yielding();
            yield.original = mets;
            yield.spcs = spcs;
            // Dead trees get no lookup, fractions or OK flag here.
            if (ComputeCore.IsDeadTree(mets.StatusCode))
            {
                return yield; //No need to retrieve
            }
            // Grow has already ensured SiteIndex is set before this cast.
            yield.normal = _retrieve.RetrieveYields(db, spcs.Id, mets.Age, (int)mets.SiteIndex);
            yield.grown = _retrieve.RetrieveYields(db, spcs.Id, mets.Age + grown_by, (int)mets.SiteIndex);
            if (yield.normal == null || yield.grown == null)
            {
                return yield; //No need for fractions. Data is null.
            }

            yield.grown.Age = mets.Age + grown_by;
            yield.fractions = computeFractions(mets, yield.normal);
            yield.isOK = true;
            return yield;            
        }

        /// <summary>
        /// Each fraction is the original over the current-age table value, capped at 1, with nulls
        /// counted as zero.
        /// </summary>
        private CoreMetrics computeFractions(CoreMetrics orig, CoreMetrics norm)
        {
            var mets = new CoreMetrics(false);
            mets.DbId = orig.DbId;
            mets.StandTpa = cappedFraction(orig.StandTpa ?? 0, norm.StandTpa ?? 0);
            mets.Bapa = cappedFraction(orig.Bapa ?? 0, norm.Bapa ?? 0);
            mets.BdFtPa = cappedFraction(orig.BdFtPa ?? 0, norm.BdFtPa ?? 0);
            mets.CuFtPa = cappedFraction(orig.CuFtPa ?? 0, norm.CuFtPa ?? 0);
            mets.GrossBdFtPa = cappedFraction(orig.GrossBdFtPa ?? 0, norm.GrossBdFtPa ?? 0);
            mets.GrossCuFtPa = cappedFraction(orig.GrossCuFtPa ?? 0, norm.GrossCuFtPa ?? 0);
            mets.Height = cappedFraction(orig.Height ?? 0, norm.Height ?? 0);
            // Stocking has no table value and is measured against 100.
            mets.Stocking = cappedFraction(orig.Stocking ?? 0, 100f);
            return mets;
        }
        /// <summary>
        /// A zero table value gives 0 instead of dividing; 80 over 100 gives 0.8, and 150 over 100
        /// is capped to 1.
        /// </summary>
        private float cappedFraction(float orig, float norm)
        {
            var f = Math.Min((double)(ComputeCore.isZero(norm) ? 0 : orig / norm), ((double)1));
            return (float)f;
        }
        /// <summary>
        /// Only OK rows contribute, and stocking is not summed.
        /// </summary>
        private CoreMetrics computeFractionTotals(List<Yielding> data)
        {
            var result = new CoreMetrics(true);
            foreach (var row in data)
            {
                if (!row.isOK)
                {
                    continue;
                }
                result.StandTpa = result.StandTpa + row.fractions.StandTpa;
                result.Bapa = result.Bapa + row.fractions.Bapa;
                result.BdFtPa = result.BdFtPa + row.fractions.BdFtPa;
                result.CuFtPa = result.CuFtPa + row.fractions.CuFtPa;
                result.GrossBdFtPa = result.GrossBdFtPa + row.fractions.GrossBdFtPa;
                result.GrossCuFtPa = result.GrossCuFtPa + row.fractions.GrossCuFtPa;
                result.Height = result.Height + row.fractions.Height;
            }
            // DbId comes from the first row whether OK or not; an empty list leaves it null.
            result.DbId = data?.FirstOrDefault()?.original?.DbId;
            return result;
        }
        
    }
}
