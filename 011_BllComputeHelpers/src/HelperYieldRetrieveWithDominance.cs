/*
 * Estimates stand metrics by comparing one chosen "dominant" measure with yield-table rows fetched
 * for a class id, age and site index. The table value of that measure is interpolated linearly,
 * first across site index and then across total age, from up to four rows. The stand's observed
 * value divided by that table value gives a fraction of the table; for Normality the observed
 * percent is simply divided by 100. ComputeNormalityPercent returns that fraction as a percent,
 * while ExtapolateYields scales every other interpolated table metric by it and also returns the
 * age span of the rows. chooseReferenceValue picks which measure to use from the nonzero metrics,
 * and all members are static with no shared state.
 */
using System.Collections.Generic;
using Common;
using Db_Two2;
using ObneBex;
using DTOs;
using ComputeCore = Common.ComputeCore;


namespace BllComputeHelpers
{
    public class HelperYieldRetrieveWithDominance
    {
        /// <summary>
        /// Returns the stand's dominant measure as a percent of the table value at this age and
        /// site index. For example, 150 trees per acre against an interpolated 300 gives a fraction
        /// of 0.5, returned as 50. The result is null when si is null or when no fraction can be
        /// formed.
        /// </summary>
        public static double? ComputeNormalityPercent(One8Handler db,
            Domination dom, 
            CoreMetrics mets,
            int cls_spid, 
            int age, 
            int? si)
        {
            // Without a site index no yield rows can be selected, so the result is null rather
            // than a guess.
            if (si == null)
            {
                return null;
            }
            // Rows are fetched by cls_spid, age and site index; how many come back (zero to four
            // are handled) selects the interpolation scheme in interpolateYieldRowsForDomValue.
            var yldrows = db.Yield.getYieldRows(cls_spid, age, si.Value);

            // The Domination value is cast to DominationExtended, the type that getDomValue and
            // the fraction helper take here.
            var dom_val = HelperYieldCore.getDomValue((DominationExtended)dom, mets);
            var val = HelperYieldRetrieveWithDominance.computeDominanceFraction((DominationExtended)dom, dom_val, age, si, yldrows);

            float mult = 100.0f;

            // A null fraction, which comes from a missing or non-positive table value, stays null
            // rather than becoming zero.
            if (val == null)
            {
                return null;
            }
            else return val * mult;
        }

        /// <summary>
        /// Builds a full CoreMetrics from the one observed measure by scaling the table's values at
        /// this age and site index. It returns null when si is null or when the fraction is null,
        /// zero or negative. MinAge and MaxAge come from pullAges and can themselves be null.
        /// </summary>
        public static (CoreMetrics, double? MinAge, double? MaxAge)? ExtapolateYields(One8Handler db,
            DominationExtended dom, 
            CoreMetrics mets, 
            int cls_spid, 
            int age, 
            int? si)
        {
            if (si == null)
            {
                return null;
            }

            var yldrows = db.Yield.getYieldRows(cls_spid, age, si.Value); // should always succeed.


            var dom_val = HelperYieldCore.getDomValue(dom, mets);
            var val = computeDominanceFraction(dom, dom_val, age, si, yldrows);

            // Comparing a null float? with 0 is false, so a missing fraction falls through to null
            // just like a zero or negative one.
            if (val > 0.0f)
            {
                var e = extrapolate(val, yldrows, dom, dom_val, age, si.Value);

                var tpl = pullAges(yldrows);

                // The tuple from pullAges holds (min, max), placed here in the named MinAge and
                // MaxAge slots.
                return (e, tpl?.Item1, tpl?.Item2);
            }
            else return null;
        }


