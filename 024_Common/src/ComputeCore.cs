using System;
using System.Collections.Generic;
using System.Linq;

using static Common.ParseCore;


/// <summary>
/// These are low-level compute
/// No database interaction
/// Standalone functions
/// 
/// </summary>
namespace Common {


   /// <summary>
   /// This should only use cooked stand, treelist, plot, and logstock attributes
   /// No database or other object pulls
   /// No units anywhere but standard computations for stuff like BA/Ac, CCF, Tons, etc.
   /// </summary>
   public static class ComputeCore {
      const double INCHES_PER_FOOT = 12.0;
      const float CUFT_PER_CCF = 100f;
      const float BDFT_PER_MBF = 1000f;
      const float LB_PER_TON = 2000f;
      /// <summary>
      /// Circular plot acres per square foot of radius: pi / 43560; a radius of 37.24 ft gives
      /// about 0.1 acre.
      /// </summary>
      const float FACTOR = 7.2121045e-05f;
      /// <summary>
      /// Square feet to acres: 1 / 43560.
      /// </summary>
      const float FACTOR_SQF_TO_AC = 2.2956841e-05f;
      /// <summary>
      /// Acres to squared radius in feet: 43560 / pi.
      /// </summary>
      const float FACTOR_TO_R = 13865.5791015625f;
      /// <summary>
      /// Small margin added before truncating, so values like 2.9999 from float error give 3.
      /// </summary>
      const float MATH_ERRORS = 0.01f;

      /// <summary>
      /// get the number of growth train years between the CruisedDate and the GrownDate
      /// );
      /// </summary>
      /// <param name="CruisedDate"></param>
      /// <param name="GrownDate"></param>
      /// <returns></returns>
      public static int ComputeGrownBy(this DateTime? CruisedDate, DateTime? GrownDate) {
         // A missing date on either side counts as no growth, not an error.
         if (!CruisedDate.HasValue || !GrownDate.HasValue) { return 0; }
         int cruisedTo = ComputeGrowthYear(CruisedDate);
         return ComputeGrowthYear(GrownDate) - cruisedTo;
      }

      /// <summary>
      /// Same as above, but the target is already a growth year, so only the cruise date is
      /// adjusted.
      /// </summary>
      public static int ComputeGrownBy(this DateTime? CruisedDate, int? GrownTo) {
         if (!CruisedDate.HasValue || !GrownTo.HasValue) { return 0; }
         int cruisedTo = ComputeGrowthYear(CruisedDate);
         return GrownTo.Value - cruisedTo;
      }

      public static int ComputeGrowthYear(this DateTime? CruisedDate) {
         if (!CruisedDate.HasValue) { return 0; }
         // Growth years turn on the first of July, so a cruise in August 2020 counts as growth
         // year 2021.
         int grownBy = CruisedDate.Value.Year + ComputeGrowthAdjust(CruisedDate);
         return grownBy;
      }

      public static int ComputeGrowthAdjust(DateTime? CruisedDate) {
         if (!CruisedDate.HasValue) { return 0; }
         // July through December belong to the next growth year.
         if (CruisedDate.Value.Month > 6) {
            return 1;
         }
         return 0;
      }

      /// <summary>
      /// Gives the first of July of the year, the day a growth year turns.
      /// </summary>
      public static DateTime ComputeGrowthYear(int Year) {
         return new DateTime(Year, 7, 1);
      }

      /// <summary>
      /// This compute the basal area of a single tree in square feet
      /// </summary>
      /// <param name="Dbh">The entered DBH in inches</param>
      /// <returns>Returns the Basal Area in Square feet for the DBH provided</returns>
      const float _k = 0.0054541538f;
      public static float? ComputeBasalAreaOfTree(float? Dbh) {
         float? d2 = _k * Dbh;    // this is a constant (_k) x the Dbh^2 or the cross sectional area of a tree at 4.5 feet from the ground.
         return d2 * Dbh;      // * dbh for sq ft
      }

      public static float? ExpandPerAcre(float? item, float? acres) {
         // Multiplies rather than divides, so acres here acts as a count or expansion factor.
         return item * acres;
      }

      public static float? ReducePerAcre(float? item, float? acres) {
         // Zero, negative or null acres give 0 instead of a divide-by-zero error.
         if (acres > 0) {
            return item / acres;
         } else {
            return 0;
         }
      }

      public static double? CvtToFeet(double? inInches) {
         return inInches / INCHES_PER_FOOT;
      }

      public static float? Cvt2Ccf(this float? CuFt) {
         return CuFt / CUFT_PER_CCF;
      }

      public static float? Cvt2Cuft(float? Ccf) {
         return Ccf * CUFT_PER_CCF;
      }

      public static float? ComputeCcf(float? CuFtPa, float? Acres) {
         return CuFtPa * Acres / CUFT_PER_CCF;
      }

