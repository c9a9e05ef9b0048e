/*
 * Turns yield-table rows for a species, age and site index into one set of per-acre metrics,
 * caching each result by that triple. The returned rows are first interpolated across site index,
 * then across age. The row count decides which rows pair up. Interpolation is linear from the
 * lower row and is not clamped, so a value past the upper row extrapolates, while a zero or
 * negative range falls back to the lower row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using Common;
using ObneBex;
using DTOs;

namespace BllComputeHelpers
{
    public class HelperYieldRetrieve
    {
        ThreeSort<CoreMetrics> _cache = new ThreeSort<CoreMetrics>();
        /// <summary>
        /// The result is added to the cache even when interpolation returns null.
        /// </summary>
        public CoreMetrics RetrieveYields(One8Handler db, int cls_spid, int age, int si)
        {
            var cache = _cache.GetIfContains(cls_spid, age, si);
            if(cache.Item1)
            {
                return cache.Item2;
            }

            List<RulesYield> rows = db.Yield.getYieldRows(cls_spid, age, si);
            var result = interpolateYieldRows(rows, age, si);
            _cache.Add(result, cls_spid, age, si);
            return result;
        }
        
        private CoreMetrics interpolateYieldRows(List<RulesYield> yldrows, int age, int SI)
        {
            // A null list has a null Count and, like zero or more than four rows, falls to default
            // and returns null.
            switch(yldrows?.Count)
            {
                case 1:
                    return makeCoreMetrics(yldrows[0]);
                // Two rows are first interpolated on site index; if they share an age, that is the
                // answer.
                case 2:
                    var valuesNear2 = interpolateSI(SI, yldrows[0], yldrows[1]);
                    if (yldrows[0].TotalAge == yldrows[1].TotalAge)
                    {
                        return valuesNear2;
                    }
                    // Passing the second row twice gives a zero range, so this is that row as
                    // stored; age is then interpolated toward it.
                    var valuesFar2 = interpolateSI(SI, yldrows[1], yldrows[1]);
                    return interpolateAge(age, valuesNear2, valuesFar2, yldrows[0], yldrows[1]);
                case 3:
                    var rule_3_lwr = yldrows[0];
                    // The first row pairs with the second only when their site indices differ;
                    // otherwise it stands alone.
                    var rule_3_upr = yldrows[0].SiteIndex != yldrows[1].SiteIndex ? yldrows[1] : rule_3_lwr;
                    var vals_lwr = interpolateSI(SI, rule_3_lwr, rule_3_upr);
                    var rule_3_far = yldrows[2];
                    // The far side pairs the second and third rows when they share an age, else
                    // uses the third alone.
                    var ruleNear3 = yldrows[1].TotalAge == yldrows[2].TotalAge ? yldrows[1] : rule_3_far;
                    var valuesFar3 = interpolateSI(SI, ruleNear3, rule_3_far);
                    return interpolateAge(age, vals_lwr, valuesFar3, yldrows[0], yldrows[2]);
                // Four rows are read as two site-index pairs, rows 0–1 and 2–3, with ages taken
                // from rows 0 and 2.
                case 4:
                    var curve_far = interpolateSI(SI, yldrows[0], yldrows[1]);
                    var curve_near = interpolateSI(SI, yldrows[2], yldrows[3]);
                    return interpolateAge(age, curve_far, curve_near, yldrows[0], yldrows[2]);
                default:
                    return null;
            }
        }

        private static CoreMetrics interpolateSI(int SI, RulesYield rule_lwr, RulesYield rule_upr)
        {
            if (rule_lwr.SiteIndex == SI)
            {
                return makeCoreMetrics(rule_lwr);
            }

            double siRange = (double)(rule_upr.SiteIndex - rule_lwr.SiteIndex);
            double siAdjust = (double)(SI - rule_lwr.SiteIndex);
            // Example: lower SI 100 with 300 TPA, upper SI 120 with 260 TPA, and SI 110 give
            // factor 0.5 and 280 TPA.
            double siFactor = siRange > 0 ? siAdjust / siRange : 0;
            if (ComputeCore.isZero(siFactor))
            {
                return makeCoreMetrics(rule_lwr);
            }
            
            var mets = makeCoreMetrics(rule_lwr);
            mets.StandTpa = interp((double)(rule_upr.TreesPerAcre ?? 0), (float)(mets.StandTpa ?? 0), siFactor);
            mets.Bapa = interp((double)(rule_upr.BasalArea ?? 0), (float)(mets.Bapa ?? 0), siFactor);
            mets.BdFtPa = interp((double)(rule_upr.ScribnerNet ?? 0), (float)(mets.BdFtPa ?? 0), siFactor);
            mets.CuFtPa = interp((double)(rule_upr.CubicNet ?? 0), (float)(mets.CuFtPa ?? 0), siFactor);
            mets.GrossBdFtPa = interp((double)(rule_upr.ScribnerGross ?? 0), (float)(mets.GrossBdFtPa ?? 0), siFactor);
            mets.GrossCuFtPa = interp((double)(rule_upr.CubicGross ?? 0), (float)(mets.GrossCuFtPa ?? 0), siFactor);
            mets.Height = interp((double)(rule_upr.Height ?? 0), (float)(mets.Height ?? 0), siFactor);
            return mets;
        }

        private static float interp(double upr, double lwr, double adjust)
        {
            return (float)(lwr + (upr - lwr) * adjust);
        }

        private static CoreMetrics interpolateAge(int age, CoreMetrics val_lwr, CoreMetrics val_upr, RulesYield rule_lwr, RulesYield rule_upr)
        {
            // Returns the passed lower values object itself, not a copy.
            if (rule_lwr.TotalAge == age)
            {
                return val_lwr;
            }

            double ageRange = (double)(rule_upr.TotalAge - rule_lwr.TotalAge);
            double ageAdjust = (double)(age - rule_lwr.TotalAge);
            double ageFactor = ageRange > 0 ? ageAdjust / ageRange : 0;
            if (ComputeCore.isZero(ageFactor))
            {
                return val_lwr;
            }

            // Only the seven yield metrics are set on the new object.
            var mets = new CoreMetrics(false);
            mets.StandTpa = interp((double)(val_upr.StandTpa ?? 0), (double)(val_lwr.StandTpa ?? 0), ageFactor);
            mets.Bapa = interp((double)(val_upr.Bapa ?? 0), (double)(val_lwr.Bapa ?? 0), ageFactor);
            mets.BdFtPa = interp((double)(val_upr.BdFtPa ?? 0), (double)(val_lwr.BdFtPa ?? 0), ageFactor);
            mets.CuFtPa = interp((double)(val_upr.CuFtPa ?? 0), (double)(val_lwr.CuFtPa ?? 0), ageFactor);
            mets.GrossBdFtPa = interp((double)(val_upr.GrossBdFtPa ?? 0), (double)(val_lwr.GrossBdFtPa ?? 0), ageFactor);
            mets.GrossCuFtPa = interp((double)(val_upr.GrossCuFtPa ?? 0), (double)(val_lwr.GrossCuFtPa ?? 0), ageFactor);
            mets.Height = interp((double)(val_upr.Height ?? 0), (double)(val_lwr.Height ?? 0), ageFactor);
            return mets;
        }


        /// <summary>
        /// Null columns become zero; net Scribner and cubic map to BdFtPa and CuFtPa, gross values
        /// to the gross fields.
        /// </summary>
        private static CoreMetrics makeCoreMetrics(RulesYield row)
        {
            var mets = new CoreMetrics(false);
            mets.StandTpa = (float)(row.TreesPerAcre ?? 0);
            mets.Bapa = (float)(row.BasalArea ?? 0);
            mets.BdFtPa = (float)(row.ScribnerNet ?? 0);
            mets.CuFtPa = (float)(row.CubicNet ?? 0);
            mets.GrossBdFtPa = (float)(row.ScribnerGross ?? 0);
            mets.GrossCuFtPa = (float)(row.CubicGross ?? 0);
            mets.Height = (float)(row.Height ?? 0);
            return mets;    
        }
    }

}