        /// <summary>
        /// Checks in priority order: nonzero stocking gives Normality, then nonzero trees per acre
        /// gives Tpa, then nonzero basal area gives Bapa, and all three zero gives Unknown. For
        /// example, Stocking 0, StandTpa 0 and Bapa 85 give Bapa. Zero tests go through
        /// ComputeCore.isZero rather than ==.
        /// </summary>
        public static DominationExtended chooseReferenceValue(CoreMetrics data)
        {
            // This starting value is overwritten by every branch below.
            DominationExtended ret = DominationExtended.Normality; // arbitrary. 

            if (!ComputeCore.isZero(data.Stocking)) ret = DominationExtended.Normality;
            else if (!ComputeCore.isZero(data.StandTpa)) ret = DominationExtended.Tpa;
            else if (ComputeCore.isZero(data.Bapa))  ret = DominationExtended.Unknown;
            else ret = DominationExtended.Bapa;

            return ret;
        }

        /// <summary>
        /// Computes the normality fraction of the given dominance value relative to the
        /// value interpolated from the yield rows. Only yield rows are passed in because
        /// domination is also being passed in.
        /// </summary>
        private static float? computeDominanceFraction(DominationExtended dom,
            float val,
            int age,
            int? si,
            List<RulesYield> yldrows)
        {
            var domval = val;

            // For Normality the observed value is already a percent of normal, so it is only
            // rescaled, with 80 becoming 0.8, and the yield rows are not consulted.
            if (dom.Equals(DominationExtended.Normality))
            {
                return (domval / (float)100.0);
            }
            else
            {
                // For any other measure the table value of the same measure is interpolated at
                // this age and site index. A null or non-positive result gives null, so there is
                // never a division by zero or by a negative.
                var fmax = interpolateYieldRowsForDomValue(yldrows, dom, age, si.Value);

                if (fmax > 0.0f)
                {
                    domval = val;
                    if (fmax != null) return domval / fmax;
                    else return null;
                }

                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Each case copies val into the field of the dominant measure and sets Stocking and Misc1
        /// to the ratio as a percent. The remaining fields are filled with the interpolated table
        /// value times ratio, so ratio 0.5 with a table basal area of 120 gives Bapa 60. A null
        /// ratio or a null interpolation leaves that field null. Any DominationExtended value
        /// without a case, such as Unknown, returns a new CoreMetrics with nothing set here.
        /// </summary>
        private static CoreMetrics extrapolate(float? ratio, List<RulesYield> yldrows, DominationExtended dom, float val, int age, int SI)
        {
            CoreMetrics mets = new CoreMetrics();

            switch (dom)
            {
                case DominationExtended.Tpa:
                    mets.StandTpa = val;
                    mets.Stocking = mets.Misc1 = ratio * (float)100.0;
                    mets.Bapa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Bapa, age, SI);
                    mets.BdFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.BdFtPa, age, SI);
                    mets.GrossBdFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.GrossBdFtPa, age, SI);
                    mets.CuFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.CuFtPa, age, SI);
                    mets.GrossCuFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.GrossCuFtPa, age, SI);
                    mets.Height = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Height, age, SI);
                    // Diameter is stored through SetDbh rather than by direct assignment.
                    mets.SetDbh(ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Dbh, age, SI));
                    break;
                case DominationExtended.Bapa:
                    mets.Bapa = val;
                    mets.Stocking = mets.Misc1 = ratio * (float)100.0;
                    mets.BdFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.BdFtPa, age, SI);
                    mets.GrossBdFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.GrossBdFtPa, age, SI);
                    mets.CuFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.CuFtPa, age, SI);
                    mets.GrossCuFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.GrossCuFtPa, age, SI);
                    mets.StandTpa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Tpa, age, SI);
                    mets.Height = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Height, age, SI);
                    mets.SetDbh(ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Dbh, age, SI));
                    break;
                case DominationExtended.BdFtPa:
                    mets.BdFtPa = val;
                    mets.Stocking = mets.Misc1 = ratio * (float)100.0;
                    mets.Bapa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Bapa, age, SI);
                    mets.CuFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.CuFtPa, age, SI);
                    mets.GrossCuFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.GrossCuFtPa, age, SI);
                    mets.StandTpa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Tpa, age, SI);
                    mets.Height = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Height, age, SI);
                    mets.SetDbh(ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Dbh, age, SI));
                    break;
                case DominationExtended.CuFtPa:
                    mets.CuFtPa = val;
                    mets.Stocking = mets.Misc1 = ratio * (float)100.0;
                    mets.Bapa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Bapa, age, SI);
                    mets.BdFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.BdFtPa, age, SI);
                    mets.GrossBdFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.GrossBdFtPa, age, SI);
                    mets.StandTpa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Tpa, age, SI);
                    mets.Height = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Height, age, SI);
                    mets.SetDbh(ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Dbh, age, SI));
                    break;
                // In the Normality case no field receives val directly; the stocking already
                // carries it as ratio times 100.
                case DominationExtended.Normality:
                    mets.Stocking = mets.Misc1 = ratio * (float)100.0;
                    mets.Bapa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Bapa, age, SI);
                    mets.BdFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.BdFtPa, age, SI);
                    mets.GrossBdFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.GrossBdFtPa, age, SI);
                    mets.CuFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.CuFtPa, age, SI);
                    mets.GrossCuFtPa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.GrossCuFtPa, age, SI);
                    mets.StandTpa = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Tpa, age, SI);
                    mets.Height = ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Height, age, SI);
                    mets.SetDbh(ratio * interpolateYieldRowsForDomValue(yldrows, DominationExtended.Dbh, age, SI));
                    break;
            }
            return mets;
        }

        /// <summary>
        /// Returns the age of row 0 and the age of the row used as the upper age bound in
        /// interpolateYieldRowsForDomValue. One row gives its age twice, two rows give rows 0 and
        /// 1, and three or four rows give rows 0 and 2. A null list, an empty list or more than
        /// four rows gives null.
        /// </summary>
        private static (double? MinAge, double? MaxAge)? pullAges(List<RulesYield> yldrows)
        {
            switch (yldrows?.Count)
            {
                case 1: return (yldrows[0].TotalAge, yldrows[0].TotalAge);
                case 2: return (yldrows[0].TotalAge, yldrows[1].TotalAge);
                case 3:
                case 4: return (yldrows[0].TotalAge, yldrows[2].TotalAge);
                default: return null;
            }
        }

        /// <summary>
        /// Reads the table value of dom at the requested age and site index, first across site
        /// index and then across age. It supplies both the denominator of the fraction and each
        /// scaled metric. A null list, an empty list or more than four rows returns null.
        /// </summary>
        internal static float? interpolateYieldRowsForDomValue(List<RulesYield> yldrows, DominationExtended dom, int age, int SI)
        {
            switch (yldrows?.Count)
            {
                case 0:
                    {
                        break;
                    }
                case 1:
                    {
                        // A single row is used as is, with no interpolation.
                        return HelperYieldCore.getDomValue(dom, yldrows[0]);
                    }
                case 2:
                    {
                        var dom_val_interp1_1 = HelperYieldRetrieveWithDominance.interpolateSI(dom, SI, yldrows[0], yldrows[1]);

                        var age1 = yldrows[0].TotalAge;
                        var age2 = yldrows[1].TotalAge;
                        // Equal ages mean the two rows differ only in site index, so the
                        // site-index blend is the answer.
                        if (age1 == age2)
                        {
                            return dom_val_interp1_1;
                        }
                        else
                        {
                            // Passing row 1 as both bounds makes interpolateSI return row 1's own
                            // value, because either its site index matches or both values are
                            // equal. Age interpolation then runs from the blend of rows 0 and 1 to
                            // row 1's value.
                            var dom_val_interp1_2 = HelperYieldRetrieveWithDominance.interpolateSI(dom, SI, yldrows[1], yldrows[1]);
                            return HelperYieldRetrieveWithDominance.interpolateAge(age, dom_val_interp1_1, dom_val_interp1_2, yldrows[0], yldrows[1]);
                        }
                    }
                case 3:
                    {
                        RulesYield rr2_interp_1, rr2_interp_2;
                        // When rows 0 and 1 share a site index, row 0 stands alone for the first
                        // side; passing it twice makes interpolateSI return its value.
                        if (yldrows[0].SiteIndex == yldrows[1].SiteIndex)
                        {
                            rr2_interp_1 = yldrows[0];
                            rr2_interp_2 = yldrows[0];
                        }
                        else
                        {
                            rr2_interp_1 = yldrows[0];
                            rr2_interp_2 = yldrows[1];
                        }

                        var dom_val_interp2_SI = HelperYieldRetrieveWithDominance.interpolateSI(dom, SI, rr2_interp_1, rr2_interp_2);

                        RulesYield rr3_interp_1, rr3_interp_2;
                        // When rows 1 and 2 differ in age, the older side uses row 2 alone.
                        // Otherwise rows 1 and 2 are blended across site index.
                        if (yldrows[1].TotalAge != yldrows[2].TotalAge)
                        {
                            rr3_interp_1 = yldrows[2];
                            rr3_interp_2 = yldrows[2];
                        }
                        else
                        {
                            rr3_interp_1 = yldrows[1];
                            rr3_interp_2 = yldrows[2];
                        }

                        var dom_val_interp20_SI = HelperYieldRetrieveWithDominance.interpolateSI(dom, SI, rr3_interp_1, rr3_interp_2);

                        // Age interpolation spans row 0's age to row 2's age, matching what
                        // pullAges reports for three rows.
                        return HelperYieldRetrieveWithDominance.interpolateAge(age, dom_val_interp2_SI, dom_val_interp20_SI, yldrows[0], yldrows[2]);
                    }
                case 4:
                    {
                        // Four rows are taken as two site-index pairs, rows 0 and 1 and rows 2 and
                        // 3. Each pair is reduced across site index, and the two results are
                        // blended across age using the ages of rows 0 and 2.
                        var val_lwr = HelperYieldRetrieveWithDominance.interpolateSI(dom, SI, yldrows[0], yldrows[1]);
                        var val_upr = HelperYieldRetrieveWithDominance.interpolateSI(dom, SI, yldrows[2], yldrows[3]);
                        return HelperYieldRetrieveWithDominance.interpolateAge(age, val_lwr, val_upr, yldrows[0], yldrows[2]);
                    }
            }
            return null;
        }


        /// <summary>
        /// Linear interpolation in site index between two rows' values, computed in double. For
        /// example, lower SI 80 with value 100 and upper SI 100 with value 140 give, at SI 90, 100
        /// + 40 * 10 / 20 = 120. A site index outside the pair's range extrapolates along the same
        /// line.
        /// </summary>
        private static float interpolateSI(DominationExtended dom, int SI, RulesYield rule_lwr, RulesYield rule_upr)
        {
            // simplest case
            if (rule_lwr.SiteIndex == SI)
            {
                return HelperYieldCore.getDomValue(dom, rule_lwr);
            }
            else
            {
                var supr = HelperYieldCore.getDomValue(dom, rule_lwr);
                var ilwr = HelperYieldCore.getDomValue(dom, rule_upr);

                // Equal values return early, which also covers the same row passed twice, where
                // the site-index difference in the denominator would be zero.
                if (supr == ilwr)
                {
                    return supr;
                }
                else
                {
                    var result = ((double)supr + (((double)(ilwr - supr) * ((double)SI - rule_lwr.SiteIndex)) / ((double)rule_upr.SiteIndex - rule_lwr.SiteIndex)));
                    return (float)result;
                }
            }
        }

        /// <summary>
        /// Linear interpolation in total age between the two rows' ages. For example, ages 20 and
        /// 30 with values 50 and 80 give, at age 24, 50 + 30 * 4 / 10 = 62. An exact match on the
        /// lower row's age returns val_lwr unchanged, and ages beyond the pair extrapolate.
        /// </summary>
        private static float interpolateAge(int age, float val_lwr, float val_upr, RulesYield rule_lwr, RulesYield rule_upr)
        {
            // simplest case
            if (rule_lwr.TotalAge == age)
            {
                return val_lwr;
            }
            else
            {
                var result = ((double)val_lwr + ((double)(((double)(val_upr - val_lwr) * ((double)age - rule_lwr.TotalAge)) / ((double)rule_upr.TotalAge - rule_lwr.TotalAge))));
                return (float)result;
            }
        }
    }
}