      public static float? Cvt2Bdft(float? Mbf) {
         return Mbf * BDFT_PER_MBF;
      }

      public static float? Cvt2Mbf(this float? BdFt) {
         return BdFt / BDFT_PER_MBF;
      }

      public static float? ComputeMbf(float? BdFtPa, float? Acres) {
         return BdFtPa * Acres / BDFT_PER_MBF;
      }

      /// <summary>
      /// Spreads trees over plots; zero or null plots give 0.
      /// </summary>
      public static float? ComputeNumberOfTrees(float? Tpa, float? Acres, int? plots) {
         if (plots > 0)
            return Tpa * Acres / plots;
         else
            return 0;
      }

      public static float? ComputeTonsFromTonsPa(float? TonsPa, float? Acres) {
         return TonsPa * Acres;
      }

      public static float? ComputeTons(float? Ccf, float? LbsPerCcf) {
         return Ccf * LbsPerCcf / LB_PER_TON;
      }

      public static float? ComputeLbsPerCcf(float? Tons, float? Ccf) {
         if (Ccf > 0)
            return Tons * LB_PER_TON / Ccf;
         else
            return 0;
      }

      /// <summary>
      /// Given basal area per acre and tpa will return dbh, 0 or empty if bad data input.
      /// </summary>
      /// <param name="bapa">BasalAreaPerAcre in square feet</param>
      /// <param name="tpa">TreesPerAcre - the result of dividing BasalAreaPerAcre by the sum of Dbh squared * constant</param>
      /// <returns>Dbh - in inches</returns>
      public static float? ComputeDbhFromPerAcreMetrics(float? bapa, float? tpa) {
         // The sign of tpa is ignored; zero tpa gives null rather than infinity.
         double tr = Math.Abs((float)(tpa ?? 0));
         if (bapa == null || (tr == 0))
            return null;
         // Inverts BA = k * DBH^2 * TPA: 54.5 sq ft over 100 trees gives about 10 inches.
         return (float)Math.Sqrt((double)bapa / (Convert.ToDouble(_k) * tr));
      }

      /// <summary>
      /// Given DBH and TPA returns BAPA, empty if bad data input.
      /// </summary>
      /// <param name="dbh">Tree diameter</param>
      /// <param name="tpa">TreesPerAcre</param>
      /// <returns>Bapa</returns>
      public static float? ComputeBapaFromPerAcreMetrics(float? dbh, float? tpa) {
         // The sign of tpa is ignored; zero or null tpa gives null.
         double tr = Math.Abs((float)(tpa ?? 0));
         if (dbh == null || (tr == 0))
            return null;
         double d = dbh.Value;
         return (float)(d * d * (Convert.ToDouble(_k) * tr));
      }

      /// <summary>
      /// compute tpa from standtpa and nplots
      /// if S strips then
      ///   PlotTpa = StandTpa
      /// else If P plots then
      ///   PlotTpa = StandTpa * n plots
      /// endif
      /// </summary>
      /// <param name="pft"></param>
      /// <param name="standTpa"></param>
      /// <param name="nPlots"></param>
      /// <returns></returns>
      public static float? ComputePlotTpa(PfType? pft, float? standTpa, float nPlots) {
         // A null or default plot type is treated like a strip and returns stand tpa unchanged.
         switch (pft) {
            case default(PfType):
            case PfType.Strip:
               return standTpa;
         }

         return standTpa * nPlots;
      }

      public static float? ComputeQuadraticMeanDbh(this float? bapa, float? tpa) {
         float tr = Math.Abs(tpa ?? 0);
         float ba = Math.Abs(bapa ?? 0);
         // Both inputs are taken as absolute values; a zero or vanishing quotient gives null to
         // avoid a zero or meaningless root.
         if ((ba > 0) && (tr > 0) && (!isZero(((float)(ba / tr / _k))))) {
            return (float)Math.Sqrt((float)(ba / tr / _k));
         }

         return null;
      }

      /// <summary>
      /// Given a float? subtract the diff from the value
      /// e.g. diff could be change in age
      /// </summary>
      /// <param name="f2"></param>
      /// <param name="f1"></param>
      /// <param name="diff"></param>
      /// <returns></returns>
      public static float? ComputePai(float? f2, float? f1, float diff) {
         // Missing f1 counts as 0; missing f2 or a zero interval gives null.
         if (!f2.HasValue) { return null; }
         if (isZero(diff)) { return null; }
         return (f2 - (f1 ?? 0)) / diff;
      }

      public static bool isZero(float? f) {
         // Null counts as zero; only values smaller than float.Epsilon count, so any tiny nonzero
         // value does not.
         return (f == null || Math.Abs((float)f) < float.Epsilon);
      }

      public static bool isZero(double? d) {
         return (d == null || Math.Abs((double)d) < double.Epsilon);
      }

      /// <summary>
      /// Given a double? subtract the diff from the value
      /// e.g. diff could be change in age
      /// </summary>
      /// <param name="f2"></param>
      /// <param name="f1"></param>
      /// <param name="diff"></param>
      /// <returns></returns>
      public static double? ComputePai(double? f2, double? f1, float diff) {
         if (!f2.HasValue) { return null; }
         if (isZero(diff)) { return null; }
         return (f2 - (f1 ?? 0)) / diff;
      }

      /// <summary>
      /// Given the BAF returns the limiting distance.
      /// Zero is returned if not valid Baf
      /// </summary>
      /// <param name="d"></param>
      /// <returns></returns>
      public static double ComputeBafLimitingDistance(double d) {
         if (Math.Abs(d) < double.Epsilon) {
            return 0;
         }
         // Limiting distance in feet per foot of diameter; a BAF of 10 gives about 2.75.
         return Math.Sqrt(Constants.MAGIC_NUMBER / d);
      }

      /// <summary>
      /// Compite strip factor -- return 0 if zero interval
      /// </summary>
      /// <param name="width"></param>
      /// <param name="interval"></param>
      /// <returns></returns>
      public static double ComputeStripExpansion(double? width, double? interval) {
         if (isZero(width) || isZero(interval)) { return 0.0; }
         // Interval over width: 10 ft strips every 200 ft give an expansion of 20.
         return (double)interval / (double)width;
      }

      public static double? ComputeStripPercent(double? width, double? interval) {
         if (isZero(width) || isZero(interval)) { return null; }
         // Sampled percent: 10 ft strips every 200 ft give 5 percent.
         return (double)width / (double)interval * 100.0;
      }

      public static double ComputeStripWidth(double? percent, double? interval) {
         if (isZero(percent) || isZero(interval)) { return 0; }
         return (double)(percent / 100.0) * (double)interval;
      }

      public static double ComputeStripInterval(double? percent, double? width) {
         if (isZero(width) || isZero(percent)) { return 0; }
         return (double)width / (double)(percent / 100.0);
      }

      public static double? ComputePlotAcres(double? radius) {
         if (isZero(radius)) { return null; }
         // Rounded to four decimals; a 37.24 ft radius gives 0.1 acre.
         return Round((double)(radius * radius * FACTOR) ,10000);
      }

      public static double? ComputePlotAcres(double? sidea,double? sideb) {
         if (isZero(sidea) || isZero(sideb)) { return null; }
         return (double)(sidea * sideb * FACTOR_SQF_TO_AC);
      }

      public static double? ComputePlotRadius(double? acres) {
         // Zero, negative or null acres give null before the root is taken.
         if (!(acres > 0)) { return null; }
         return Math.Sqrt((double)acres * FACTOR_TO_R);
      }

      public static double? ComputeInverse(double? val) {
         if (isZero(val)) { return null; }
         return 1 / (double)val;
      }

      /// <summary>
      /// nSD is scaled by 100 to a table key and the gap to the next key is interpolated linearly;
      /// cls must hold every key it reaches or a KeyNotFoundException is thrown.
      /// </summary>
      public static double ComputeCL(Dictionary<int, double> cls, float nSD) {
         int i = (int)(nSD * 100);
         var res = cls[i];
         // Keys are expected to stop below 309; at the last key no gap is added.
         var tmp = (i + 1 < 309) ? cls[i + 1] - res : cls[i] - res;
         tmp = tmp * ((nSD * 100.0) - (float)i);
         return res + tmp;
      }

      public static double ComputeNSD(Dictionary<int, double> cls, float CL) {
         // CL outside the table clamps to the first or last entry; otherwise the largest entry not
         // above CL is taken, assuming values rise with key.
         var min = CL <= cls.First().Value ? cls.First() : CL >= cls.Last().Value ? cls.Last() : cls.Where(x => x.Value <= CL).OrderByDescending(x => x.Value).FirstOrDefault();
         var v1 = min.Value;
         var v2 = min.Key + 1 < 309 ? cls[min.Key + 1] : cls[min.Key];
         // Flat or final steps give no fraction, which avoids a divide by zero.
         var frac = v2 > v1 ? (CL -v1) / (v2 - v1) : 0;
         // Keys are hundredths of a standard deviation, so key 196 gives 1.96.
         return (min.Key + frac) / 100;
      }


      /// <summary>
      /// Given a range and middle, plus start and end of range - return the middle as a float
      /// </summary>
      /// <param name="before"></param>
      /// <param name="after"></param>
      /// <param name="range"></param>
      /// <param name="mid"></param>
      /// <returns></returns>
      public static double? Interpolate(this double? before, double? after, double range, double mid) {
         // When only one end is present, that end is returned unchanged.
         if (before == null && after == null) {
            return null;
         }
         if (before == null) { return after; }
         if (after == null) { return before; }

         // range must not be zero; mid is the distance from before, so mid equal to range gives
         // after.
         double? d = ((after ?? 0.0) - (before ?? 0.0)) / range;
         return (before ?? 0.0) + d.Value * mid;
      }


      public static double SolveQuadratic(double a,double b,double c) {
         // Only the root with plus the square root is used; no real root or a non-positive root
         // gives 0, and a must not be zero.
         double d = b*b - 4 * a * c;
         if (d < 0.0) { return 0.0; }
         d = Math.Sqrt(d);

         double r1 = (-b + d) / (2 * a);
         if (r1 <= 0.0) { return 0.0; }
         return r1;
      }

      public static int NormalityAgeClass(int age) {
         // Ten-year classes: ages 1 to 10 give 0, 11 to 20 give 1, and 91 and above give 9; age 0
         // also gives 0.
         var ac = (age - 1) / 10;
         return ac > 9 ? 9 : ac;
      }

      public static int Floor(float? f) {
         // The cast truncates toward zero, so -2.5 gives -2, not -3.
         return (int)(f ?? 0);
      }

      public static int Floor(double? d) {
         return (int)(d ?? 0);
      }

      public static int MathErrors(float? f) {
         return (int)((f ?? 0) + MATH_ERRORS);
      }

      public static int MathErrors(double? d) {
         return (int)((d ?? 0) + MATH_ERRORS);
      }

      public static int Round(float? f) {
         // Adding 0.5 then flooring rounds halves up; -2.5 gives -2 and -2.7 gives -3.
         return (int)Math.Floor((f ?? 0) + 0.5f);
      }

      public static int Round(double? d) {
         return (int)Math.Floor((d?? 0) + 0.5);
      }

      public static float Round(this float? f, float scaler) {
         if(f == null) { return 0f; }
         // scaler sets the precision: 100 keeps two decimals, so 1.236 gives 1.24.
         return (int)((f * scaler + 0.5f)) / scaler;
      }

      public static float Floor(float? f, float scaler) {
         if (f == null) { return 0f; }
         return (int)((f * scaler)) / scaler;
      }

      public static double? Round(double? d, double scaler) {
         if (d == null) { return null; }
         // The int cast limits d * scaler to int range.
         return (int)((d * scaler + 0.5)) / scaler;
      }

      public static int RoundUp(this float? f) {
         // A null value throws when cast; 2.1 gives 3 and 2.0 stays 2.
         int res1 = (int) f;
         return (f > res1 ? res1 + 1 : res1);
      }

      public static int RoundUp(this double? d) {
         int res1 = (int)d;
         return (d > res1 ? res1 + 1 : res1);
      }

      public static float multIf(this float item, float? scaling) {

         // A missing or zero scaling leaves the item as it is, not zeroed.
         if (isZero(scaling)) { return item; }
         return item * (float)scaling;
      }

      public static double multIf(this double item, float? scaling) {
         if (isZero(scaling)) { return item; }
         return item * (float)scaling;
      }

      public static float divIf(float item, float? divisor) {
         // A missing or zero divisor gives 0, not infinity.
         if (isZero(divisor)) { return 0f; }
         return item / (float)divisor;
      }

      public static double divIf(double item, float? divisor) {
         if (isZero(divisor)) { return 0d; }
         return item / (float)divisor;
      }



      /// <summary>
      /// given a single
      /// </summary>
      /// <param name="d"></param>
      /// <returns></returns>
      public static (int Decimal, int Fraction) makePercents(double? d) {
         // Splits a fraction into whole percent and tenths: 0.1234 gives 12 and 3.
         var i1000 = Round(d * 100);
         var Decimal = Floor(i1000 / 10.0);
         var Fraction = i1000 - Decimal * 10;
         return (Decimal, Fraction);
      }
      public static bool IsNonVolumeTree(bool isCountTree, int? TreeCount, int? segCount, int? firstSegNum) {
         // Zero trees, no segments on a measured tree, or a first segment number of 255 all mark a
         // tree without volume.
         if (TreeCount == 0) return true;
         bool nonMerch = !(segCount > 0) && (!isCountTree);
         bool miss = firstSegNum == Constants.GROWTH_SEGMENT_NUMBER;
         return nonMerch || miss;
      }

      public static bool IsKbdStand(string src_code) {
         return src_code == "EX" || src_code == "KB";
      }

      public static double? FloorFormFactor(double? ht, double? ff) {
         if (ht == null || ff == null) { return ff; }
         // Trees shorter than 20 ft always get a form factor of 0.99.
         return ht < 20 ? 0.99 : ff;
      }

      public static bool IsDeadTree(string status) {
         return status == "D";
      }
   }
}
